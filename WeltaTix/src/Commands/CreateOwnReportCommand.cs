using OwnReportOptionsFormUnit;
using PrintOwnReportUnit;
using ReTypes;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// "Own report": the own-report options dialog, then a preview of the report or the report made
    /// into a word-processor document, as the user chose.
    /// </summary>
    internal class CreateOwnReportCommand : BaseCommand
    {
        public CreateOwnReportCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{B6E2F049-7C3D-4A81-9F15-D8A4C0E7B253}", TLogLevel.llNormal, TLogType.ltInfo, "=> CreateOwnReportCommand");
            var storageUnit = App.auditApp.ActiveStorageUnit;
            TOwnReportOptions options;
            switch (TOwnReportOptionsForm.ShowDlg(storageUnit, out options))
            {
                case TOwnReportDlgResult.ordrPreview:
                    TOwnReport.PrintOwnReport(storageUnit, CyveviaSystemTypes.TReportBehaviour.rbPreview, options);
                    break;
                case TOwnReportDlgResult.ordrMakeWp:
                    TOwnReport.GenerateOwnReportAsWp(storageUnit, options);
                    break;
            }
            Log.Msg("{0D59A3B8-E6F1-4C72-A084-3B7E9D2C5F16}", TLogLevel.llNormal, TLogType.ltInfo, "CreateOwnReportCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return IsOtherThanStartPageActive() && App.auditApp.ActiveStorageUnit != null;
        }
    }
}
