/*
 * Opens the editable Dgd templates through App.auditApp.OpenDgdTemplates and then makes the
 * open-templates area of the main form visible. The command is offered only while the base class
 * reports an active storage unit.
 */
using BaseAppStorageUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    public class OpenEditableDgdTemplatesCommand : BaseCommand
  {
        public OpenEditableDgdTemplatesCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }
    
        public override void Execute(object parameter)
        {
            Log.Msg("{B555A09D-6A52-4397-ACB8-3713B1846CB1}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> OpenEditableDgdTemplatesCommand");
            LogFunctionCount.Add("{00140B77-FF39-40EE-8E9C-9141C2483B5C}");

            App.auditApp.OpenDgdTemplates.Open();
            // Runs after Open, so the templates are opened before the area becomes visible.
            App.auditApp.MainForm.MakeOpenWpTemplatesVisible();
            
            Log.Msg("{DD7A6C65-4933-467F-97B3-64132CD682FF}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "OpenEditableDgdTemplatesCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return ActiveStorageUnitExist();
        }
    }
}
