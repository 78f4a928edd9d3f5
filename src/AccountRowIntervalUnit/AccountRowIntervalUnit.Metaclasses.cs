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
namespace AccountRowIntervalUnit
{
  /// <summary>The Self that the helper's class methods pass along (they read no state of it).</summary>
  partial class TModifyAccountHelpClass { internal static class db { internal static readonly TModifyAccountHelpClass rm = new TModifyAccountHelpClass(); } }
}
namespace AccountRowIntervalUnit
{
  /// <summary>The class methods as TAllIntervals calls them (without the class reference).</summary>
  partial class TCustomRowIntervalInfo {
    public static RowAccountUnit.TRowAccountList Accounts(AccountIntervalUnit.TCustomIntervalInfo Interval) => Accounts(ce.qp, Interval);
    public static object DataRowOwner(AccountIntervalUnit.TCustomIntervalInfo Interval) => DataRowOwner(ce.qp, Interval); }
}
