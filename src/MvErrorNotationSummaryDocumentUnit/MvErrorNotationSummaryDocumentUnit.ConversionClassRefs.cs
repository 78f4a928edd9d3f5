// MvErrorNotationSummaryDocumentUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
// The error summary's group is the unit's base model CErrorBaseModel ("error-notation"); its form id "total-error" is the one every
// tree (Swedish, Danish, Norwegian), both conversions and the summary review's ShowNoErrorNoteMessage give or look up its item by.
namespace MvErrorNotationSummaryDocumentUnit
{
  partial class TMvErrorNotationSummaryModel { public class ln : AuditFormMdUnit.TAuditFormMd.gb { public ln() { FInstanceTypeHandle = typeof(TMvErrorNotationSummaryModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvErrorNotationSummaryModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvErrorNotationSummaryModel(ModelElement, FileVersion, Marker); public override string GroupString() => Units.MvErrorNotationSummaryDocumentUnit.CErrorBaseModel; public override string HardCodedFormId() => "total-error"; public static readonly ln bsp = new ln(); } public static new class Meta { public static TMvErrorNotationSummaryModel.ln Instance => TMvErrorNotationSummaryModel.ln.bsp; } public static new class MetaTMvErrorNotationSummaryModel { public static ln Instance => ln.bsp; } }
}
namespace MvErrorNotationSummaryDocumentUnit
{
  partial class TMvErrorNotationSummaryModel
  {
    // with the class reference the callers hold (Self is not read)
    public static TMvErrorNotationSummaryModel GetErrorNotationSummaryModel(ln Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit) => GetErrorNotationSummaryModel(null, AppStorageUnit);
  }
}
