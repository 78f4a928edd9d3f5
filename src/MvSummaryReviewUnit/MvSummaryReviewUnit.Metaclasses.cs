// MvSummaryReviewUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewModel
  {
    public class ll : AuditFormMdUnit.TAuditFormMd.gb { public ll() { FInstanceTypeHandle = typeof(TMvSummaryReviewModel).TypeHandle; } public static readonly ll bsn = new ll(); }
  }
}
