// KeyRatioReportsHelperUnit_NoMonitor_UseFromApp (001): the shared instances that the class references' class constructors set and other units name.
namespace KeyRatioReportsHelperUnit_NoMonitor_UseFromApp { partial class TKeyRatioReportHelper { partial class vn { internal static vn ccl; } } }
