/*
 * Moves the main form to the next tab by calling SelectTab with true as its first argument;
 * PrevPageCommand makes the same call with false.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class NextPageCommand : BaseCommand
    {
        public NextPageCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{F9196192-61C7-4C97-8DFC-CCE656FB8EE4}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> NextPageCommand");
            LogFunctionCount.Add("{AA31C027-3511-4D9D-8DF8-37DF7D7890D4}");

            AuditAppUnit.Units.AuditAppUnit.NewMainForm.SelectTab(true, true);

            Log.Msg("{1281178C-4A49-40AA-8487-23F773241CEC}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "NextPageCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            var exist = false;
            var enabl = false;
            // PrevNextPageExists fills both flags by reference. This command is enabled by the
            // enabl flag, while PrevPageCommand uses exist.
            PrevNextPageExists(ref exist, ref enabl);
            return enabl;
        }
    }
}
