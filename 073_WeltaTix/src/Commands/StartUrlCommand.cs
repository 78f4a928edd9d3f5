/*
 * Opens the URL passed as the command parameter with the shell's default handler, but only after
 * WebUtility's connection check allows internet use. Failures to start are shown as info messages
 * instead of being thrown.
 */
using System;
using System.Windows;
using CYVEVIAMessagesUnit;
using NavigationViewInterface;
using MvModelUnit;
using BasicFunctionsUnit;
using InternetSettingsFrameUnit;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands {
    /// <summary>
    /// Denne klassen åpner url 
    /// </summary>
    class StartUrlCommand : BaseCommand
    {
        public StartUrlCommand(string commandDescription) {
            CommandDesecription = commandDescription;
		}

        public override void Execute(object parameter) {
            Log.Msg("{AD7C4E01-F04B-4D1C-950F-0E8E44418F69}", TLogLevel.llFull, TLogType.ltInfo, "=> StartUrlCommand");
            LogFunctionCount.Add("{086A1675-B0C7-4FA7-BD1B-0899235A0D56}");

            // The parameter must be a string or null, because it is cast rather than converted;
            // null or empty skips the launch and goes straight to the exit log.
            string sUrl = (string)parameter;
            if (!String.IsNullOrEmpty(sUrl)) {
                if (WebUtility.CheckConnectionStatus()) {
                    try {
                        System.Diagnostics.Process.Start(sUrl);
                    } catch (System.ComponentModel.Win32Exception ex) {
                        // Only Win32 failures with this error code get a message; any other
                        // Win32Exception is caught and ignored.
                        if (ex.ErrorCode == -2147467259)
                            TMEPMessages.ErrMsg(TErrMsgKind.InfoKind, 9961, ex.Message);
                    } catch (Exception ex) {
                       TMEPMessages.ErrMsg(TErrMsgKind.InfoKind, 9962, ex.Message);
                    }
                }
            }
            Log.Msg("{A1BCBE22-8459-4D98-AD45-9FE25488668C}", TLogLevel.llFull, TLogType.ltInfo, "StartUrlCommand =>");
        }

    }
}
