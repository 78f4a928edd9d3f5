/*
 * Turns a form identifier into an IExecuteCommand that opens the matching tree item. The id is
 * resolved to an address once, and Execute looks that address up again when it runs.
 */
namespace NavigationViewTypesUnit {
  using System.Runtime.InteropServices;
  using AuditAppUnit;
  using BaseAppStorageUnit;
  using Borland.Delphi;
  using ErrorRegistrationUnit;
  using MvModelUnit;
  using MvNavigationTreeUnit;

  public partial class TExecuteMvForm : IExecuteCommand {
    internal string FAddress;

    /// <summary>
    /// FormId is tried first as a form in the tree model, then as an item GUID; FAddress stays
    /// empty if there is no active storage unit or neither lookup succeeds.
    /// </summary>
    public TExecuteMvForm([In] string FormId) : base() {
      this.FAddress = "";
      if (AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit != null) {
        TMvFormItemMd FormMd = TMvFormItemMd.FindMvForm(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.GetTreeModel(false), FormId);
        if (FormMd != null)
          this.FAddress = FormMd.GetAddress().GetAsString();
        else {
          if (FormMd == null) {
            TItemMd ItemMd = TItemMd.FindItemMdFromGuid(FormId, AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit);
            if (ItemMd != null)
              this.FAddress = ItemMd.GetAddress().GetAsString();
          }
        }
      }
    }

    public void Execute() {
      // An empty address makes Execute do nothing, and a model that is missing or not a TItemMd is
      // skipped.
      if (!string.IsNullOrEmpty(this.FAddress)) {
        TMd FormMd = AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ModelManager.GetModelWithAddress(this.FAddress);
        if (FormMd != null && FormMd is TItemMd)
          ((TItemMd)FormMd).Execute();
      }
    }
  }
}
