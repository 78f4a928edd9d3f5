// MvStartPlanningHeadUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvStartPlanningHeadUnit
{
  partial class TMvStartPlanningHeadModel
  {
    public class qp : AuditFormMdUnit.TAuditFormMd.gb { public qp() { FInstanceTypeHandle = typeof(TMvStartPlanningHeadModel).TypeHandle; } public static readonly qp bxn = new qp(); }
  }
}
