/*
 * Opens the PDF at the path given to the constructor through BaseCommand.StartPdfReader, logging
 * entry and exit and recording a call count. It sets no Visibility, so the base class default
 * stays.
 */
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class StartPdfReaderCommand: BaseCommand
  {
    private string _filePath = "";
    public StartPdfReaderCommand(string commandDescription, string filePath)
    {
      _filePath = filePath;
      CommandDesecription = commandDescription;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{44B87EDA-B0CA-4FC3-9F45-54F122115856}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> StartPdfReaderCommand");
      LogFunctionCount.Add("{BBA6552F-E236-405C-A950-A9B92B663264}");
      BaseCommand.StartPdfReader(_filePath);
      Log.Msg("{279651A4-808B-4BF8-91FD-39F596C8827C}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "StartPdfReaderCommand =>");
    }
  }
}
