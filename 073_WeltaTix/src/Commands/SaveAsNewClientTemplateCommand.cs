/*
 * Runs App.auditApp.WriteAll(false, true, unit, true) for the active storage unit, differing from
 * SaveAsCommand's call only in the second argument.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    internal class SaveAsNewClientTemplateCommand : BaseCommand
    {
        public SaveAsNewClientTemplateCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{25B41F01-25E2-4C78-B5A2-C859BBF3A02D}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> SaveAsNewClientTemplateCommand");
            LogFunctionCount.Add("{670E54FB-23CE-4FAD-AA81-0F1F7104362C}");

            App.auditApp.WriteAll(false, true, App.auditApp.ActiveStorageUnit, true);

            Log.Msg("{2587D072-868D-44A3-AB53-761F927916AC}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "SaveAsNewClientTemplateCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            var auditStorageUnit = App.auditApp.ActiveStorageUnit;
            // The base-class checks come first. The lock flag is read last, from the unit fetched
            // above, only after ActiveStorageUnitExist, the not-shared check and the start-page
            // check have all passed.
            return ActiveStorageUnitExist()
                   && CurrentStorageUnitIsNotShared()
                   && IsOtherThanStartPageActive()
                   && !auditStorageUnit.UserHasLockedFile;
        }
    }
}
