/*
 * Creates the three command objects once, in the constructor, and exposes them read-only for
 * binding in the commands view. Two commands receive a resource string; CreateDocumentCommand
 * receives none.
 */
using LogNetUnit;
using WeltaTix.Classes;
using WeltaTix.Commands;
using WeltaTix.Properties;
using System.Windows.Input;

namespace WeltaTix.ViewModel
{
    class CommandsViewModel : ViewModelBase
    {
        public ICommand CreateDocumentCommand
        {
            get { return createDocumentCommand; }
        }

        private ICommand createDocumentCommand;

        public ICommand CreateOwnReportCommand
        {
            get { return createOwnReportCommand; }
        }

        private ICommand createOwnReportCommand;

        public ICommand SetOrShowClientStatusButtonCommand
        {
            get { return setOrShowClientStatusButtonCommand; }
        }

        private ICommand setOrShowClientStatusButtonCommand;

        public CommandsViewModel()
        {
            Log.Msg("{A99E46E8-8518-489E-9A54-87211FD45CE1}", TLogLevel.llCritical, TLogType.ltInfo, "new CommandsViewModel");
            createDocumentCommand = new CreateDocumentCommand();
            createOwnReportCommand = new CreateOwnReportCommand(Resources.CommandsView_CreateOwnReport_Button);
            setOrShowClientStatusButtonCommand = new SetOrShowClientStatusButtonCommand(Resources.CommandsView_SetOrShowClientStatus_Button);
        }
    }
}
