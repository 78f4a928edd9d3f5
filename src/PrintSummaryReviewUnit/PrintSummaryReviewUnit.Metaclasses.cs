// PrintSummaryReviewUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintSummaryReviewUnit
{
  partial class TPrintSummaryReviewHead
  {
    public class aaq : AuditPrint.TAuditMvPrintout.MetaClass { public aaq() { FInstanceTypeHandle = typeof(TPrintSummaryReviewHead).TypeHandle; } public static readonly aaq cho = new aaq(); }
  }
  partial class TPrintSummaryReviewOneDoc
  {
    public class aar : AuditPrint.TAuditMvPrintout.MetaClass { public aar() { FInstanceTypeHandle = typeof(TPrintSummaryReviewOneDoc).TypeHandle; } public static readonly aar chp = new aar(); }
  }
}
namespace PrintSummaryReviewUnit
{
  // the report shared by PrintBodyContentToReport and its nested PrintOneReportText
  partial class TPrintSummaryReviewOneDoc { public struct dh { public AuditPrint.TAuditMvPrintout Report; } }
}
