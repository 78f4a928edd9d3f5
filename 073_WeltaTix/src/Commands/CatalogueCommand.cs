/*
 * Shows the file list dialog. When the dialog returns true, the chosen file is read through
 * ReadAll with the returned name and path. The start page is hidden before the dialog, and on
 * cancel it is shown again only when no storage unit is active.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using AuditAppUnit;
  using AuditStorageUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class CatalogueCommand : BaseCommand {
    public CatalogueCommand(string commandDescription) {
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{48C1539A-BFA3-46CE-9368-167DC9293764}", TLogLevel.llNormal, TLogType.ltInfo, "=> CatalogueCommand");
      LogFunctionCount.Add("{23F0BB3C-C748-46B3-9E67-50857C01D378}");

      string path = "";
      string fileName = "";
      App.auditApp.MainForm.ShowStartPage = false;
      if (FileListFormUnit.TFileListForm.ExecuteDlg(out path, out fileName)) App.auditApp.ReadAll(fileName, path, "");
      else App.auditApp.MainForm.ShowStartPage = (App.auditApp.ActiveStorageUnit == null);

      Log.Msg("{B7704BC0-7C93-4A40-BF47-DABBD1B3AE71}", TLogLevel.llNormal, TLogType.ltInfo, "CatalogueCommand =>");
    }
  }
}
