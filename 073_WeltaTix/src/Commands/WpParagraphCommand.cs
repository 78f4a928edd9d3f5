/*
 * Opens the paragraph settings dialog for whichever editor is active. Two view kinds are handled:
 * the Wp text control view and TDocGenView. CanExecute enables the command when either helper
 * check succeeds, and Execute does nothing if neither does.
 */
using System.Windows;
using DocGenViewUnit;
using WeltaTix.Commands;
using WeltaTix.Classes;
using WpTextControlView;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class WpParagraphCommand : BaseCommand
    {
        public WpParagraphCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{63CD7F0B-4D25-4173-9496-BF337DF9A475}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpParagraphCommand");
            Classes.LogFunctionCount.Add("{D41A86AA-5441-4A77-9401-81EDAD17BB0C}");
            // The Wp view is checked first, so it wins if both helper checks would pass; each
            // branch calls its own dialog method on that view's command object.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.ShowParagraphSettings();
            }
            else
                if (WpCommandHelper.DocGenIsActive(ActiveView()))
                {
                    (ActiveView() as TDocGenView).Commands.ShowParagraphDialog();
                }

            Classes.Log.Msg("{D6CA395B-B615-4563-8FA5-ECE4D295F91B}", TLogLevel.llNormal, TLogType.ltInfo, "WpParagraphCommand =>");
            
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView()) ||
                   WpCommandHelper.DocGenIsActive(ActiveView());
        }
    }
}
