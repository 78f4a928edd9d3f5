// KeyRatioReportsHelperUnit_NoMonitor_UseFromApp: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace KeyRatioReportsHelperUnit_NoMonitor_UseFromApp
{
  partial class TKeyRatioComparativeValuesReportHelper
  {
    public class MetaTKeyRatioComparativeValuesReportHelper : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTKeyRatioComparativeValuesReportHelper() { FInstanceTypeHandle = typeof(TKeyRatioComparativeValuesReportHelper).TypeHandle; } }
  }
  partial class TKeyRatioComparativeValuesListReportHelper
  {
    public class MetaTKeyRatioComparativeValuesListReportHelper : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTKeyRatioComparativeValuesListReportHelper() { FInstanceTypeHandle = typeof(TKeyRatioComparativeValuesListReportHelper).TypeHandle; } }
  }
}
namespace KeyRatioReportsHelperUnit_NoMonitor_UseFromApp
{
  partial class TKeyRatioReportHelper
  {
    public class MetaTKeyRatioReportHelper : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTKeyRatioReportHelper() { FInstanceTypeHandle = typeof(TKeyRatioReportHelper).TypeHandle; } }
  }
}
