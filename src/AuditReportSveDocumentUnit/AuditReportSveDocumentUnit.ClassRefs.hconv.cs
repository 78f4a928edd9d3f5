// AuditReportSveDocumentUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace AuditReportSveDocumentUnit
{
  partial class TMvAuditReportSveModel { public class ld : AuditFormMdUnit.TAuditFormMd.gb { public ld() { FInstanceTypeHandle = typeof(TMvAuditReportSveModel).TypeHandle; } public static readonly ld bsf = new ld(); } public static new class Meta { public static TMvAuditReportSveModel.ld Instance => TMvAuditReportSveModel.ld.bsf; } }
}
