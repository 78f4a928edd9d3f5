// MvWorkPaperUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvSummaryReviewUnit
{
  partial class TExtraStepsObj
  {
    public class ms : Borland.Delphi.__na21253d601aa31a4612b438b { public ms() { FInstanceTypeHandle = typeof(TExtraStepsObj).TypeHandle; } }
  }
}
