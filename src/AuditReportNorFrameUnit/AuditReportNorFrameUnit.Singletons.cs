// AuditReportNorFrameUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AuditReportNorFrameUnit { partial class TAuditReportNorFrame { partial class MetaClass { internal static MetaClass bzb; } } }
