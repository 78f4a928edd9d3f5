/*
 * After a Yes/No confirmation, forces an update of the guide texts in the models of the active
 * storage unit's tree. Execute checks again for a null storage unit. CanExecute allows only a unit
 * that exists, is not locked by the user and is not shared.
 */
using AuditStorageUnit;
using AuditAppUnit;
using MvNavigationTreeUnit;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;
using CYVEVIAMessagesUnit;

namespace WeltaTix.Commands
{
    internal class UpdateAllGuideTextsCommand : BaseCommand
    {
        public UpdateAllGuideTextsCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{382E6FA1-2C0A-4293-AC4E-E16E58ED0AC8}", TLogLevel.llFull, TLogType.ltInfo, "=> UpdateAllGuideTextsCommand");
            LogFunctionCount.Add("{6E1B2119-8182-43B0-AD33-98AD913BB409}");
            TAuditStorageUnit activeStorageUnit = App.auditApp.ActiveStorageUnit;
            if (activeStorageUnit != null)
            {
                // Any answer other than Yes leaves the models untouched; the question is message
                // number 6587.
                if (TMEPMessages.AskMsg(6587, "Är du säker på att du vill uppdatera alla hjälptexter högst upp på sidorna?", TAskMsgBtn.YesNo)
                    == TAskMsgResult.Yes)
                {
                    // The tree model is taken with GetTreeModel(false), the same call
                    // ShowAuditReportCommand uses for its item lookup.
                    TMvFormItemMd.ForceUpdateOfGuideTextInModels(activeStorageUnit.GetTreeModel(false));
                }
            }
            Log.Msg("{096A47DA-B957-4F54-BC31-0C97926B2E2D}", TLogLevel.llFull, TLogType.ltInfo, "UpdateAllGuideTextsCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            TAuditStorageUnit activeStorageUnit = App.auditApp.ActiveStorageUnit;
            // The null test comes first, so UserHasLockedFile is never read on a missing storage
            // unit.
            return activeStorageUnit != null &&
                   !activeStorageUnit.UserHasLockedFile &&
                   CurrentStorageUnitIsNotShared();
        }
    }
}
