// PrintStartPlanningHeadUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintStartPlanningHeadUnit
{
  partial class TPrintStartPlanningHead
  {
    public class Meta : AuditPrint.TAuditMvPrintout.MetaClass { public Meta() { FInstanceTypeHandle = typeof(TPrintStartPlanningHead).TypeHandle; } public static readonly Meta Instance = new Meta(); }
  }
}
