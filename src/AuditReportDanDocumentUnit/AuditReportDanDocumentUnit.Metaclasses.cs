// AuditReportDanDocumentUnit (001): the class reference of TMvAuditReportDanModel that the first commit names without declaring,
// with the navigation group and form id that TMvAuditReportDanModel.2.cs (a repeat of the class, left out) gives it.
namespace AuditReportDanDocumentUnit
{
  partial class TMvAuditReportDanModel
  {
    public partial class mu : AuditFormMdUnit.TAuditFormMd.gb
    {
      public static readonly mu btv = new mu();
      public mu() { FInstanceTypeHandle = typeof(TMvAuditReportDanModel).TypeHandle; FClassParent = AuditFormMdUnit.TAuditFormMd.gb.bnh; }
      public override string GroupString() => "report-data";
      public override string HardCodedFormId() => "audit-report-data";
    }
  }
}
