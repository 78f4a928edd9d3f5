// MvNavigationTreeUnit: TItemMd's Tellanex dependence under the name the country classes use (Apta); the work paper item's constructor from a form id (the post) and a work paper kind, which the
// metaclass and the country navigation trees call; the item opens a TMvWorkPaperModel (as the conversions set it).
namespace MvNavigationTreeUnit
{
  partial class TWorkpaperItemMd
  {
    public TWorkpaperItemMd([System.Runtime.InteropServices.In] string FormId, ReTypes.TMvWorkPaperKind Kind, int GuideTextNumber, string Guid, bool IsDefault = false, TItemType ItemType = TItemType.itForm, bool Signable = true)
      : base("TMvWorkPaperModel", FormId, "", GuideTextNumber, Guid, false, IsDefault, ItemType, Signable, TVisible.vsNotSet)
    { FKind = Kind; }
  }
  partial class TItemMd { public bool AptaDocumentationDependent { get => TellanexDocumentationDependent; set => TellanexDocumentationDependent = value; } }
}
