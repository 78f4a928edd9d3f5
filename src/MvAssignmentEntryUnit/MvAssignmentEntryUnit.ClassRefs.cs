// MvAssignmentEntryUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAssignmentEntryUnit
{
  partial class TMvAssignmentEntryModel { public class ha : AuditFormMdUnit.TAuditFormMd.gb { public ha() { FInstanceTypeHandle = typeof(TMvAssignmentEntryModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvAssignmentEntryModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvAssignmentEntryModel(ModelElement, FileVersion, Marker); public override string GroupString() => MvFundamentalDataUnit.Units.MvFundamentalDataUnit.cFundamentalDataBaseModel; public override string HardCodedFormId() => Units.MvAssignmentEntryUnit.cAssignmentEntryModel; public static readonly ha bog = new ha(); } public static new class Meta { public static TMvAssignmentEntryModel.ha Instance => TMvAssignmentEntryModel.ha.bog; } }
}
