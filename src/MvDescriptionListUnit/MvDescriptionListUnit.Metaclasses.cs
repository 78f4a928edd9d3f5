// MvDescriptionListUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvDescriptionListUnit
{
  partial class TMvDescriptionListModel
  {
    public class qs : AuditFormMdUnit.TAuditFormMd.gb { public qs() { FInstanceTypeHandle = typeof(TMvDescriptionListModel).TypeHandle; } public static readonly qs bxq = new qs(); }
  }
}
