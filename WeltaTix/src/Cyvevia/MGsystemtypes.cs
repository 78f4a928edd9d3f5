// Cyvevia.MGsystemtypes: 073's command files name this namespace in a using and use none of its names; it holds
// nothing else here.
namespace Cyvevia.MGsystemtypes
{
    internal static class MGsystemtypesNamespace { }
}
