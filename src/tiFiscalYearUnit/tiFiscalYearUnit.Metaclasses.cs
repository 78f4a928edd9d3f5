// tiFiscalYearUnit: class references (metaclasses) of its classes under the names their callers use.
namespace tiFiscalYearUnit
{
  partial class TFiscalYear { public new partial class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TFiscalYear).TypeHandle; } public static new readonly MetaClass Instance = new MetaClass(); } }
}
