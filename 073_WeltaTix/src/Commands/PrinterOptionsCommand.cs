/*
 * Raises DoShowPrinterSettingsDialogEvent on the TReportGeneratorManager instance returned by
 * GetInstance. Availability is left to the base class.
 */
using System.Windows;
using ReportGeneratorManagerUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class PrinterOptionsCommand : BaseCommand
    {
        public PrinterOptionsCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{30A31C59-E592-4684-92C5-1F64570EF9EF}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> PrinterOptionsCommand");
            LogFunctionCount.Add("{A37DE2D4-1ECC-47E8-9DF0-5747F415E3E4}");

            // The instance is fetched on every run rather than kept in the command.
            TReportGeneratorManager.GetInstance().DoShowPrinterSettingsDialogEvent();

            Log.Msg("{296894B2-6B7A-4BAD-8C85-980B596FBDEF}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PrinterOptionsCommand =>");
        }
    }
}
