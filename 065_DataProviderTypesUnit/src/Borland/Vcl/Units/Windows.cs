/*
 * Declares the kernel32 global-memory functions and the user32 RegisterClipboardFormat function
 * for the rest of the program, and makes the System and Types unit initializers run before this
 * class is used. The global-memory calls are meant to be used in order: GlobalAlloc gives a
 * handle, GlobalLock turns it into a pointer for reading or writing, GlobalUnlock releases that
 * pointer, and GlobalFree releases the block.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

using Borland.Delphi;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        /// <summary>
        /// With SetLastError set, Marshal.GetLastWin32Error gives the reason after a zero handle is
        /// returned.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalAlloc", SetLastError = true, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr GlobalAlloc(uint uFlags, uint dwBytes);
        /// <summary>
        /// Returns zero on success and returns the same handle on failure.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalFree", SetLastError = true, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr GlobalFree([THandle] IntPtr hMem);
        [DllImport("kernel32.dll", EntryPoint = "GlobalLock", SetLastError = true, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern IntPtr GlobalLock([THandle] IntPtr hMem);
        /// <summary>
        /// A result of zero means failure, and the last error gives the reason.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalSize", SetLastError = true, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern uint GlobalSize([THandle] IntPtr hMem);
        /// <summary>
        /// Stays true while the lock count is above zero; false means either fully unlocked or
        /// failed, and the last error tells the two apart.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GlobalUnlock", SetLastError = true, CharSet = CharSet.Ansi)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern LongBool GlobalUnlock([THandle] IntPtr hMem);
        /// <summary>
        /// Registering a name that is already registered returns the same id; zero means failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "RegisterClipboardFormat", SetLastError = true, CharSet = CharSet.Auto)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern uint RegisterClipboardFormat(string lpszFormat);

        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            Initialize();
        }

        internal static void Initialize()
        {
        }
    }
}
