// tiLKFUnit: class references (metaclasses) of its classes under the names their callers use.
namespace tiLKFUnit
{
  partial class TLKF { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TLKF).TypeHandle; } public static new readonly MetaClass Instance = new MetaClass(); } }
}
