/*
 * Decides whether an internet action may go ahead by reading the configured connection type. It
 * returns true when internet use is allowed, and asks the user when the setting says to ask every
 * time. When the setting says there is no internet, it shows a warning and returns false.
 */
using InternetSettingsFrameUnit;
using ReCustomerinfoUnit;
using CYVEVIAMessagesUnit;
using CyveviaSystemTypes;

namespace WeltaTix.Classes {
    public class WebUtility {
        public static bool CheckConnectionStatus() {
            bool result = false;

            // Sjekk at internetconnection er OK
            TInternetConnectionType connectionType = TInternetSettingsFrame.GetConnectionType();
            // Any connection type without a case here falls through and returns false without
            // showing a message.
            switch (connectionType) {
                case TInternetConnectionType.ictNoInternet:
                    TMEPMessages.ErrMsg(TErrMsgKind.WarnKind, 110740,
                        "Enligt dina inställningar har du ingen Internet-anslutning. " +
                        "Ändra typ av anslutning i inställningsdialogen för att kunna utföra denna åtgärd.");
                    break;

                case TInternetConnectionType.ictAskEveryTime:
                    return TMEPMessages.AskMsg(100008, "Detta val kräver internetanslutning. Vill du tillåta internetanslutning?\r\n\r\nDu har valt inställningen \"Fråga alltid innan internet används\". Detta kan ändras under menyn Verktyg, Inställningar och fliken Internet.\"") == TAskMsgResult.resYes;

                case TInternetConnectionType.ictHasInternet:
                    result = true;
                    break;
            }
            return result;
        }
    }
}
