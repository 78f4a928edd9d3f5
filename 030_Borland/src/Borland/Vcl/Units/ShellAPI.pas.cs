/*
 * Imports shell32's ExtractIcon, which takes an icon out of a file by zero-based index, plus an
 * empty _Initialize hook.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace Borland.Vcl.Units
{
    internal sealed class ShellAPI
    {
        /// <summary>
        /// An nIconIndex of uint.MaxValue (-1) returns the icon count instead of a handle.
        /// </summary>
        [DllImport("shell32.dll", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern System.IntPtr ExtractIcon([THandle]System.IntPtr hInst, string lpszExeFileName, uint nIconIndex);

        internal static void _Initialize() { }
    }
}
