/*
 * Opens the tab settings for whichever editor is active. WpUserControl views get ShowTabSettings
 * and TDocGenView views get ShowTabDialog. CanExecute accepts either kind through WpCommandHelper,
 * and Execute does nothing when neither matches.
 */
using System.Windows;
using DocGenViewUnit;
using WeltaTix.Commands;
using WeltaTix.Classes;
using WpTextControlView;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class WpTabCommand : BaseCommand
    {
        public WpTabCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
           
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{765F86D5-42A3-4654-9F2B-069CEE032D15}", TLogLevel.llNormal, TLogType.ltInfo, "=> WpTabCommand");
            Classes.LogFunctionCount.Add("{23453E3F-7BC1-42F3-A458-5A162684EEDE}");
            // Unlike CanExecute, this branch tests the type itself rather than calling
            // WpViewIsActive. The second branch casts directly, so it relies on DocGenIsActive
            // passing only for a TDocGenView.
            if (ActiveView() is WpUserControl)
            {
                ((WpUserControl)ActiveView()).WpCommands.ShowTabSettings();
            }
            else if (WpCommandHelper.DocGenIsActive(ActiveView()))
            {
                ((TDocGenView)ActiveView()).Commands.ShowTabDialog();
            }
            Classes.Log.Msg("{CD061511-124E-4DE6-992D-C3FDF471C9D9}", TLogLevel.llNormal, TLogType.ltInfo, "WpTabCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView()) || 
                   WpCommandHelper.DocGenIsActive(ActiveView());
        }
    }
}
