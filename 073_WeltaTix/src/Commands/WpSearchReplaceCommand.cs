/*
 * Opens search and replace in the active Wp text control view. CanExecute and Execute both depend
 * on WpCommandHelper.WpViewIsActive. After that check, Execute casts ActiveView() to WpUserControl
 * and calls WpCommands.Replace.
 */
using System;
using WeltaTix.Classes;
using WpTextControlView;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class WpSearchReplaceCommand : BaseCommand
    {        
        public WpSearchReplaceCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{90CE1954-A18C-4DD1-B03F-EEA7720EF42F}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpSearchReplaceCommand");
            Classes.LogFunctionCount.Add("{E774B0E9-7AE2-441B-A8CC-BC7678DC5F7E}");
            // Without an active Wp view, the command only writes its two log entries and returns.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.Replace();
            }
            Classes.Log.Msg("{B5FC929C-7C85-4314-8EA3-83C8A0D7C0C2}", TLogLevel.llNormal, TLogType.ltInfo, "WpSearchReplaceCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
