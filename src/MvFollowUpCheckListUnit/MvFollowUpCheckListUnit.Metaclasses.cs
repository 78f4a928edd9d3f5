// MvFollowUpCheckListUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
// The follow-up's address: the model's own checks read it at "root/years[1]/summary-review/followup" (GetModifications,
// CheckModifyedStatusChoice) where GetFollowUpCheckListModel builds year + GroupString + "/" + HardCodedFormId; the unit's
// cFollowUpCheckListModel and the Danish conversion's tree item name the form "followup".
namespace MvFollowUpCheckListUnit
{
  partial class TMvFollowUpCheckListModel
  {
    public class lk : AuditFormMdUnit.TAuditFormMd.gb { public lk() { FInstanceTypeHandle = typeof(TMvFollowUpCheckListModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvFollowUpCheckListModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvFollowUpCheckListModel(ModelElement, FileVersion, Marker); public override string GroupString() => MvSummaryReviewUnit.Units.MvSummaryReviewUnit.cSummaryBaseModel; public override string HardCodedFormId() => Units.MvFollowUpCheckListUnit.cFollowUpCheckListModel; public static readonly lk bsm = new lk(); }
  }
}
