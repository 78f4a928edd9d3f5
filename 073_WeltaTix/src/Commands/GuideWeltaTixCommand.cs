/*
 * Opens the guide PDF for the running version. It builds a web address from a fixed base, a
 * version folder and a fixed file name with .pdf appended, then passes it to StartUrlCommand.
 */
using System;
using System.Resources;
using WeltaTix.Classes;
using WeltaTix.Properties;
using System.Windows;
using LogNetUnit;

namespace WeltaTix.Commands
{
  internal class GuideWeltaTixCommand : BaseCommand
  {
    private string _filePath = "";
    public GuideWeltaTixCommand(string commandDescription, string filePath)
    {
      _filePath = filePath;
      CommandDesecription = commandDescription;
      Visibility = Visibility.Visible;
    }
    public override void Execute(object parameter)
    {
      Log.Msg("{954C7EAD-B692-4894-AE49-87A450DB24F4}", TLogLevel.llFull, TLogType.ltInfo, "=> GuideWeltaTixCommand");
      LogFunctionCount.Add("{7FD24912-7512-45A0-A779-04706C7B4502}");
      string urlpathName = "http://delivery.example/programleverans/"+"Revision";      
      string filename2 = "Handledning Revision";
      
      string shortname = ""+App.auditApp.Version.Internal.MinorVersion;
      string shortname2 = ""+App.auditApp.Version.Internal.MajorVersion;
      // The folder is major then minor with no separator, so version 12.3 gives the folder 123.
      // The general-terms command uses the same scheme for its file name.
      string newName = urlpathName + "/" + shortname2 + shortname + "/" + filename2 + ".pdf";
      StartUrlCommand command2 = new StartUrlCommand("");
      command2.Execute(newName);
      Log.Msg("{39682539-D9F7-4081-AAE7-4FB7BCCC3ADA}", TLogLevel.llFull, TLogType.ltInfo, "GuideWeltaTixCommand =>");


    }
  }
}
