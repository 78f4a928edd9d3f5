/*
 * Opens the PDF at the path given to the constructor through the base class's StartPdfReader,
 * between entry and exit log messages and a call-count record. The command starts collapsed.
 */
using System.Windows;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class QualityControlCommand: BaseCommand
  {
    /// <summary>
    /// Set once in the constructor; every run opens this same path.
    /// </summary>
    private string _filePath = ""; 
    public QualityControlCommand(string commandDescription, string filePath)
    {
      _filePath = filePath;
      CommandDesecription = commandDescription;
      Visibility = Visibility.Collapsed;
    }

    public override void Execute(object parameter)
    {
      Log.Msg("{B9797E5E-B9C4-4236-8D2E-0B55B990464B}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> QualityControlCommand");
      LogFunctionCount.Add("{0A79AB42-E693-4FB6-8453-386D66DA10D1}");
      StartPdfReader(_filePath);
      Log.Msg("{90F7996E-0454-4B6C-BD53-304F982D9708}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "QualityControlCommand =>");
    }

  }
}
