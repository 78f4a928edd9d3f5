// tiAddressUnit: class references (metaclasses) of its classes under the names their callers use.
namespace tiAddressUnit
{
  partial class TtiAddress { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TtiAddress).TypeHandle; } public static new readonly MetaClass Instance = new MetaClass(); } }
}
