/*
 * Writes the active storage unit through auditApp.WriteAll with all three flags set to true. The
 * command is offered only for a unit that exists, is not locked by the user, is recognised by
 * IsClientTemplate and is not shared.
 */
using Cyvevia.MGsystemtypes;
using CYVEVIAMessagesUnit;
using WeltaTix.Classes;
using AuditAppUnit;
using AuditStorageUnit;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class SaveClientTemplateCommand : BaseCommand
    {
        public SaveClientTemplateCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{4FE55D24-62F5-4CC7-B13E-352136BE372C}", TLogLevel.llFull, TLogType.ltInfo, "=> SaveClientTemplateCommand");

            LogFunctionCount.Add("{0FF21C8D-BCEF-411B-B46C-202196F5F26B}");
            App.auditApp.WriteAll(true, true, App.auditApp.ActiveStorageUnit, true);

            Log.Msg("{CB97E963-1DC7-4E59-B2AF-D3A7B1675BC7}", TLogLevel.llFull, TLogType.ltInfo, "SaveClientTemplateCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            TAuditStorageUnit activeStorageUnit = App.auditApp.ActiveStorageUnit;
            // Because && short-circuits, UserHasLockedFile is read only after
            // ActiveStorageUnitExist has returned true. IsClientTemplate runs only for an unlocked
            // unit.
            return ActiveStorageUnitExist() &&
                   !activeStorageUnit.UserHasLockedFile &&
                   App.auditApp.IsClientTemplate(activeStorageUnit) &&
                   CurrentStorageUnitIsNotShared();
        }
    }
}
