using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Prints (or previews) the report of the active view. The VCL views that print (audit step,
    /// accounts balances, row manager, account reference frames) each have their own Print(bool
    /// PreView) and share no interface for it, so the view's own method is looked up by that form.
    /// SendToPdf prints through this into its running PDF export job.
    /// </summary>
    internal class PrintCommand : BaseCommand
    {
        public PrintCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{A4C7E21F-5B38-4D96-8E0A-13F6D9B2C7E5}", TLogLevel.llNormal, TLogType.ltInfo, "=> PrintCommand");
            ReportPrintOrPreview(parameter is bool && (bool)parameter);
            Log.Msg("{58E0B3D6-C91A-4F27-B4D5-7A2E6F1C08B9}", TLogLevel.llNormal, TLogType.ltInfo, "PrintCommand =>");
        }

        /// <summary>False when no view is open or the view has no report to print.</summary>
        public static bool ReportPrintOrPreview(bool preview)
        {
            object view = ActiveView()?.GetInstance();
            var print = view?.GetType().GetMethod("Print", new[] { typeof(bool) });
            if (print == null)
                return false;
            App.auditApp.MainForm.ProcessField();
            print.Invoke(view, new object[] { preview });
            return true;
        }

        public override bool CanExecute(object parameter)
        {
            return IsOtherThanStartPageActive();
        }
    }
}
