/*
 * Runs TAuditBasic.CopyAll when invoked, with entry and exit log messages and a function-count
 * entry around it. It does not override CanExecute, so the base class decides when it is
 * available.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class BackupCommand : BaseCommand
    {
        public BackupCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{4D59A7C5-1A01-4FDE-9210-729A2E3DE29E}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> BackupCommand");
            LogFunctionCount.Add("{FB63375F-42DD-4227-AD18-0477C0AA9E79}");

            AuditBasicUnit.TAuditBasic.CopyAll();

            Log.Msg("{2CDA65B8-51FF-4620-97FB-A51D4395AED0}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "BackupCommand =>");
        }
    }
}
