// AuditReportDanDocumentUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace AuditReportDanDocumentUnit
{
  partial class TMvAuditReportDanModel { public static new class MetaTMvAuditReportDanModel { public static mu Instance => mu.btv; } }
}
