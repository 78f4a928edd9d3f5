using System.Windows;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Start page "Open file in the bureau": the bureau's file list, shown only when the program is
    /// connected to the bureau (checked when the command is built, as the client register command does).
    /// </summary>
    public class BureauCatalogueCommand : BaseCommand
    {
        public BureauCatalogueCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
            Visibility = App.auditApp.BurauIsConnected ? Visibility.Visible : Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{4F0B8E63-D1A7-4C25-93E8-A6C5B1F7D209}", TLogLevel.llNormal, TLogType.ltInfo, "=> BureauCatalogueCommand");
            App.auditApp.ShowBureauFileList();
            App.auditApp.MainForm.ShowStartPage = App.auditApp.ActiveStorageUnit == null;
            Log.Msg("{93A7C2E5-6B04-4D1F-B8E9-2C5F0A7D3B68}", TLogLevel.llNormal, TLogType.ltInfo, "BureauCatalogueCommand =>");
        }
    }
}
