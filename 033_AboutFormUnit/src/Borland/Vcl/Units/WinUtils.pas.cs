/*
 * Declares Shell32 entry points, one for finding the program associated with a file and one for
 * reading a file's shell information. A static constructor prepares the System, Windows and Types
 * units first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Security;

namespace Borland.Vcl.Units
{
    internal sealed class ShellAPI
    {
        /// <summary>
        /// CharSet.Auto picks the wide entry point on Unicode Windows. Result must already have
        /// room for the returned executable path, and SetLastError lets Marshal.GetLastWin32Error
        /// report why a call failed.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern System.IntPtr FindExecutable(string FileName, string Directory, System.Text.StringBuilder Result);

        /// <summary>
        /// cbFileInfo should be the marshalled size of _SHFILEINFO, and uFlags chooses which fields
        /// of psfi are filled.
        /// </summary>
        [DllImport("Shell32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern System.IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out _SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        static ShellAPI()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            initialization();
        }

        static void initialization()
        {
        }

        static class ImplementationSection
        {
            private static _SHFILEINFO TSHFileInfo;
            private static _SHFILEINFO SHFILEINFO;
        }
    }
}
