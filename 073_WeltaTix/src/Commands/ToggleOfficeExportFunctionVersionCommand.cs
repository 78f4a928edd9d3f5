/*
 * Toggles the Office export's use of its old function version by resolving IOfficeExport from the
 * TDelphiUnity container. The call is bracketed by entry and exit log messages.
 */
using DelphiUnityUnit;
using ExportToExcelUnit;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    public class ToggleOfficeExportFunctionVersionCommand : BaseCommand
    {
        public ToggleOfficeExportFunctionVersionCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{18B62BE4-3902-4071-B5FD-4CC55E00F147}", TLogLevel.llCritical, TLogType.ltInfo, "=> ToggleOfficeExportFunctionVersionCommand");
            LogFunctionCount.Add("{EFBDB3DF-EAEE-415F-B409-1818302C5566}");

            IOfficeExport officeExport = TDelphiUnity.GetInstance().Resolve(typeof(IOfficeExport)) as IOfficeExport;
            // The as-cast gives null when nothing resolved is an IOfficeExport, and the toggle is
            // then skipped without any message.
            if (officeExport != null)
                officeExport.ToggleUseOldFunctionVersion();

            Log.Msg("{A473340F-3FBC-49FA-B415-21BD91A6FBEE}", TLogLevel.llCritical, TLogType.ltInfo, "ToggleOfficeExportFunctionVersionCommand =>");
        }  
    }
}
