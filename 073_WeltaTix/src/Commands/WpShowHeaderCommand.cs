/*
 * Calls ShowHeader on the WpCommands of the active Wp text control view. CanExecute and Execute
 * share the WpCommandHelper.WpViewIsActive test, so the header call happens only when a Wp view is
 * active. Otherwise the command just logs its entry and exit.
 */
using System.Windows;
using WpTextControlView;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class WpShowHeaderCommand : BaseCommand
    {

        public WpShowHeaderCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{C961FF0A-43E9-4CB6-A790-CD90BF6CE37C}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpShowHeaderCommand");
            Classes.LogFunctionCount.Add("{853CB3BF-8AD5-4A13-B03F-ACCC6C4C543A}");
            // Uses the same helper check as CanExecute, repeated because Execute may run
            // regardless of it.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.ShowHeader();
            }
            Classes.Log.Msg("{C235A2DE-EAB1-421E-90E8-05A15232E826}", TLogLevel.llNormal, TLogType.ltInfo, "WpShowHeaderCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
