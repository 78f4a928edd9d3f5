/*
 * Declares kernel32 P/Invoke bindings for closing handles, copying and opening files, reading and
 * setting file attributes and writing debug output, each set to record the Win32 last error, plus
 * a static constructor that starts the units it depends on before the empty Initialization hook.
 */
namespace Borland.Vcl.Units
{
    using Borland.Delphi;
    using System;
    using System.Runtime.InteropServices;
    using System.Security;

    internal sealed class Windows
    {
        /// <summary>
        /// Takes no strings, so the Ansi character set has no effect on marshalling; a nonzero
        /// result means the handle was closed.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CloseHandle", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool CloseHandle([THandle] IntPtr hObject);
        /// <summary>
        /// With bFailIfExists nonzero, the copy fails instead of overwriting an existing
        /// lpNewFileName.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CopyFile", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool CopyFile(string lpExistingFileName, string lpNewFileName, LongBool bFailIfExists);
        /// <summary>
        /// On failure Win32 returns INVALID_HANDLE_VALUE (-1), not zero, so callers must test for
        /// that value and read the cause through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "CreateFile", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, [THandle] IntPtr hTemplateFile);
        /// <summary>
        /// Returns 0xFFFFFFFF (INVALID_FILE_ATTRIBUTES) when the path cannot be queried, which
        /// would otherwise look like every attribute bit set.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint = "GetFileAttributes", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern uint GetFileAttributes(string lpFileName);
        [DllImport("kernel32.dll", EntryPoint = "OutputDebugString", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern void OutputDebugString(string lpOutputString);
        [DllImport("kernel32.dll", EntryPoint = "SetFileAttributes", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool SetFileAttributes(string lpFileName, uint dwFileAttributes);

        static Windows()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            Initialization();
        }

        internal static void Initialization()
        {
        }
    }
}
