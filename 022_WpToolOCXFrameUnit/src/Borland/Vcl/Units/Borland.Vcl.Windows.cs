/*
 * Declares static extern wrappers for three user32 functions, so managed code can read the focused
 * window, send a window message, and move a window under a new parent.
 */
using System;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        [DllImport("user32.dll", EntryPoint = "GetFocus", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr GetFocus();

        /// <summary>
        /// Blocks until the target window has handled the message, and returns a value whose
        /// meaning depends on the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr SendMessage([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam);

        /// <summary>
        /// Returns the previous parent handle, or zero on failure, in which case
        /// Marshal.GetLastWin32Error gives the cause.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetParent", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr SetParent([THandle] IntPtr hWndChild, [THandle] IntPtr hWndNewParent);
    }

}
