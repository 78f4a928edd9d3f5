// ReportNameFormUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace ReportNameFormUnit { partial class TReportNameForm { partial class ob { internal static ob bvc; } } }
