/*
 * Calls ShowFooter on the WpCommands of the active Wp text control view. The command is enabled
 * only while WpCommandHelper.WpViewIsActive reports an active Wp view. Execute repeats that check,
 * so a call in any other state only logs.
 */
using System.Windows;
using WpTextControlView;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class WpShowFooterCommand : BaseCommand
    {
        public WpShowFooterCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{7BF78B54-AF72-459D-A0DB-B624EF95F55D}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpShowFooterCommand");
            Classes.LogFunctionCount.Add("{6FA4105B-F1C9-4B8D-8237-F7F5B6A74729}");
            // ActiveView() is evaluated twice: once for the check and once for the cast.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.ShowFooter();
            }
            Classes.Log.Msg("{48FEE194-B273-4C63-8389-F511F75A1B02}", TLogLevel.llNormal, TLogType.ltInfo, "WpShowFooterCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
