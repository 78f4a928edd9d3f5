// 001 (MvAssignmentEntryUnit): the navigation tree's form items by form address (model group "/" form id, as
// TMvFormItemMd.GetMvAddress builds it below the year), the first in tree order; nil when the tree has none.
using MvNavigationTreeUnit;

namespace AuditModelManagerUnit
{
  partial class TAuditModelManager
  {
    public TFormItems FormItems => new TFormItems(this);

    public struct TFormItems
    {
      readonly TAuditModelManager FManager;
      public TFormItems(TAuditModelManager Manager) { FManager = Manager; }
      public TMvFormItemMd this[string FormAddress] => Find(FManager.GetTreeModel(), FormAddress);

      static TMvFormItemMd Find(TItemMd ItemMd, string FormAddress)
      {
        TMvFormItemMd FormItem = ItemMd as TMvFormItemMd;
        AuditFormMdUnit.TAuditFormMd.gb Md = FormItem == null || FormItem.AuditFormMdStr == "" ? null : AuditMvViewUnit.TAuditMvView.GetFormMdType(FormItem.AuditFormMdStr);
        if (Md != null && Borland.Vcl.Units.SysUtils.AnsiSameText(Md.GroupString() + "/" + FormItem.FormId, FormAddress)) return FormItem;
        for (int I = 0; ItemMd != null && I < ItemMd.ModelCount(); I++)
        {
          TMvFormItemMd Result = Find((TItemMd)ItemMd.GetModel(I), FormAddress);
          if (Result != null) return Result;
        }
        return null;
      }
    }
  }
}
