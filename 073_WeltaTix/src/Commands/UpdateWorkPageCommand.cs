/*
 * Command that refreshes the work pages over the internet through TBasicFunction.UpdateWorkPages,
 * wrapped in entry and exit log messages and a function-count entry. It starts with its Visibility
 * collapsed.
 */
using System.Windows;
using CYVEVIAMessagesUnit;
using NavigationViewInterface;
using MvModelUnit;
using BasicFunctionsUnit;
using InternetSettingsFrameUnit;
using WeltaTix.Classes;
using LogNetUnit;

namespace WeltaTix.Commands {
    // Command for å oppdatere arbeidsunderlaget via internett
    class UpdateWorkPageCommand : BaseCommand
    {
        public UpdateWorkPageCommand(string commandDescription) {
            CommandDesecription = commandDescription;
            Visibility = Visibility.Collapsed;
        }

        public override void Execute(object parameter) {
            Log.Msg("{F99C5E67-F3A9-4A7B-B85E-9936E449DDC3}", TLogLevel.llFull, TLogType.ltInfo, "=> UpdateWorkPageCommand");
            LogFunctionCount.Add("{3FBB235D-802C-414B-BC98-68CA4DA28C3D}");
            // Unlike StartUrlCommand, this command makes no connection check before calling the
            // update.
            TBasicFunction.UpdateWorkPages(false, true);
            Log.Msg("{3CCC9967-6811-485D-B728-60947F20C950}", TLogLevel.llFull, TLogType.ltInfo, "UpdateWorkPageCommand =>");
        }
    }
}
