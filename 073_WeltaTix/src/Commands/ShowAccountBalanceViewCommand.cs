/*
 * Opens the account balances view for the active audit file. Execute asks the active storage
 * unit's AuditManager for the accounts balances model and hands it to the main form's ViewManager.
 * CanExecute is not overridden, so BaseCommand decides when the command is enabled.
 */
using System.Windows;
using AuditAppUnit;
using AuditAppUnit.Units;
using AuditStorageUnit;
using WeltaTix;
using CYVEVIAModelUnit;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
    class ShowAccountBalanceViewCommand : BaseCommand
    {
        public ShowAccountBalanceViewCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{3D8D907B-58E5-48FF-969F-E779EA48F9A9}", TLogLevel.llNormal, TLogType.ltInfo, "=> ShowAccountBalanceViewCommand");
            Classes.LogFunctionCount.Add("{6EAB0951-B28C-47B7-AB44-111AC84DCBCB}");
            TAuditStorageUnit auditStorageUnit;
            auditStorageUnit = App.auditApp.ActiveStorageUnit;
            TMEPModel accountBalancesModel;
            // ActiveStorageUnit must be set when this runs, because its AuditManager is used
            // without a check.
            accountBalancesModel = auditStorageUnit.AuditManager.InsertAccountsBalancesModel();
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(accountBalancesModel, null);
            Classes.Log.Msg("{DB25404E-268B-43F7-AB2B-F54BFF5F49D7}", TLogLevel.llNormal, TLogType.ltInfo, "ShowAccountBalanceViewCommand =>");
        }
    }
}
