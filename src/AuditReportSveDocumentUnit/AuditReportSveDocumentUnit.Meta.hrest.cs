// AuditReportSveDocumentUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace AuditReportSveDocumentUnit
{
  partial class TMvAuditReportSveModel { public new class Meta : global::AuditFormMdUnit.TAuditFormMd.gb { public Meta() { FInstanceTypeHandle = typeof(TMvAuditReportSveModel).TypeHandle; } public static readonly new Meta Instance = new Meta(); } }
}
