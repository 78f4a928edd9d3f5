/*
 * Opens the help system at the "Contact_page" topic. The constructor sets Visibility to Visible
 * explicitly after the base constructor has run.
 */
namespace WeltaTix.Commands {
  using System.Windows;
  using LogNetUnit;
  using HelpSystemUnit;
  using WeltaTix.Classes;
  using ELDETEC.Analytics;

  internal class ContactUsCommand : BaseCommand {
    public ContactUsCommand(string commandDescription) : base() {
      base.CommandDesecription = commandDescription;
      base.Visibility = Visibility.Visible;
    }

    public override void Execute(object parameter) {
      Log.Msg("{DEDA4749-2A9F-4D64-B14F-3562EED38BBB}", TLogLevel.llNormal, TLogType.ltInfo, "=> ContactUsCommand");
      LogFunctionCount.Add("{CFDDCEFD-4C73-40A3-87DD-5F955FEEEAFC}");

      THelpSystem.ShowHelp("Contact_page");

      Log.Msg("{6E6F17D8-A541-41D8-AADD-F95CFBF45AE8}", TLogLevel.llNormal, TLogType.ltInfo, "ContactUsCommand =>");
    }
  }
}
