// AuditReportDanDocumentUnit (001): the class reference of TMvAuditReportDanModel that the first commit names without declaring,
// with the navigation group and form id that TMvAuditReportDanModel.Repeat.cs (a repeat of the class, left out) gives it.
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
      public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAuditReportDanModel(ItemMd);
      public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvAuditReportDanModel(ModelElement, FileVersion, Marker);
    }
  }
}
