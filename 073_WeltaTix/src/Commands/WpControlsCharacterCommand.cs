/*
 * Toggles the display of control characters in the active word-processor view by inverting
 * WpCommands.ShowControlCharacters. The command is enabled only while a word-processor view is
 * active.
 */
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;
using WpTextControlView;

namespace WeltaTix.Commands
{
    internal class WpControlsCharacterCommand : BaseCommand
    {
    	public WpControlsCharacterCommand(string commandDescription)
    	{
    		this.CommandDesecription = commandDescription;
    	}

    	public override void Execute(object parameter)
    	{
            Log.Msg("{983B2CFE-F6E6-4F97-B258-DB97B84992B4}", TLogLevel.llFull, TLogType.ltInfo, "=> WpControlsCharacterCommand");
            LogFunctionCount.Add("{BD5213F6-98FD-43B2-8CA2-CEDD5B54A74B}");
            // Execute repeats the CanExecute test. The property is then read and written on the
            // same view, so running the command twice restores the original setting.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.ShowControlCharacters =
                    !(ActiveView() as WpUserControl).WpCommands.ShowControlCharacters;
            }
            Log.Msg("{5D0AE02D-342C-4CB3-B530-D3A7DB3B28E6}", TLogLevel.llFull, TLogType.ltInfo, "WpControlsCharacterCommand =>");
    	}

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
