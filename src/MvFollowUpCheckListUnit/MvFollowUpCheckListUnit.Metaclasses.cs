// MvFollowUpCheckListUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvFollowUpCheckListUnit
{
  partial class TMvFollowUpCheckListModel
  {
    public class lk : AuditFormMdUnit.TAuditFormMd.gb { public lk() { FInstanceTypeHandle = typeof(TMvFollowUpCheckListModel).TypeHandle; } public static readonly lk bsm = new lk(); }
  }
}
