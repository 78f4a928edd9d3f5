/*
 * Opens the news page in the browser for customers not running a demo, after the usual connection
 * check. The file also supplies EncryptCustomerId, which TCustomerSupport.GetURL uses to put the
 * customer ID into its support address. The encoding keeps the ID's length, maps each character to
 * another by fixed arithmetic on its offset from '0', and puts 40 random lower-case letters in
 * front. Message texts are loaded by key from the NewsletterSubscriptionUnit constants.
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
using Borland.Vcl.Units;

namespace NewsletterSubscriptionUnit.Units
{
    public sealed class NewsletterSubscriptionUnit
    {
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const string cNotConnected = "NewsletterSubscriptionUnit:cNotConnected";
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const string cMakeSubscription = "NewsletterSubscriptionUnit:cMakeSubscription";
        [Borland.Delphi.TResourceKeyStringAttribute()]
        public const string cInfoText = "NewsletterSubscriptionUnit:cInfoText";
    }
}

namespace NewsletterSubscriptionUnit
{
    [Borland.Delphi.TUnitNameAttribute("NewsletterSubscriptionUnit")]
    public class TNewsletterSubscription
    {
        internal static string GetURL()
        {
        return "https://www.publisher.example/nyheter#nyhet";
        }
        
        /// <summary>
        /// IDs shorter than four characters, and null, are not transformed but still get the random
        /// prefix, so null yields just the 40 letters.
        /// </summary>
        public static string EncryptCustomerId(string CustomerId)
    	{
		    string Result;
		    int I;
		    int m;

		    if (CustomerId == null || CustomerId.Length < 4)
            {
			    Result = CustomerId;
            }
		    else
            {
			    Result = "";
			    // The indices are 1-based and read at [I-1]. All characters except the last four
			    // become 107 minus the digit, the fourth from last becomes 102 plus it, and the
			    // last three become 112 minus it. For "123456" this gives 106, 105, then 105, then
			    // 108, 107, 106.
			    for (I = 1, m = CustomerId.Length - 4; I <= m; I++)
                {
				    Result += (char)(107 - (CustomerId[I-1] - '0'));
                }
			    I                     = CustomerId.Length - 3;
			    Result             += (char)(102 + (CustomerId[I-1] - '0'));
			    for (I = CustomerId.Length - 2, m = CustomerId.Length; I <= m; I++)
                {
				    Result += (char)(112 - (CustomerId[I-1] - '0'));
                }
		    }

		    // Add non-relevant part of CustomerId (just to vary a little)
		    Borland.Delphi.Units.System.Randomize();
		    // Randomize reseeds first, so each call gets a different prefix. Each letter is put in
		    // front, which leaves the encoded ID as the last characters.
		    for (I = 0; I <= 39; I++)
            {
			    Result = (char)(97 + Borland.Vcl.Units.Math.RandomRange(0, 26)) + Result;
            }
            return Result;
        }

        /// <summary>
        /// Does nothing while a demo is active. Otherwise it shows an apology when there is no
        /// connection, asks on a modem, and opens the news page directly on a LAN.
        /// </summary>
        public static void Execute()
        {
            bool AskMsg =false;

            if (TMEPGlobal.GetInstance().CustomerInfo.DemoActive == false)
            {
                switch (InternetSettingsFrameUnit.TInternetSettingsFrame.GetConnectionType())
                {
                    case TInternetConnectionType.ictNone:
                        TMEPMessages.ErrMsg(TErrMsgKind.emApology, 10740, Borland.Delphi.Units.System.LoadResString(
                            typeof(NewsletterSubscriptionUnit.Units.NewsletterSubscriptionUnit), 
                            NewsletterSubscriptionUnit.Units.NewsletterSubscriptionUnit.cNotConnected), "","");
                        break;
                    case TInternetConnectionType.ictModem:
                        AskMsg = TMEPMessages.AskMsg(10747, 
                        Borland.Delphi.Units.System.LoadResString(typeof(NewsletterSubscriptionUnit.Units.NewsletterSubscriptionUnit), 
                            NewsletterSubscriptionUnit.Units.NewsletterSubscriptionUnit.cMakeSubscription) + 
                        "\r\n\r\n" + Borland.Delphi.Units.System.LoadResString(typeof(NewsletterSubscriptionUnit.Units.NewsletterSubscriptionUnit), 
                            NewsletterSubscriptionUnit.Units.NewsletterSubscriptionUnit.cInfoText), TAskMsgBtn.amoYesNo) == TAskMsgResult.mrYes;
                        break;
                    case TInternetConnectionType.ictLAN:
                        AskMsg = true;
                        break;
                }
                if (AskMsg)
                {
                    ExecuteExternalUnit.TExecuteExternal.StartHtmlBrowser(GetURL());
                }
            }
        }

    }
}
