// ExecuteExternalUnit: starting outside programs for the user: the web browser for a URL, Notepad for a text file.
using System.Diagnostics;

namespace ExecuteExternalUnit
{
    public class TExecuteExternal
    {
        /// <summary>Opens the URL in the user's default browser (the shell's handler for it).</summary>
        public static void StartHtmlBrowser(string Url) { Process.Start(new ProcessStartInfo(Url) { UseShellExecute = true }); }

        public static void OpenWithNotepad(string FileName) { Process.Start("notepad.exe", "\"" + FileName + "\""); }

        /// <summary>Opens the folder (or the file's folder with the file selected) in the Explorer.</summary>
        public static void ExploreFolder(string Path, bool SelectFile, bool NewWindow) { Process.Start("explorer.exe", (NewWindow ? "/n," : "") + (SelectFile ? "/select," : "") + "\"" + Path + "\""); }

        /// <summary>Starts the client register program (the bureau's Klientregister), whose program path the register's
        /// installation keeps under its HKLM key as ExecPath, as its companion programs do; nothing when it is not installed.</summary>
        public static void StartClientProgram()
        {
            using (var Key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("Software\\Renbenor Juridik\\Klientregister"))
                if (Key?.GetValue("ExecPath") is string ExecPath && ExecPath != "") Process.Start(new ProcessStartInfo(ExecPath) { UseShellExecute = true });
        }
    }
}

namespace ExecuteExternalUnit.Units
{
    public sealed class ExecuteExternalUnit { }
}
