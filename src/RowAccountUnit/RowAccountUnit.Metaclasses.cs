// RowAccountUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace RowAccountUnit
{
  partial class TMoveAccount {
    public class fh : Borland.Delphi.__na21253d601aa31a4612b438b { public fh() { FInstanceTypeHandle = typeof(TMoveAccount).TypeHandle; } } }
  partial class TRowAccountNotifyData {
    public class dc : Borland.Delphi.__na21253d601aa31a4612b438b { public dc() { FInstanceTypeHandle = typeof(TRowAccountNotifyData).TypeHandle; } } }
}
