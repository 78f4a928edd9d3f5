/*
 * Saves the active storage unit through App.auditApp.WriteAll(false, false, unit, true);
 * SaveAsNewClientTemplateCommand makes the same call with true as the second argument. CanExecute
 * turns the command off for locked files, client templates, the IsTemplateSave state and the
 * print-out version.
 */
using CyveviaSystemTypes;
using ReCustomerinfoUnit;
using WeltaTix.Classes;
using AuditAppStatusSetType = AuditAppUnit.TAppStatusSet; // the state set's other name

namespace WeltaTix.Commands
{
    internal class SaveAsCommand : BaseCommand
    {
        public SaveAsCommand(string commandDescription)
        {
             CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{4B7A4EC9-32FE-4853-B1BC-104FA37DFD83}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> SaveAsCommand");
            LogFunctionCount.Add("{9273D08A-B692-4A26-8A9F-FEE705F92533}");

            App.auditApp.WriteAll(false, false, App.auditApp.ActiveStorageUnit, true);

            Log.Msg("{3C24B1E3-D7B5-4397-A11D-01C30094F465}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "SaveAsCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            var auditStorageUnit = App.auditApp.ActiveStorageUnit;
            // The conditions short-circuit in order, so the storage unit is null-checked before
            // its lock flag is read. The IsTemplateSave test masks AppStatusSet and passes only
            // when that bit is clear.
            return auditStorageUnit != null
                   && !auditStorageUnit.UserHasLockedFile
                   && !App.auditApp.IsClientTemplate(auditStorageUnit)
                   && ((App.auditApp.AppStatusSet & AuditAppStatusSetType.IsTemplateSave) == 0)
                   && !(TMEPGlobal.GetInstance()
                       .CustomerInfo as TReCustomerInfo).PrintOutVersion;
        }
    }
}
