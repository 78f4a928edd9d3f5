// AptaTestQueryFormUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace AptaTestQueryFormUnit
{
  partial class TAptaTestQueryForm { public static class MetaTAptaTestQueryForm { public static o Instance => o.Instance; } }
}
