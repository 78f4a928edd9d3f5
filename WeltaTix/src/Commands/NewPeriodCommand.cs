using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Starts a new financial year or period for the active audit file (the fundamental data
    /// view's button): the storage unit asks to save, converts the year and runs the years
    /// manager's new year/period dialog.
    /// </summary>
    internal class NewPeriodCommand : BaseCommand
    {
        public NewPeriodCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{D4A6E93B-71C8-4F2A-9E15-0B8C3D7F6A42}", TLogLevel.llNormal, TLogType.ltInfo, "=> NewPeriodCommand");
            if (CanExecute(parameter))
                App.auditApp.ActiveStorageUnit.NewPeriod();
            Log.Msg("{6F2B8C14-A9E7-4D53-8B0F-E4C71A3D5926}", TLogLevel.llNormal, TLogType.ltInfo, "NewPeriodCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return App.auditApp.ActiveStorageUnit != null && CurrentStorageUnitIsNotShared();
        }
    }
}
