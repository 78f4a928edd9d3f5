// PrintOwnReportUnit (001): the shared instances that the own report's entry class references set in their class
// constructors (not declared).
namespace PrintOwnReportUnit
{
  partial class TOwnReportPage { partial class MetaTOwnReportPage { public static MetaTOwnReportPage bps; } }
  partial class TOwnReportAuditStep { partial class MetaTOwnReportAuditStep { public static MetaTOwnReportAuditStep bpt; } }
  partial class TOwnReportNote { partial class MetaTOwnReportNote { public static MetaTOwnReportNote bpu; } }
  partial class TOwnReportRiskNote { partial class MetaTOwnReportRiskNote { public static MetaTOwnReportRiskNote bpv; } }
}
