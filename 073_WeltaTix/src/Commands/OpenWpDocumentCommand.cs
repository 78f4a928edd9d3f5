/*
 * Asks the active WpUserControl to open a file through its WpCommands. Both Execute and CanExecute
 * depend on WpCommandHelper.WpViewIsActive for the active view.
 */
using WeltaTix.Classes;
using WpTextControlView;

namespace WeltaTix.Commands
{
    internal class OpenWpDocumentCommand : BaseCommand
    {
        public OpenWpDocumentCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{7384570C-14F5-4A55-B115-D18F12E0B7EC}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> OpenWpDocumentCommand");
            LogFunctionCount.Add("{3487B388-E2F9-4399-80DC-B7EF22297CA7}");

            // The check is repeated at run time, so the cast below is reached only when
            // WpViewIsActive accepts the view.
            if (WpCommandHelper.WpViewIsActive(ActiveView()))
            {
                (ActiveView() as WpUserControl).WpCommands.OpenFile();
            }

            Log.Msg("{74E3FFF4-FD98-436F-B5B9-7B788B2F62AE}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OpenWpDocumentCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return WpCommandHelper.WpViewIsActive(ActiveView());
        }
    }
}
