/*
 * Runs TSieUtils.DoUpdateFromSIE, which takes no arguments and so works from application state.
 * The command is enabled only for an existing, unlocked, unshared storage unit whose
 * financial-year start and end dates, read with argument 1, are both non-zero.
 */
using System.Windows;
using AuditStorageUnit;
using CompDataUnit;
using Borland.Delphi;
using SieUtilsUnit;
using Cyvevia.MGsystemtypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class UpdateFromSIECommand : BaseCommand
    {
        public UpdateFromSIECommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
            // Visible is set explicitly, in contrast to the commands that start Collapsed.
            this.Visibility = Visibility.Visible;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{51CEB70F-8768-422C-9764-35C0D66C0B90}", TLogLevel.llFull, TLogType.ltInfo, "=> UpdateFromSIECommand");
            LogFunctionCount.Add("{545757DB-5E82-44FF-9918-07EE6B2C383E}");
            TSieUtils.DoUpdateFromSIE();
            Log.Msg("{F93DD924-5B50-415E-854C-4BF35EE29594}", TLogLevel.llFull, TLogType.ltInfo, "UpdateFromSIECommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            TAuditStorageUnit activeStorageUnit = App.auditApp.ActiveStorageUnit;
            return activeStorageUnit != null &&
                   !activeStorageUnit.UserHasLockedFile &&
                   TCompData.GetStartFinancialYearTDateTime(activeStorageUnit, 1) != (TDateTime)0 &&
                   TCompData.GetEndFinancialYearTDateTime(activeStorageUnit, 1) != (TDateTime)0 &&
                   CurrentStorageUnitIsNotShared();
        }
    }
}
