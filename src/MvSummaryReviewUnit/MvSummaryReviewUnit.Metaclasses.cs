// MvSummaryReviewUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
// The summary review's group is the unit's base model cSummaryBaseModel ("summary-review"; as the other units' c…BaseModel are their
// forms' groups), under which the follow-up model reads "root/years[1]/summary-review/followup".
namespace MvSummaryReviewUnit
{
  partial class TMvSummaryReviewModel
  {
    public class ll : AuditFormMdUnit.TAuditFormMd.gb { public ll() { FInstanceTypeHandle = typeof(TMvSummaryReviewModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvSummaryReviewModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvSummaryReviewModel(ModelElement, FileVersion, Marker); public override string GroupString() => Units.MvSummaryReviewUnit.cSummaryBaseModel; public static readonly ll bsn = new ll(); }
  }
}
