// AccountRowIntervalUnit: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; a singleton field holds the instance that the code passes.
namespace AccountRowIntervalUnit
{
  partial class TCustomRowIntervalInfo {
    public class ce : Borland.Delphi.__na21253d601aa31a4612b438b { public static ce qp = new ce(); public ce() { FInstanceTypeHandle = typeof(TCustomRowIntervalInfo).TypeHandle; } } }
}
namespace RowAccountUnit
{
  partial class TAccountProxy {
    public class ch : Borland.Delphi.__na21253d601aa31a4612b438b { public ch() { FInstanceTypeHandle = typeof(TAccountProxy).TypeHandle; } } }
}
