/*
 * Forwards to the main form's SetRevControl, so any show or hide state lives in the form and not
 * in this command. The command is enabled only while a view is active and the start page is not
 * shown.
 */
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using AuditAppUnit;
using AuditAppUnit.Units;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class ShowHideRevControlCommand : BaseCommand
    {
        public ShowHideRevControlCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{56977014-EC96-4999-8543-552C7222D2AD}", TLogLevel.llFull, TLogType.ltInfo, "=> ShowHideRevControlCommand");
            LogFunctionCount.Add("{28190308-8E59-4027-B898-ABDA1B608BE8}");
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.SetRevControl();
            Log.Msg("{F95DD038-5C23-47E5-ABC7-C03F82DEC6CA}", TLogLevel.llFull, TLogType.ltInfo, "ShowHideRevControlCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            // && short-circuits, so ShowStartPage on NewMainForm is read only after an active view
            // was found.
            return ActiveView() != null &&
                   !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage;
        }
    }
}
