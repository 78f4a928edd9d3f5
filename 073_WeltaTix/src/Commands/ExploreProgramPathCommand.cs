/*
 * Opens the program folder taken from TMEPGlobal in the file explorer. The call sits between entry
 * and exit log messages and is recorded in the call counter.
 */
using ExecuteExternalUnit;
using CyveviaSystemTypes;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands
{
  internal class ExploreProgramPathCommand: BaseCommand
  {
    public ExploreProgramPathCommand(string commandDescription)      
    {
      CommandDesecription = commandDescription;
    }
    
    public override void Execute(object parameter)
    {
      Log.Msg("{BE80B720-FBDC-4947-AD66-FE99AC3F3E59}", TLogLevel.llFull, TLogType.ltInfo, "=> ExploreProgramPathCommand");
      LogFunctionCount.Add("{9235403E-8433-4CC9-BBB4-CCD2BE64A207}");
      string pathName = TMEPGlobal.GetInstance().ProgramPath;     
      // Same call and flags as the first-fixed-disk command; only the folder differs.
      TExecuteExternal.ExploreFolder(pathName, false, false);      
      Log.Msg("{6361C3E0-0F78-43D7-83EA-BC9AD7AAB234}", TLogLevel.llFull, TLogType.ltInfo, "ExploreProgramPathCommand =>");
    }
  }
}
