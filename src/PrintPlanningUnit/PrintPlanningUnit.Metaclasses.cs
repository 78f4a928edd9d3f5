// PrintPlanningUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintPlanningUnit
{
  partial class TPrintEventsAndObservationsPlanning
  {
    public class Meta : AuditPrint.TAuditMvPrintout.MetaClass { public Meta() { FInstanceTypeHandle = typeof(TPrintEventsAndObservationsPlanning).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
  partial class TPrintBudgetPlanning
  {
    public class Meta : AuditPrint.TAuditMvPrintout.MetaClass { public Meta() { FInstanceTypeHandle = typeof(TPrintBudgetPlanning).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
  partial class TPrintSummaryPlanning
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintSummaryPlanning).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintSelectionPlanning
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintSelectionPlanning).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
