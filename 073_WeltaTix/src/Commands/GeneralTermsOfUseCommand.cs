/*
 * Opens the general terms document for the running version. It reads a file name from the
 * resources for the current UI culture, puts the version digits into it and hands the result to
 * StartUrlCommand. The command starts collapsed.
 */
using System;
using System.Globalization;
using System.Resources;
using WeltaTix.Classes;
using WeltaTix.Properties;
using System.Windows;
using LogNetUnit;

namespace WeltaTix.Commands
{
    public class GeneralTermsOfUseCommand: BaseCommand
  {
      /// <summary>
      /// Placeholder in the resource file name that the version digits replace.
      /// </summary>
      private const string prgogamleveransX = "XXXX";
      private string _filePath = "";
      public GeneralTermsOfUseCommand(string commandDescription, string filePath)
      {
          _filePath = filePath;
          CommandDesecription = commandDescription;
          Visibility = Visibility.Collapsed;
      }
        
      public override void Execute(object parameter)
      {
          Log.Msg("{F99A7EBA-8C49-4173-B303-6963C85687FF}", TLogLevel.llFull, TLogType.ltInfo, "=> GeneralTermsOfUseCommand");
          LogFunctionCount.Add("{6B95CB88-0A93-4050-9041-9D0062282ECF}");
          // Creates the set if needed and falls back to parent cultures, so a culture without its
          // own entry still gets a name.
          ResourceSet resourceSet = Resources.ResourceManager.GetResourceSet(CultureInfo.CurrentUICulture, true, true);
          string _generalTermsFilename = resourceSet.GetString("Menu_Filename_GeneralTerms");

          string Internalshortname = App.auditApp.Version.Internal.MajorVersion.ToString();
          string Internal2shortname = App.auditApp.Version.Internal.MinorVersion.ToString();
          // Major then minor, joined with no separator. For example, version 12.3 turns XXXX into
          // 123.
          string newName = _generalTermsFilename.Replace(prgogamleveransX, Internalshortname + Internal2shortname);

          StartUrlCommand command = new StartUrlCommand("");
          command.Execute(newName);
          Log.Msg("{8E3A48E6-40E4-40AB-ABF1-6EFDFAA9B871}", TLogLevel.llFull, TLogType.ltInfo, "GeneralTermsOfUseCommand =>");
          
      }

  }
}
