using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Start page "New": closes the open file (after asking to save) and starts a new audit file
    /// through the application's new-document guide.
    /// </summary>
    internal class NewCommand : BaseCommand
    {
        public NewCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{2B7E5D41-93C8-4A6F-B1E2-7D04C9A3F518}", TLogLevel.llNormal, TLogType.ltInfo, "=> NewCommand");
            if (App.auditApp.ActiveStorageUnit == null || App.auditApp.OkToDeleteAll())
            {
                if (App.auditApp.ActiveStorageUnit != null)
                    App.auditApp.DeleteAll(false);
                App.auditApp.MainForm.ShowStartPage = !App.auditApp.NewAppDocument();
            }
            Log.Msg("{C85F1A36-0E2D-4B79-A4D3-61B9E7F2C043}", TLogLevel.llNormal, TLogType.ltInfo, "NewCommand =>");
        }
    }
}
