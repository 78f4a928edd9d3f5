using Microsoft.Win32;
using LogNetUnit;
using WeltaTix.Classes;

namespace WeltaTix.Commands
{
    /// <summary>
    /// Start page "Open": reads an audit file (.wka) chosen in the open-file dialog, as the
    /// catalogue does with the file it lists.
    /// </summary>
    internal class OpenCommand : BaseCommand
    {
        public OpenCommand(string commandDescription)
        {
            CommandDesecription = commandDescription;
        }

        public override void Execute(object parameter)
        {
            Log.Msg("{7D3A9C52-4E1B-4F86-9A07-B5E2D816C3F4}", TLogLevel.llNormal, TLogType.ltInfo, "=> OpenCommand");
            string fileName = parameter as string;
            if (string.IsNullOrEmpty(fileName))
            {
                var dialog = new OpenFileDialog { Filter = "WeltaTix (*.wka)|*.wka|*.*|*.*", CheckFileExists = true };
                if (dialog.ShowDialog() == true)
                    fileName = dialog.FileName;
            }
            if (!string.IsNullOrEmpty(fileName) && App.auditApp.ReadAll(fileName) != null)
                App.auditApp.MainForm.ShowStartPage = false;
            Log.Msg("{E1C64B07-2A9F-4D38-8E5B-0F7A3D92B6C1}", TLogLevel.llNormal, TLogType.ltInfo, "OpenCommand =>");
        }
    }
}
