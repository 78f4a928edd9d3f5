// GenericCheckListDocumentUnit (001): the class reference that the conversion and class-registration units name (Meta,
// MetaTGenericCheckListModel, kk.brm) and the model's class methods take (Meta Self); the first commit does not declare it.
namespace GenericCheckListDocumentUnit
{
  partial class TGenericCheckListModel { public new partial class Meta : AuditFormMdUnit.TAuditFormMd.gb { public Meta() { FInstanceTypeHandle = typeof(TGenericCheckListModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TGenericCheckListModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TGenericCheckListModel(ModelElement, FileVersion, Marker); public static readonly Meta Instance = new Meta(); } public static new class MetaClass { public static Meta Instance => Meta.Instance; } public static class kk { public static Meta brm => Meta.Instance; } public static class MetaTGenericCheckListModel { public static Meta Instance => Meta.Instance; } }
}
