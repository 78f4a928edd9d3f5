// MvPlanningUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvPlanningUnit
{
  partial class TMvPlanningModel
  {
    public partial class me : AuditFormMdUnit.TAuditFormMd.gb { public me() { FInstanceTypeHandle = typeof(TMvPlanningModel).TypeHandle; } public static readonly me btg = new me(); }
  }
}
