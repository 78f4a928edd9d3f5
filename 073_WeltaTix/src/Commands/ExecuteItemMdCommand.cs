/*
 * Runs a navigation item given its address. The parameter is cast to string, resolved through
 * ModelManager.GetModelWithAddress in the active storage unit, cast to TItemMd and executed. A
 * null parameter, no active storage unit or an unresolved address does nothing, and a model that
 * is not a TItemMd makes the cast throw.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using AuditStorageUnit;
  using AuditAppUnit.Units;
  using MvNavigationTreeUnit;
  using ELDETEC.Analytics;
  using WeltaTix.Classes;

  internal class ExecuteItemMdCommand : BaseCommand {
    public override void Execute(object parameter) {
      Log.Msg("{270ABB48-4F61-41D3-BB83-2B0589BE1078}", TLogLevel.llNormal, TLogType.ltInfo, "=> ExecuteItemMdCommand");
      LogFunctionCount.Add("{EB272BC8-9F12-46E9-99B8-623ECA148EBC}");

      if (parameter != null) {
        TAuditStorageUnit auditStorageUnit = App.auditApp.ActiveStorageUnit;
        if ((auditStorageUnit != null) && (parameter != null)) {
          TItemMd itemMd = (TItemMd)auditStorageUnit.ModelManager.GetModelWithAddress((string)parameter);
          if (itemMd != null) itemMd.Execute();
        }
      }

      Log.Msg("{A146E806-BA1A-43F2-93B7-23AA6B98AB2F}", TLogLevel.llNormal, TLogType.ltInfo, "ExecuteItemMdCommand =>");
    }
  }
}
