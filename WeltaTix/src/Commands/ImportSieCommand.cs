using SieImportUnit;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Imports a SIE file (asked for by the reader's file dialog) into the active audit file, as
    /// the accounts balances view's "Import SIE" menu asks.
    /// </summary>
    internal class ImportSieCommand : BaseCommand
    {
        public ImportSieCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{8C1F4E7A-2D35-4B91-A6E0-5F3B9C7D2E18}", TLogLevel.llNormal, TLogType.ltInfo, "=> ImportSieCommand");
            if (CanExecute(parameter))
                TSieFileReader.Import(App.auditApp.ActiveStorageUnit, TSieImportType.sitDefault, parameter as string ?? "");
            Log.Msg("{3A9D7B21-6E4C-48F5-B0A2-C81E5F6D9B37}", TLogLevel.llNormal, TLogType.ltInfo, "ImportSieCommand =>");
        }

        /// <summary>
        /// As the other imports: an open file, not shared, not locked by the user, accounts not locked.
        /// </summary>
        public override bool CanExecute(object parameter)
        {
            return App.auditApp.ActiveStorageUnit != null &&
                   CurrentStorageUnitIsNotShared() &&
                   !App.auditApp.ActiveStorageUnit.UserHasLockedFile &&
                   !App.auditApp.ActiveStorageUnit.UserControlHandler.LockAccountManipulation();
        }
    }
}
