/*
 * Command that opens the user manual address stored in the Www_UserManual resource through the
 * inherited ShowVersionUrl, between entry and exit log messages and a function-count entry. It
 * starts with its Visibility collapsed, and it sets its description from the constructor argument.
 */
using System.Windows;
using MvUtilsUnit;
using MvModelUnit;
using WeltaTix.Properties;
using BasicFunctionsUnit;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands {
    class UserManualCommand : BaseCommand {
        private string _filePath = "";

        public UserManualCommand(string commandDescription, string filePath) {
            _filePath = filePath;
            CommandDesecription = commandDescription;
            Visibility = Visibility.Collapsed;
        }

        public override void Execute(object parameter) {
            Log.Msg("{768978D8-9E99-496D-BA43-4CE8C466DA8F}", TLogLevel.llFull, TLogType.ltInfo, "=> UserManualCommand");
            LogFunctionCount.Add("{E52F10CE-8DF4-4552-9760-A3DABFFEB979}");
            string url = Resources.Www_UserManual;
            ShowVersionUrl(url);
            Log.Msg("{5E366DC3-BB59-4A3F-8D6F-6357F7BEE0A1}", TLogLevel.llFull, TLogType.ltInfo, "UserManualCommand =>");
        }
    }
}
