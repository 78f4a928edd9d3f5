/*
 * Moves the main form to the previous tab with SelectTab(false, true), the counterpart of
 * NextPageCommand's SelectTab(true, true).
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class PrevPageCommand : BaseCommand
    {
        public PrevPageCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{4D14E3AF-117E-4A1D-B7D2-7E2100B426B0}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> PrevPageCommand");
            LogFunctionCount.Add("{937CBB79-3630-47BF-BB17-460FDB480BC8}");

            AuditAppUnit.Units.AuditAppUnit.NewMainForm.SelectTab(false, true);

            Log.Msg("{46007AC8-AF8B-4AAC-A388-655CA7C02E62}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "PrevPageCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            var exist = false;
            var enabl = false;
            // Of the two flags PrevNextPageExists fills by reference, this command uses exist and
            // NextPageCommand uses enabl, so the two can be enabled independently.
            PrevNextPageExists(ref exist, ref enabl);
            return exist;
        }
    }
}
