// MvPlanningUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvPlanningUnit
{
  partial class TMvPlanningModel
  {
    public partial class me : AuditFormMdUnit.TAuditFormMd.gb { public me() { FInstanceTypeHandle = typeof(TMvPlanningModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvPlanningModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvPlanningModel(ModelElement, FileVersion, Marker); public static readonly me btg = new me(); }
  }
}
