// DocumentGeneratorModelManagerUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace DocumentGeneratorModelManagerUnit
{
  partial class TDocumentGeneratorModelManager { public static class MetaTDocumentGeneratorModelManager { public static dgc Instance => dgc.lm; } }
}
