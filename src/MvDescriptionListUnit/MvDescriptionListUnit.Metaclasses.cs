// MvDescriptionListUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
// The lists' group is the unit's cDescriptionListBaseModel ("description-list"), the literal GetDescriptionListModel's action overload
// puts where its form-id overload puts GroupString; their TAI_* pages inherit it (their form ids: MvDescriptionListUnit.ClassRefs.cs).
namespace MvDescriptionListUnit
{
  partial class TMvDescriptionListModel
  {
    public class qs : AuditFormMdUnit.TAuditFormMd.gb { public qs() { FInstanceTypeHandle = typeof(TMvDescriptionListModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvDescriptionListModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvDescriptionListModel(ModelElement, FileVersion, Marker); public override string GroupString() => Units.MvDescriptionListUnit.cDescriptionListBaseModel; public static readonly qs bxq = new qs(); }
  }
}
