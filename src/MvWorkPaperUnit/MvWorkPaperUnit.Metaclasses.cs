// MvWorkPaperUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvSummaryReviewUnit
{
  partial class TExtraStepsObj
  {
    public class ms : Borland.Delphi.__na21253d601aa31a4612b438b { public ms() { FInstanceTypeHandle = typeof(TExtraStepsObj).TypeHandle; } }
  }
}
namespace MvWorkPaperUnit
{
  partial class TExtraStepsObj
  {
    public class TExtraStepsObjClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TExtraStepsObjClass() { FInstanceTypeHandle = typeof(TExtraStepsObj).TypeHandle; } }
  }
  partial class TMvWorkPaperRow
  {
    public class TMvWorkPaperRowClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMvWorkPaperRowClass() { FInstanceTypeHandle = typeof(TMvWorkPaperRow).TypeHandle; } public static readonly TMvWorkPaperRowClass Instance = new TMvWorkPaperRowClass(); }
  }
}
