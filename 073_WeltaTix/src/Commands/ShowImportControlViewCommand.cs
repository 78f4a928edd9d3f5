/*
 * Opens the import control view. Execute gets the forced active storage unit, asks its audit
 * manager to insert an import control model, and shows that model through the main form's view
 * manager. The command is enabled only while some view other than the start page is active.
 */
using AuditStorageUnit;
using DataModelTypes;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    class ShowImportControlViewCommand : BaseCommand
    {
        private string post = "";

        public ShowImportControlViewCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{C35406A5-52D8-40AC-AF80-7CE19E5DE04E}", TLogLevel.llCritical, TLogType.ltInfo, "=> ShowImportControlViewCommand");
            LogFunctionCount.Add("{07594116-EC99-45FB-8893-EC27B131FECB}");

            TAuditStorageUnit storageUnit = App.auditApp.ForceActiveStorageUnit;
            IMEPModel cyveviaModel = storageUnit.AuditManager.InsertImportControlModel();
            App.auditApp.MainForm.ViewManager.ShowView(cyveviaModel, null);

            post = "";
            Log.Msg("{B7D3D910-038F-4B9E-B09C-073E0695D46C}", TLogLevel.llCritical, TLogType.ltInfo, "ShowImportControlViewCommand =>");
        }

        public void Enqueue(string Post)
        {
            // The post is stored before queuing; Execute resets it to an empty string when it
            // runs.
            post = Post;
            Enqueue();
        }

        public static string GetCurrentAuditPost()
        {
            // Falls back to an empty string when the application or its active storage unit is
            // missing.
            if (App.auditApp != null && App.auditApp.ActiveStorageUnit != null)
                return App.auditApp.ActiveStorageUnit.LastVisitedPost;
            return "";
        }

        public override bool CanExecute(object parameter)
        {
            return ActiveView() != null && !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage;
        }
    }
}
