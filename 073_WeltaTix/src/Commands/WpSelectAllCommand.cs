/*
 * Selects all content in the active Wp text control view through its WpCommands object. Enabling
 * follows WpCommandHelper.WpViewIsActive, and Execute repeats the same check before casting
 * ActiveView() to WpUserControl.
 */
using WpTextControlView;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class WpSelectAllCommand : BaseCommand
    {
        public WpSelectAllCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{171A9434-6747-4786-BD3C-4C12A0D70B25}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpSelectAllCommand");
            Classes.LogFunctionCount.Add("{6FA4105B-F1C9-4B8D-8237-F7F5B6A74729}");
            // Guards the call when Execute runs while no Wp view is active; in that case only the
            // logging happens.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.SelectAll();
            }
            Classes.Log.Msg("{DAD0E712-2B4E-4E7C-9E1E-E77E22DB40F9}", TLogLevel.llNormal, TLogType.ltInfo, "WpSelectAllCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
