// NewYearDocumentationPdfUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace NewYearDocumentationPdfUnit
{
  partial class TNewYearDocumentationPdf { public static class MetaTNewYearDocumentationPdf { public static pz Instance => pz.bwx; } }
}
