// PrintKeyRatioSummaryReviewUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintKeyRatioSummaryReviewUnit
{
  partial class TPrintKeyRatioSummaryReview
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintKeyRatioSummaryReview).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
