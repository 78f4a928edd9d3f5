/*
 * Opens a folder through TExecuteExternal.ExploreFolder. One constructor fixes the folder path.
 * The other takes a callback that is asked for the path on each Execute, so the folder can change
 * between runs.
 */
namespace WeltaTix.Commands {
  using LogNetUnit;
  using AuditAppUnit;
  using AuditStorageUnit;
  using WeltaTix.Classes;
  using ExecuteExternalUnit;
  using ELDETEC.Analytics;

  internal class ExplorerCommand : BaseCommand {
    string _folderPath;
    /// <summary>
    /// When set, this takes precedence over _folderPath, which stays null with this constructor.
    /// </summary>
    private OptionsUnit.TGetFolderPathCallBack _GetFolderPathCallBack = null;

    public ExplorerCommand(string commandDescription, string folderPath) {
      _folderPath = folderPath;
      base.CommandDesecription = commandDescription;
    }

    public ExplorerCommand(string commandDescription, OptionsUnit.TGetFolderPathCallBack getFolderPathCallBack) {
      _GetFolderPathCallBack = getFolderPathCallBack;
      base.CommandDesecription = commandDescription;
    }

    public override void Execute(object parameter) {
      Log.Msg("{DB835A41-2A4C-4E35-81DA-8C4CC18D224C}", TLogLevel.llNormal, TLogType.ltInfo, "=> ExplorerCommand");
      LogFunctionCount.Add("{6F6B8CD4-18AF-41D9-84C6-B1C341BAB6D5}");

      if (_GetFolderPathCallBack != null) {
        // Called with false every time, and the returned directory goes straight to ExploreFolder.
        string directory = _GetFolderPathCallBack(false);
        TExecuteExternal.ExploreFolder(directory, false, false);
      }
      else TExecuteExternal.ExploreFolder(_folderPath, false, false);

      Log.Msg("{D9A94A8B-319C-4028-929B-A0231558F35E}", TLogLevel.llNormal, TLogType.ltInfo, "ExplorerCommand =>");
    }
  }
}
