/*
 * Declares two shell32.dll entry points for managed callers and sets up the ShellAPI unit.
 * Touching the class runs its class constructor, which forces Borland.Delphi.Units.System, Windows
 * and Types to initialise before the empty _ShellAPI_initialization hook runs.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using System.Text;

namespace Borland.Vcl.Units
{
    internal sealed class ShellAPI
    {
        /// <summary>
        /// The native call writes the found path into Result, so the caller must supply a
        /// StringBuilder with room for it. SetLastError lets Marshal.GetLastWin32Error read the
        /// failure code afterwards.
        /// </summary>
        [DllImport("shell32.dll", CharSet=CharSet.Auto, SetLastError=true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr FindExecutable(string FileName, string Directory, StringBuilder Result);

        [DllImport("shell32.dll", CharSet = CharSet.Auto, SetLastError = true)][SuppressUnmanagedCodeSecurity][return: THandle]
        internal static extern IntPtr ShellExecute([THandle] IntPtr hWnd, string Operation, string FileName, string Parameters, IntPtr Directory, int ShowCmd);

        static ShellAPI()
        {
            RuntimeHelpers.RunClassConstructor(typeof(ShellAPI).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            ShellAPI._ShellAPI_initialization();
        }

        internal static void _ShellAPI_initialization()
        {
        }
    }
}
