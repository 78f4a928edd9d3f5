/*
 * Opens the PDF at the path given to the constructor with StartPdfReader, between entry and exit
 * log messages and a call-count record.
 */
using System.Windows;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class ShowIntStandardsCommand : BaseCommand
  {
    /// <summary>
    /// readonly, so the path is fixed for the command's lifetime.
    /// </summary>
    private readonly string _filePath = "";
    public ShowIntStandardsCommand(string commandDescription, string filePath)
    {
      _filePath = filePath;
      CommandDesecription = commandDescription;
      Visibility = Visibility.Visible;
      // The later assignment wins, so the command starts collapsed.
      Visibility = Visibility.Collapsed;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{857D09B3-F94A-4FA3-B0DB-76DE4C1FA50A}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> ShowIntStandardsCommand");
      LogFunctionCount.Add("{04CD9F18-7813-4E81-BD1C-3334D86C7B4E}");
      StartPdfReader(_filePath);
      Log.Msg("{94249735-7E23-4EAC-86DF-8DD4CF703B6E}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "ShowIntStandardsCommand =>");
    }
  }
}
