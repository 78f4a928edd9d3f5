/*
 * Asks for confirmation, then closes all views and has the active storage unit's accounts manager
 * repair its database. Success means reaching the rdsBackedUpTargetDb stage. Any other stage, or
 * an exception, shows an error message.
 */
using AccountsManagerInterfaceUnit;
using AMConstantsUnit;
using CYVEVIAMessagesUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class RepairDbCommand: BaseCommand
  {
    public RepairDbCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{10B62194-967C-4EED-8E3A-7E3B69B8F631}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> RepairDbCommand");
      LogFunctionCount.Add("{3F73BF3E-27A7-4B4A-A0B3-2D7B53AA90A0}");

      var selResult = TMEPMessages.AskMsg(101, "Are you sure?");
      // Any answer other than Yes leaves views and database untouched and only logs the exit.
      if (selResult == TAskMsgResult.mrYes)
      {
        ViewUtils.TViewUtils.CloseAllViews();

        bool showErrorMessage;
        try
        {
          IRepairDbResult rDbResult = App.auditApp.ActiveStorageUnit.AccountsManager.RepairAMDatabase();
          showErrorMessage = rDbResult.GetRepairStage() != TRepairDbStages.rdsBackedUpTargetDb;
        }
        catch (System.Exception)
        {
          // The exception is not passed on; it ends in the same error message as a failed stage.
          showErrorMessage = true;
        }

        if (showErrorMessage == true)
        {
          TMEPMessages.ErrMsg(TErrMsgKind.mkOk, 100000,
            "Saldobalansens databas kunde inte repareras. Kontakta Exempel AB:s tekniksupport.");
        }
      }
      Log.Msg("{1BA71D2E-9D1D-412E-8CD5-0D6326102BDE}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "RepairDbCommand =>");
    }
  }
}
