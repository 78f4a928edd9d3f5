/*
 * Opens the guide PDF named in the resources. A copy in the customer subfolder of the program path
 * is preferred over the one in the program path itself. The command starts collapsed.
 */
using System.Windows;
using CyveviaSystemTypes;
using System.IO;
using WeltaTix.Classes;
using WeltaTix.Properties;

namespace WeltaTix.Commands
{
  internal class ShowGuideCommand: BaseCommand
  {
    public ShowGuideCommand(string commandDescription)
    {
      CommandDesecription = commandDescription;
      Visibility = Visibility.Collapsed;

    }
    public override void Execute(object parameter)
    {
      Log.Msg("{32778CF8-8996-44AF-B539-22E85E9975A8}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> ShowGuideCommand");
      LogFunctionCount.Add("{A87AF6C8-D771-4EA3-BD30-58C0967B63E8}");

      string filename = Resources.Menu_Filename_Guide;


      // Plain concatenation, so ProgramPath must end with a separator. For example, a ProgramPath
      // of X\ gives X\customer\ plus the file name.
      if (System.IO.File.Exists(TMEPGlobal.GetInstance().ProgramPath + "customer\\" + filename))
        StartPdfReader(TMEPGlobal.GetInstance().ProgramPath + "customer\\" + filename);
      else
      {
        StartPdfReader(TMEPGlobal.GetInstance().ProgramPath + filename);
      }
      Log.Msg("{61371E70-017C-43BA-AD25-33A945FA2930}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "ShowGuideCommand =>");
    }
  }
}
