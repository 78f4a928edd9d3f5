/*
 * Saves the application's open Dgd templates in one call. The command is enabled only while
 * OpenDgdTemplates reports that at least one template is open.
 */
using AuditAppUnit;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    public class SaveEditableDgdTemplatesCommand : BaseCommand
    {
        public SaveEditableDgdTemplatesCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{38AEE936-72F1-458F-AC07-253FFC4B2689}", TLogLevel.llFull, TLogType.ltInfo, "=> SaveEditableDgdTemplatesCommand");
            LogFunctionCount.Add("{F377F278-38F2-4432-90EC-BC9AAB405D4E}");
            // Save is called on the whole OpenDgdTemplates collection, not on a template picked
            // from the active view.
            App.auditApp.OpenDgdTemplates.Save();
            Log.Msg("{BD25DC29-C75F-44AD-B8DA-FB034CA0B9B7}", TLogLevel.llFull, TLogType.ltInfo, "SaveEditableDgdTemplatesCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return App.auditApp.OpenDgdTemplates.AnyOpenDgdTemplateExists;
        }
    }
}
