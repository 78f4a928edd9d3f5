// AccountRowManagerPrintUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace AccountRowManagerPrintUnit
{
  partial class TAccountRowManagerPrint {
    public class hv : Borland.Delphi.__na21253d601aa31a4612b438b { public hv() { FInstanceTypeHandle = typeof(TAccountRowManagerPrint).TypeHandle; } } }
  partial class TAccountRowManagerPrintSettings {
    public class hu : Borland.Delphi.__na21253d601aa31a4612b438b { public hu() { FInstanceTypeHandle = typeof(TAccountRowManagerPrintSettings).TypeHandle; } } }
}
