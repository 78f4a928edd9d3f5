/*
 * Saves the active storage unit's audit steps as a template. The command is enabled only when a
 * storage unit exists, is not shared, the start page is not shown, and the user has not locked the
 * file.
 */
using BaseAppStorageUnit;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using AuditAppUnit;
using AuditStepTemplateUnit;
using AuditStorageUnit;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class SaveAuditStepsAsTemplateCommand : BaseCommand
    {
        public SaveAuditStepsAsTemplateCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{46F388FE-2490-4770-A1E4-DC52898ECDB5}", TLogLevel.llFull, TLogType.ltInfo, "=> SaveAuditStepsAsTemplateCommand");
            LogFunctionCount.Add("{A54AB104-97FE-40FE-84B2-E6B19E9DB455}");
            TAuditStepTemplate.SaveTemplate(App.auditApp.ActiveStorageUnit);
            Log.Msg("{0317B048-F334-4C73-AE82-9A0348919BF6}", TLogLevel.llFull, TLogType.ltInfo, "SaveAuditStepsAsTemplateCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            TAuditStorageUnit activeStorageUnit = App.auditApp.ActiveStorageUnit;
            // The lock flag comes last, so with short-circuit && it is read only after the three
            // base-class checks have all returned true.
            return ActiveStorageUnitExist() &&
                   CurrentStorageUnitIsNotShared() &&
                   IsOtherThanStartPageActive() &&
                   !activeStorageUnit.UserHasLockedFile;
        }
    }
}
