/*
 * Opens a program's support web page in the browser and builds the address for it. Execute first
 * checks the configured internet connection: with none it shows an apology, on a modem it asks the
 * user first, and on a LAN it goes straight on. GetURL then chooses between a generic support page
 * for the program and a personalised one that carries the site id, the encrypted customer ID, the
 * product name and the version. The personalised page is used only when no demo is active and
 * VerifyProgramNameInclusiveVariantAndVersionNo accepts the name and version.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using CustomerInfoUnit.Units;
using ExecuteExternalUnit.Units;
using InternetSettingsFrameUnit;
using InternetSettingsFrameUnit.Units;
using CYVEVIAMessagesUnit;
using CYVEVIAMessagesUnit.Units;
using CyveviaSystemTypes;
using CyveviaSystemTypes.Units;
using CyveviaSystemUtils.Units;
using Borland.Vcl.Units;

namespace CustomerSupportUnit
{
    [Borland.Delphi.TUnitNameAttribute("CustomerSupportUnit")]
    public class TCustomerSupport
    {
        /// <summary>
        /// Every switch below handles each of these values by name. An id outside the enum falls to
        /// the defaults: "?", an empty site id, or the bare support address in GetURL.
        /// </summary>
        public enum TProgramId : byte
        {
            pidRenbenorAnlaggningsregister,
            pidRenbenorBokslut,
            pidRenbenorDokument,
            pidRenbenorKoncern,
            pidRenbenorRevision,
            pidRenbenorSkatt,
            pidRenbenorTransaktionsanalys
        };

        /// <summary>
        /// The display name returned here has three uses: it is the required prefix when a name is
        /// verified, the fallback product name in GetURL, and the base of the genitive form.
        /// </summary>
        internal static string GetDefaultProgramName(TProgramId AProgramId)
        {
            string Result;
            switch (AProgramId)
            {
                case TProgramId.pidRenbenorAnlaggningsregister:
                    Result = "Anläggningsregister";
                    break;
                case TProgramId.pidRenbenorBokslut:
                    Result = "Bokslut";
                    break;
                case TProgramId.pidRenbenorDokument:
                    Result = "Dokument";
                    break;
                case TProgramId.pidRenbenorKoncern:
                    Result = "Koncern";
                    break;
                case TProgramId.pidRenbenorRevision:
                    Result = "Revision";
                    break;
                case TProgramId.pidRenbenorSkatt:
                    Result = "Skatt";
                    break;
                case TProgramId.pidRenbenorTransaktionsanalys:
                    Result = "Transaktionsanalys";
                    break;
                default:
                    Result = "?";
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Appends "s" unless the name already ends in "s", so "Bokslut" becomes "Boksluts" while
        /// "Transaktionsanalys" is left as it is. GetDefaultProgramName never returns an empty
        /// string, so the Substring index is never negative.
        /// </summary>
        internal static string GetDefaultProgramNameInGenitive(TProgramId AProgramId)
        {
            string programName = GetDefaultProgramName(AProgramId);
            if (programName.Substring(programName.Length - 1, 1) != "s")
                programName = programName + "s";
            return programName;
        }

        /// <summary>
        /// The id returned here is sent as the support parameter of the personalised URL.
        /// </summary>
        internal static string GetSupportSiteId(TProgramId AProgramId)
        {
            string Result;

            switch (AProgramId)
            {
                case TProgramId.pidRenbenorAnlaggningsregister:
                    Result = "renbenor-anlaggningsregister";
                    break;

                case TProgramId.pidRenbenorBokslut:
                    Result = "renbenor-bokslut";
                    break;

                case TProgramId.pidRenbenorDokument:
                    Result = "renbenor-dokument";
                    break;

                case TProgramId.pidRenbenorKoncern:
                    Result = "renbenor-koncern";
                    break;

                case TProgramId.pidRenbenorRevision:
                    Result = "renbenor-revision";
                    break;

                case TProgramId.pidRenbenorSkatt:
                    Result = "renbenor-skatt";
                    break;

                case TProgramId.pidRenbenorTransaktionsanalys:
                    Result = "renbenor-transaktionsanalys";
                    break;

                default:
                    Result = SysUtils.EmptyStr;
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Decides whether the caller's name and version may be sent in the personalised URL. A
        /// blank name is accepted. Otherwise the trimmed name must equal the default name or begin
        /// with it followed by a space, compared ordinally and case-sensitively. Adding a space to
        /// both sides does this: "Bokslut Plus" and "Bokslut" pass, but "Bokslutx" fails.
        /// </summary>
        internal static bool VerifyProgramNameInclusiveVariantAndVersionNo(TProgramId AProgramId, string AProgramNameInclusiveVariant, 
            string AVisualVersionNo)
        {
        bool Result;
        string trimmedProgramNameInclusiveVariant;
        string defaultProgramName;
        string trimmedVisualVersionNo;

            trimmedProgramNameInclusiveVariant = SysUtils.Trim(AProgramNameInclusiveVariant);
            if (trimmedProgramNameInclusiveVariant == SysUtils.EmptyStr)
                Result = true;
            else
            {
                defaultProgramName = GetDefaultProgramName(AProgramId);
                Result = (trimmedProgramNameInclusiveVariant + " ").StartsWith(defaultProgramName + " ", 
                    StringComparison.Ordinal);
            }

            if (Result == true)
            {
                trimmedVisualVersionNo = SysUtils.Trim(AVisualVersionNo);
                // The version is checked only when the name passed. It must contain a dot and
                // neither start nor end with one, so "1.2" passes while "12", ".5", "3." and an
                // empty version fail.
                if (!StrUtils.ContainsText(trimmedVisualVersionNo, ".") || StrUtils.StartsText(".", trimmedVisualVersionNo) || 
                        StrUtils.EndsText(".", trimmedVisualVersionNo))
                    Result = false;
            }

            return Result;
        }

        /// <summary>
        /// The browser opens only on a LAN, or on a modem when the user answers Yes. Any other
        /// connection type leaves AskMsg false, so nothing happens.
        /// </summary>
        public static void Execute(TProgramId AProgramId, string AVisualVersionNo, string AProgramNameInclusiveVariant = "")
        {
        bool AskMsg = false;
        TInternetConnectionType InternetConnectionType;

            InternetConnectionType = InternetSettingsFrameUnit.TInternetSettingsFrame.GetConnectionType();
            switch (InternetConnectionType)
            {
                case TInternetConnectionType.ictNone:
                    TMEPMessages.ErrMsg(TErrMsgKind.emApology, 10740, "Enligt dina inställningar har du ingen internetanslutning. Ändra typ av " +
                        "anslutning i inställningsdialogen för att kunna utföra denna åtgärd.", "", "");
                    break;
                case TInternetConnectionType.ictModem:
                    AskMsg = TMEPMessages.AskMsg(10752, 
                        SysUtils.Format("Vill du öppna %s supportsida på vår webbplats?", new object[] { GetDefaultProgramNameInGenitive(AProgramId) }) +
                        "\r\n\r\n" + "Detta kräver en internetanslutning. Är du inte uppkopplad och modem finns anslutet, så kommer du att " +
                        "bli uppkopplad. Glöm inte att koppla ner igen efteråt.", TAskMsgBtn.amoYesNo) == TAskMsgResult.mrYes;
                    break;
                case TInternetConnectionType.ictLAN:
                    AskMsg = true;
                    break;
            }

            if (AskMsg)
            {
                // The URL is built only here, so the customer ID is encrypted only when a browser
                // is about to be opened.
                ExecuteExternalUnit.TExecuteExternal.StartHtmlBrowser(GetURL(AProgramId, AProgramNameInclusiveVariant, AVisualVersionNo));
            }
        }

        public static string GetURL(TProgramId AProgramId, string AProgramNameInclusiveVariant, string AVisualVersionNo)
        {
        string Result;

            // The demo check comes first, so a demo never sends customer data, whatever the name
            // and version are.
            if (TMEPGlobal.GetInstance().CustomerInfo.DemoActive || 
                    !VerifyProgramNameInclusiveVariantAndVersionNo(AProgramId, AProgramNameInclusiveVariant, AVisualVersionNo))
            {
                Result = "https://www.publisher.example/support/";
                // There is no default case, so an id outside the enum leaves just the base support
                // address.
                switch (AProgramId)
                {
                    case TProgramId.pidRenbenorAnlaggningsregister:
                        Result += "anlaggningsregister";
                        break;

                    case TProgramId.pidRenbenorBokslut:
                        Result += "bokslut";
                        break;

                    case TProgramId.pidRenbenorDokument:
                        Result += "dokument";
                        break;

                    case TProgramId.pidRenbenorKoncern:
                        Result += "koncern";
                        break;

                    case TProgramId.pidRenbenorRevision:
                        Result += "revision";
                        break;

                    case TProgramId.pidRenbenorSkatt:
                        Result += "skatt";
                        break;

                    case TProgramId.pidRenbenorTransaktionsanalys:
                        Result += "transaktionsanalys";
                        break;
                }
            }
            else
            {
            string programNameInclusiveVariant;

                // A blank variant name falls back to the default program name, in line with
                // verification accepting a blank name.
                programNameInclusiveVariant = SysUtils.Trim(AProgramNameInclusiveVariant);
                if (SysUtils.Trim(programNameInclusiveVariant) == SysUtils.EmptyStr)
                    programNameInclusiveVariant = GetDefaultProgramName(AProgramId);
                // EncryptCustomerId puts new random letters in front on each call, so cid differs
                // between calls. The name and version are URL-encoded because they may contain
                // spaces.
                Result = "https://www.publisher.example/supportaddfromsoftware/support=" + 
                    GetSupportSiteId(AProgramId) + "&cid=" + NewsletterSubscriptionUnit.TNewsletterSubscription.EncryptCustomerId(
                        TMEPGlobal.GetInstance().CustomerInfo.ID) + "&productname=" + 
                        CyveviaSystemUtils.TStringUtils.UrlEncode(programNameInclusiveVariant) + 
                        "&productversion=" + CyveviaSystemUtils.TStringUtils.UrlEncode(SysUtils.Trim(AVisualVersionNo));
            }

	        return Result;
        }
    }
}
