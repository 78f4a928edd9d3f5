// ControlUtilsUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace ControlUtilsUnit
{
  partial class TCtrlUtils { public static jc ClassRef => jc.bqe; public static class TEndlessWidthMode { public static jc ewmDefault => jc.bqe; } }
}
