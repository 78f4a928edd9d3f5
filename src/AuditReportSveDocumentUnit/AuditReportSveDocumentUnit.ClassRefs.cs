// AuditReportSveDocumentUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace AuditReportSveDocumentUnit
{
  partial class TMvAuditReportSveModel { public partial class ld : AuditFormMdUnit.TAuditFormMd.gb { public ld() { FInstanceTypeHandle = typeof(TMvAuditReportSveModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAuditReportSveModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvAuditReportSveModel(ModelElement, FileVersion, Marker); public static readonly ld bsf = new ld(); } public static new class Meta { public static TMvAuditReportSveModel.ld Instance => TMvAuditReportSveModel.ld.bsf; } }
}
