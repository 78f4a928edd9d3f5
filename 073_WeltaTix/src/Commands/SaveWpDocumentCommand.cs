/*
 * Saves the file of the active word-processor view through its WpCommands. The command is enabled
 * only while WpCommandHelper reports that a word-processor view is active.
 */
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;
using WpTextControlView;

namespace WeltaTix.Commands
{
    internal class SaveWpDocumentCommand : BaseCommand
    {
        public SaveWpDocumentCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{84F8AA2C-9696-4902-9F50-800ED01DF4EB}", TLogLevel.llFull, TLogType.ltInfo, "=> SaveWpDocumentCommand");
            LogFunctionCount.Add("{B712E1E7-7F7A-4E48-BAE6-34B58A722224}");
            // Execute repeats the CanExecute test, so nothing is saved if the active view is no
            // longer a word-processor view when the command runs.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.SaveFile();
            }
            Log.Msg("{9115F153-EFFB-404C-9DB3-37FEDE2208D4}", TLogLevel.llFull, TLogType.ltInfo, "SaveWpDocumentCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
