// AptaTestReportUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace AptaTestReportUnit
{
  partial class TAptaTestReport { public static class MetaTAptaTestReport { public static p Instance => p.Instance; } }
}
