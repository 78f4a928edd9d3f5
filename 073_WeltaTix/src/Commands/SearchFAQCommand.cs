/*
 * Searches the online FAQ for the text passed as the parameter by starting a search address with
 * Process.Start. Empty or missing text, or no connection, does nothing. Errors from starting the
 * address are shown as error messages.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Web;
using System.Windows;
using AuditBasicUnit;
using CYVEVIAMessagesUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
  internal class SearchFAQCommand: BaseCommand
  {   
    public SearchFAQCommand(string commandDescription)
    {	    
      CommandDesecription = commandDescription;
      this.Visibility = Visibility.Visible;
    }

    public override void Execute(object parameter)
    {
      Log.Msg("{BD4057DA-9187-4B7A-A0E8-294055600614}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "=> SearchFAQCommand");
      LogFunctionCount.Add("{468E866B-DC03-4C77-B193-1F02142FA1E3}");
      // A direct cast, so a non-string parameter throws InvalidCastException, while null passes
      // and is caught by the empty check.
      string searchkey = (string)parameter;
      if (!string.IsNullOrEmpty(searchkey))
      {
        if (WebUtility.CheckConnectionStatus() == true)
        {
          // The query is prefixed with "Revision AND", has the user's logical operators converted
          // by TStrUtils after trimming, and is URL-encoded as a whole. Count is fixed at 10.
          string oulr = "http://support.example/Support/faq.nsf/SearchResult?ReadForm&query=" +
                        HttpUtility.UrlEncode("Revision AND " + TStrUtils.TransformOurLogicalOperatorsToSql(searchkey.Trim())) + "&count=10&st=0&fr=0";
          try
          {
            Process.Start(oulr);
          }
          catch (Win32Exception f)
          {
            // Only this one error code shows message 9961; other Win32Exception codes end here
            // without a message.
            if (f.ErrorCode == -2147467259)
              TMEPMessages.ErrMsg(TErrMsgKind.mkOk, 9961, f.Message);
          }
          catch (Exception ex)
          {
            TMEPMessages.ErrMsg(TErrMsgKind.mkOk, 9962, ex.Message);
          }
        }
      }
      Log.Msg("{D3ABD581-145C-47D1-9052-94EC704058B0}", LogNetUnit.TLogLevel.llFull, LogNetUnit.TLogType.ltInfo, "SearchFAQCommand =>");
    }
  }
}
