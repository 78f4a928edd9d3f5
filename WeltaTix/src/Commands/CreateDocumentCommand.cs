using AuditWpRoutinesUnit;
using NavigationViewInterface;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// "Create document": a new word-processor document in the open file, placed under the active
    /// navigation item's caption; the routine asks for its name (and year dependence) and opens it.
    /// </summary>
    internal class CreateDocumentCommand : BaseCommand
    {
        public override void Execute(object parameter)
        {
            Log.Msg("{C1F7A8E4-36D2-4B5F-9E80-4D2B7C6A9F31}", TLogLevel.llNormal, TLogType.ltInfo, "=> CreateDocumentCommand");
            var item = TNavigationViewServices.NavigationView?.ActiveItem;
            TWpRoutines.CreateWpFromRtfFile(App.auditApp.ActiveStorageUnit, true, item != null ? item.Caption : "");
            Log.Msg("{6E2D9B07-A5C1-4F38-B7E4-90F3C2D1A856}", TLogLevel.llNormal, TLogType.ltInfo, "CreateDocumentCommand =>");
        }

        public override bool CanExecute(object parameter)
        {
            return App.auditApp.ActiveStorageUnit != null && !App.auditApp.ActiveStorageUnit.UserHasLockedFile;
        }
    }
}
