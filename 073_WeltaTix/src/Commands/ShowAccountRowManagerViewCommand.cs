/*
 * Opens the row manager view for the active audit file. Execute gets a model from
 * InsertReRowManagerModel on the active storage unit's AuditManager and passes it to the main
 * form's ViewManager, with null as the second argument. CanExecute is not overridden, so
 * BaseCommand decides when the command is enabled.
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
    class ShowAccountRowManagerViewCommand : BaseCommand
    {
        public ShowAccountRowManagerViewCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Classes.Log.Msg("{21AF832F-DB17-43F7-A00B-D33B46595B7D}", TLogLevel.llNormal, TLogType.ltInfo, "=> ShowAccountRowManagerViewCommand");
            Classes.LogFunctionCount.Add("{8614AD32-1AC8-4B76-AAB0-5E30BD67FBA9}");
            TAuditStorageUnit auditStorageUnit;
            auditStorageUnit = App.auditApp.ActiveStorageUnit;
            TMEPModel reRowManagerModel;
            // Needs an active storage unit, since AuditManager is reached without a null check.
            reRowManagerModel = auditStorageUnit.AuditManager.InsertReRowManagerModel();
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(reRowManagerModel, null); 
            Classes.Log.Msg("{FAC587F3-7295-4691-B814-DB2B51ABD814}", TLogLevel.llNormal, TLogType.ltInfo, "ShowAccountRowManagerViewCommand =>"); 
        }
    }
}
