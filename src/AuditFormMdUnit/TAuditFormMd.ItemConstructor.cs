// AuditFormMdUnit (001): the form model made for a navigation item (TMvFormItemMd.ExecuteCreateAuditFormMd adds it under its
// year group at /root/years[1]/<group>/<form id>), which keeps the item's address.
namespace AuditFormMdUnit
{
  partial class TAuditFormMd
  {
    public TAuditFormMd(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd.FormId) { SetItemMd(ItemMd); PageFactory(ItemMd, ItemMd.Caption); } // the form's fields
  }
}
