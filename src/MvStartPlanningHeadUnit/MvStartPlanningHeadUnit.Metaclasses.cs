// MvStartPlanningHeadUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
// The start planning head's address is the unit's: group cStartPlanningModels (cFullStartPlanningModels = "/root/years[1]/startplanning"),
// form id cStartFormId ("head", the id the Swedish and Norwegian trees and the Swedish conversion give its item).
namespace MvStartPlanningHeadUnit
{
  partial class TMvStartPlanningHeadModel
  {
    public class qp : AuditFormMdUnit.TAuditFormMd.gb { public qp() { FInstanceTypeHandle = typeof(TMvStartPlanningHeadModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvStartPlanningHeadModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvStartPlanningHeadModel(ModelElement, FileVersion, Marker); public override string GroupString() => Units.MvStartPlanningHeadUnit.cStartPlanningModels; public override string HardCodedFormId() => Units.MvStartPlanningHeadUnit.cStartFormId; public static readonly qp bxn = new qp(); }
  }
}
