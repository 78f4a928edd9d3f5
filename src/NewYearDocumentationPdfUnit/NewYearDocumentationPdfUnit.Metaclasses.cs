// NewYearDocumentationPdfUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace NewYearDocumentationPdfUnit
{
  partial class TNewYearDocumentationPdf { partial class pz { public static pz bwx; } }
}
