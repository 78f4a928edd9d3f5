// TellanexTestTypesUnit (001): the unit class ServiceProviderUnit's initialiser runs; the unit declares nothing else that
// the first commit uses.
namespace TellanexTestTypesUnit.Units { public sealed class TellanexTestTypesUnit { } }
