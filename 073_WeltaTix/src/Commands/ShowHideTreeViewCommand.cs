/*
 * Toggles the tree pane through the main form's ToggleShowHideTree. The state is held by the form,
 * so repeated executions alternate. The command is enabled only while a view is active and the
 * start page is hidden.
 */
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using AuditAppUnit;
using AuditAppUnit.Units;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class ShowHideTreeViewCommand : BaseCommand
    {
        public ShowHideTreeViewCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{FC3911A5-AF80-4E2C-B7F6-C1BCCA496E68}", TLogLevel.llFull, TLogType.ltInfo, "=> ShowHideTreeViewCommand");
            LogFunctionCount.Add("{7AA71F7D-4502-4B65-989A-2158EBA28B26}");
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ToggleShowHideTree();
            Log.Msg("{CE1294F3-C158-45F4-9691-8AAEBEF21724}", TLogLevel.llFull, TLogType.ltInfo, "ShowHideTreeViewCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            // Same guard as ShowHideRevControlCommand: ShowStartPage is read only after ActiveView
            // returns a non-null view.
            return ActiveView() != null &&
                   !AuditAppUnit.Units.AuditAppUnit.NewMainForm.ShowStartPage;
        }
    }
}
