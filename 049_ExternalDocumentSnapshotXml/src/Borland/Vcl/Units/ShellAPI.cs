/*
 * Exposes two shell32 entry points to managed code, and on first use of the class makes sure the
 * System, Windows and Types units are initialized before calling the empty Initialization hook.
 */
namespace Borland.Vcl.Units
{
    using Borland.Delphi;
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    internal sealed class ShellAPI
    {
        /// <summary>
        /// Under the Win32 contract, cbFileInfo must give the byte size of the _SHFILEINFO buffer,
        /// and uFlags decides what the returned value means.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "SHGetFileInfo", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes, out _SHFILEINFO psfi, uint cbFileInfo, uint uFlags);
        /// <summary>
        /// Under Win32, a returned value above 32 means the shell started the operation; Parameters
        /// is a raw pointer, so IntPtr.Zero passes no arguments.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr ShellExecute([THandle] IntPtr hWnd, string Operation, string FileName, IntPtr Parameters, string Directory, int ShowCmd);

        static ShellAPI()
        {
            // Requesting this type's own class constructor from inside it returns at once, because
            // the runtime sees that its initialization is already in progress on this thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ShellAPI).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            Initialization();
        }

        internal static void Initialization()
        {
        }
    }
}
