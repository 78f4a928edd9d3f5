/*
 * Opens the find function of the active Wp text control view. CanExecute and Execute use the same
 * WpCommandHelper.WpViewIsActive check, so Execute does nothing when it is triggered while no Wp
 * view is active.
 */
using WpTextControlView;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class WpSearchCommand : BaseCommand
    {
        public WpSearchCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{F88315C5-AEB1-4BA8-BC43-804E0753C70F}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpSearchCommand");
            Classes.LogFunctionCount.Add("{D8F9E057-DDAA-4D1D-A670-761C78CFC4D2}");
            // Checked again here because Execute can be called without a prior CanExecute.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.Find();
            }
            Classes.Log.Msg("{8C1949FD-CEAB-455C-91FC-D1AD2A9BEE06}", TLogLevel.llNormal, TLogType.ltInfo, "WpSearchCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
