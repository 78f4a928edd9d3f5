/*
 * Declares an empty internal sealed class named Windows in the Borland.Vcl.Units namespace.
 */
namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
    }
}
