/*
 * Builds a closing-audit checklist model whose page gets checklist pages after the base setup. It
 * has the same item and XML constructors as TMvBaseClosingAuditCheckListModel.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace MvClosingAuditCheckListUnit
{
  public partial class TMvAdministrationCACheckListModel : TMvBaseClosingAuditCheckListModel
  {
    public override void PageFactory(TMvFormItemMd ItemMd, string FormCaption)
    {
      base.PageFactory(ItemMd, FormCaption);
      // Base setup runs first, then CheckListPageFactory gets this item and the id that
      // HardCodedFormId returns.
      this.CheckListPageFactory(ItemMd, ((object) Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TMvAdministrationCACheckListModel.wg).HardCodedFormId());
    }

    public TMvAdministrationCACheckListModel(TMvFormItemMd ItemMd)
      : base(ItemMd)
    {
    }

    /// <summary>
    /// Passes its last argument on to the base, where it defaults to clu.
    /// </summary>
    [TIdentifier("CreateXml")]
    public TMvAdministrationCACheckListModel(
      IXMLNode ModelElement,
      string FileVersion,
      [DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.clu), In] TMd.__n61fe8b8c67aa6043a72eb7fa a)
      : base(ModelElement, FileVersion, a)
    {
    }
  }
}
