/*
 * Toggles a hard page break in the active Wp text control view. CanExecute relies on
 * WpCommandHelper.WpViewIsActive, while Execute checks the view's type directly. Execute therefore
 * does nothing unless ActiveView() is a WpUserControl.
 */
using System.Windows;
using System.Windows.Controls;
using LogNetUnit;
 
namespace WeltaTix.Commands
{
    class WpPageBreakCommand : BaseCommand
    {
        public WpPageBreakCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{81CF8C1C-13A4-4F29-92A4-906F3170F405}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpPageBreakCommand");
            Classes.LogFunctionCount.Add("{13D7B8AC-2213-4826-AD12-C622B14E4062}");
            // ActiveView() is called again for the cast, and this type test keeps the as cast from
            // yielding null.
            if (ActiveView() is WpTextControlView.WpUserControl)
            {
                (ActiveView() as WpTextControlView.WpUserControl).WpCommands.ToggleHardPageBreak();
            }
            Classes.Log.Msg("{87719524-EB79-4AF4-B8A2-3AB1AF97CC4C}", TLogLevel.llNormal, TLogType.ltInfo, "WpPageBreakCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
