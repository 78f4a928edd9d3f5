// AuditReportNorDocumentUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace AuditReportNorDocumentUnit
{
  partial class TMvAuditReportNorModel { public new class Meta : global::AuditReportNorDocumentUnit.TMvAuditReportNorModel.sc { public static readonly new Meta Instance = new Meta(); } }
}
