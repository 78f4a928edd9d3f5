/*
 * Turns a path into the form the Windows shell reports for it and shows help from the browse
 * dialog's custom button. PathGetLongName goes from the path text through the desktop IShellFolder
 * to an item ID list and back to a path with SHGetPathFromIDList, falling back to the input when
 * any step fails. CustomButtonClick hands the shared HelpText to the help system. The static
 * constructor initializes the VCL, shell, string, type and help units before calling the empty
 * Initialization.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CyveviaSystemStrings.Units;
using CyveviaSystemTypes.Units;
using UIHelpMethodsUnit.Units;

namespace ShowPathUnit.Units
{
    /// <summary>Unit to browse for folders.  Designed to replace my TShowPath</summary>
    public sealed class ShowPathUnit
    {
        /// <summary>
        /// Wide-character entry point of shell32: fills strPath with the file system path for the
        /// item ID list at pIDL and returns nonzero on success, so the buffer passed in needs room
        /// for MAX_PATH characters.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetPathFromIDListW", CharSet = CharSet.Unicode)]
        internal static extern int SHGetPathFromIDList(nint pIDL, StringBuilder strPath);
        /// <summary>
        /// Help key used by CustomButtonClick; whatever value it holds at click time is what
        /// THelpSystem.ShowHelp receives.
        /// </summary>
        internal static string HelpText;
        internal static string PathGetLongName([In] string Path)
        {
            // Result starts as the input, so when the first test fails or any of the shell calls
            // fails, Path comes back exactly as given, with no trailing delimiter added.
            string Result = Path;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Path, "") != 0)
            {
                Borland.Vcl.IShellFolder ParentFolder = default;
                // SHGetDesktopFolder gives the root of the shell namespace, which can parse full
                // file system paths such as C:\Temp.
                if (Borland.Vcl.Units.ActiveX.Succeeded(Borland.Vcl.Units.ShlObj.SHGetDesktopFolder(ref ParentFolder)))
                {
                    nint IdList = default;
                    StringBuilder pathW = new StringBuilder(Borland.Vcl.Units.Windows.MAX_PATH);
                    // Converts Path from the ANSI code page into pathW; a source length of -1
                    // makes the conversion run up to and include the terminating null, and the
                    // output is capped at MAX_PATH characters.
                    Borland.Vcl.Units.Windows.MultiByteToWideChar(Borland.Vcl.Units.Windows.CP_ACP, Borland.Vcl.Units.Windows.MB_PRECOMPOSED, Path, -1, pathW, Borland.Vcl.Units.Windows.MAX_PATH);
                    // cc receives how many characters were parsed, and at is passed as zero, which
                    // asks ParseDisplayName for no attributes; neither value is read afterwards.
                    uint cc = default, at = default;
                    if (Borland.Vcl.Units.ActiveX.Succeeded(ParentFolder.ParseDisplayName(System.IntPtr.Zero, System.IntPtr.Zero, pathW.ToString(), out cc, out IdList, ref at)))
                    {
                        int BufPath = 0;
                        StringBuilder sLongName = new StringBuilder(Borland.Vcl.Units.Windows.MAX_PATH);
                        // Only a successful lookup replaces Result, and
                        // IncludeTrailingPathDelimiter then ends it with a backslash, so C:\Temp
                        // would come back as C:\Temp\ when the shell reports it under that name.
                        if (SHGetPathFromIDList(IdList, sLongName) != 0)
                            Result = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(sLongName.ToString());
                    }
                }
            }
            return Result;
        }

        internal static void AddCustomControls([THandle] nint HWindow, TBrowseFolder Instance)
        {
        }

        /// <summary>
        /// Ignores Sender and DialogHandle; the help shown depends only on the static HelpText.
        /// </summary>
        internal static void CustomButtonClick(TBrowseFolder Sender, [THandle] nint DialogHandle)
        {
            HelpSystemUnit.THelpSystem.ShowHelp(HelpText);
        }

        public static void Initialization()
        {
        }

        private static class TypeReferences
        {
            private static TShowPath TShowPath;
        }

        /// <summary>
        /// Initializes ShellAPI, ShlObj, ActiveX and HelpSystemUnit, which PathGetLongName and
        /// CustomButtonClick call into, before the empty Initialization runs.
        /// </summary>
        static ShowPathUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShowPathUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FileCtrl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShlObj).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemStrings.Units.CyveviaSystemStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(UIHelpMethodsUnit.Units.UIHelpMethodsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            Initialization();
        }
    }

}
