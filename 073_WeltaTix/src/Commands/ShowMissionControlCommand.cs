/*
 * Opens a PDF whose path is the program path joined to a file name from the resources, using the
 * base class's StartPdfReader. The command is hidden by default and has no CanExecute override.
 */
using System.Windows;
using CYVEVIAMessagesUnit;
using Cyvevia.MGsystemtypes;
using CyveviaSystemTypes;
using WeltaTix.Classes;
using WeltaTix.Properties;
using LogNetUnit;

namespace WeltaTix.Commands
{
    internal class ShowMissionControlCommand : BaseCommand
    {
        public ShowMissionControlCommand(string commandDescription)
        {
            this.CommandDesecription = commandDescription;
            this.Visibility = Visibility.Collapsed;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{C6E82528-AA69-4C4B-BA13-BF8DAACD366C}", TLogLevel.llFull, TLogType.ltInfo, "=> ShowMissionControlCommand");
            LogFunctionCount.Add("{FF86616B-083F-4330-8EA9-D313E111B6B7}");
            // The parts are joined by plain concatenation, so the program path must already end in
            // a separator or the resource name must start with one.
            StartPdfReader(TMEPGlobal.GetInstance().ProgramPath + Resources.Menu_Filename_MissionControl);
            Log.Msg("{8FE8EC76-BB12-42CC-B4E8-4075E7BCB452}", TLogLevel.llFull, TLogType.ltInfo, "ShowMissionControlCommand =>");
        }
    }
}
