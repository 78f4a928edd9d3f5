/*
 * Opens the remote-support web page in the browser after the same connection check used elsewhere.
 * With no connection it shows an information message, on a modem it asks first, and on a LAN it
 * opens the page at once. The message texts are loaded by key from the constants in the
 * ISLLightUnit class.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using ExecuteExternalUnit.Units;
using InternetSettingsFrameUnit;
using InternetSettingsFrameUnit.Units;
using CYVEVIAMessagesUnit;
using CYVEVIAMessagesUnit.Units;
using Borland.Vcl.Units;

namespace ISLLightUnit.Units
{
    public sealed class ISLLightUnit
    {
        /// <summary>
        /// These keys are passed to LoadResString together with this class's type to fetch the
        /// message texts.
        /// </summary>
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const string cNotConnected = "ISLLightUnit:cNotConnected";
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const string cModem = "ISLLightUnit:cModem";
    }
}

namespace ISLLightUnit
{
    [Borland.Delphi.TUnitNameAttribute("ISLLightUnit")]
    public class TISLLight 
    {
        public static void Run()
        {
            bool askMsg =false;

            // Any connection type other than the three handled here leaves askMsg false, so no
            // page opens.
            switch (InternetSettingsFrameUnit.TInternetSettingsFrame.GetConnectionType())
            {
                case TInternetConnectionType.ictNone:
                    TMEPMessages.ErrMsg(TErrMsgKind.emInformation, 1740, Borland.Delphi.Units.System.LoadResString(
                        typeof(ISLLightUnit.Units.ISLLightUnit), ISLLightUnit.Units.ISLLightUnit.cNotConnected),"","" );
                    break;
                case TInternetConnectionType.ictModem:
                    askMsg =TMEPMessages.AskMsg(10741, Borland.Delphi.Units.System.LoadResString(
                        typeof(ISLLightUnit.Units.ISLLightUnit), ISLLightUnit.Units.ISLLightUnit.cModem),TAskMsgBtn.amoYesNo)== TAskMsgResult.mrYes;
                    break;
                case TInternetConnectionType.ictLAN:
                    askMsg = true;
                    break;
            }

            if (askMsg)
            {
                ExecuteExternalUnit.TExecuteExternal.StartHtmlBrowser(
                    "https://www.publisher.example/support/fjarrsupport");
            }
        }
    }
}
