// PrintPlanningUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintPlanningUnit
{
  partial class TPrintEventsAndObservationsPlanning
  {
    public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b { public Meta() { FInstanceTypeHandle = typeof(TPrintEventsAndObservationsPlanning).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
  partial class TPrintBudgetPlanning
  {
    public class Meta : Borland.Delphi.__na21253d601aa31a4612b438b { public Meta() { FInstanceTypeHandle = typeof(TPrintBudgetPlanning).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
  partial class TPrintSummaryPlanning
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPrintSummaryPlanning).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintSelectionPlanning
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPrintSelectionPlanning).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
