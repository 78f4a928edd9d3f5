/*
 * Opens the first fixed disk in the file explorer and supplies a menu caption that names that
 * disk. The disk is looked up once in the constructor and reused by both Execute and Caption.
 */
using ExecuteExternalUnit;
using CyveviaSystemUtils;
using WeltaTix.Classes;
using WeltaTix.Properties;
using LogNetUnit;

namespace WeltaTix.Commands
{
  internal class ExploreFirstFixedDiskCommand: BaseCommand
  {
    /// <summary>
    /// Set once at construction and never refreshed afterwards.
    /// </summary>
    string fixedDisk;
    
    public ExploreFirstFixedDiskCommand(string commandDescription)      
    {
      CommandDesecription = commandDescription;
      fixedDisk = TFileUtils.FirstFixedDisk();      
    }
    
    public override void Execute(object parameter)
    {
      Log.Msg("{52203EEC-2A57-408E-B372-457686917244}", TLogLevel.llFull, TLogType.ltInfo, "=> ExploreFirstFixedDiskCommand");
      LogFunctionCount.Add("{346161D0-EF19-479D-84E4-9E0A8B828700}");
      string pathName = fixedDisk;     
      TExecuteExternal.ExploreFolder(pathName, false, false);      
      Log.Msg("{FDF42BFB-7B15-4C00-95F0-3E6A6587A9D9}", TLogLevel.llFull, TLogType.ltInfo, "ExploreFirstFixedDiskCommand =>");
    }

    public string Caption
    {
        get
        {
            string tmp = Resources.Menu_Show_The_Folder_X;                       
            // Replaces the ?:\ placeholder in the resource text with the drive plus a backslash.
            // For example, a fixedDisk of D: turns ?:\ into D:\.
            return tmp.Replace("?:\\", fixedDisk + "\\");
        }
    }
  }
}
