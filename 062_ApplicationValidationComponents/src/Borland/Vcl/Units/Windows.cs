/*
 * Declares the user32 DrawText binding, which draws formatted text into a rectangle on a device
 * context. CharSet.Auto picks the ANSI or wide entry point.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.System;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        [DllImport("user32.dll", CallingConvention = CallingConvention.Winapi, SetLastError = true, ExactSpelling = false,
            CharSet = CharSet.Auto, EntryPoint = "DrawText")]
        [System.Security.SuppressUnmanagedCodeSecurity]
        internal static extern Int32 DrawText([Borland.Vcl.THandle] IntPtr hDC, String lpString, Int32 nCount, ref Borland.Vcl.TRect lpRect, UInt32 uFormat);
    }
}
