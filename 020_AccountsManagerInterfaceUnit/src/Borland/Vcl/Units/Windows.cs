/*
 * Declares native Windows entry points from ADVAPI32 and KERNEL32 for reading the registry,
 * copying files, looking up modules and exports, and getting the user locale and OS version. They
 * are internal static externs with SetLastError, so callers can read the Win32 error code after a
 * failure. The static constructor initializes the System and Types units before calling this
 * unit's own initializer. A nested class holds private static fields whose types show which
 * managed types stand for Windows type names.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Principal;
using System.Text;

namespace Borland.Vcl.Units
{
    /// <summary>Delphi unit Windows</summary>
    internal sealed class Windows
    {
        /// <summary>
        /// Returns a Win32 status code, zero on success. The handle passed in should be one opened
        /// by RegOpenKeyEx.
        /// </summary>
        [DllImport("ADVAPI32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int RegCloseKey(nint hKey);

        /// <summary>
        /// On success, phkResult receives an open key handle, which must later be released with
        /// RegCloseKey. samDesired is the access mask requested for that handle.
        /// </summary>
        [DllImport("ADVAPI32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int RegOpenKeyEx(nint hKey, [In] string lpSubKey, [In] uint ulOptions, [In] uint samDesired, [Out] out nint phkResult);

        /// <summary>
        /// lpcbData counts bytes, not characters. On input it holds the buffer capacity, and on
        /// output the size written. lpType is a raw pointer, so passing zero means the value type
        /// is not returned.
        /// </summary>
        [DllImport("ADVAPI32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern int RegQueryValueEx(nint hKey, [In] string lpValueName, nint lpReserved, nint lpType, [In] [Out] StringBuilder lpData, [In] [Out] ref int lpcbData);

        /// <summary>
        /// A true bFailIfExists makes the call fail when the target file exists, instead of
        /// overwriting it.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern LongBool CopyFile([In] string lpExistingFileName, [In] string lpNewFileName, [In] LongBool bFailIfExists);

        [DllImport("KERNEL32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern nint GetModuleHandle([In] string lpModuleName);
        /// <summary>
        /// Uses Ansi because export names are byte strings. Unlike the Auto imports here, it never
        /// switches to a wide form.
        /// </summary>
        [DllImport("KERNEL32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern nint GetProcAddress(nint hModule, [In] string lpProcName);

        [DllImport("kernel32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern uint GetUserDefaultLCID();

        /// <summary>
        /// The caller must set the structure's size field before the call, because the API reads it
        /// to tell which layout it was given.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern LongBool GetVersionEx(ref global::Borland.Vcl._OSVERSIONINFO lpVersionInformation);

        /// <summary>
        /// The System and Types units are initialized first, so InitializeUnit can rely on them.
        /// </summary>
        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            InitializeUnit();
        }

        /// <summary>
        /// Has no body. The static constructor calls it last, after the dependent units are
        /// initialized.
        /// </summary>
        internal static void InitializeUnit()
        {
        }

        #region Nested Types

        /// <summary>
        /// The fields are declarations only. Each field's type shows which managed type a Windows
        /// type name maps to; for example, pointers, handles and callbacks become nint.
        /// </summary>
        private static class TypeAliases
        {
            private static LongBool BOOL;
            private static nint LPCWSTR;
            private static nint PSID;
            private static nint PSECURITY_DESCRIPTOR;
            private static nint FARPROC;
            private static nint TFarProc;
            private static nint PROC_22;
            private static nint ENUMRESTYPEPROC;
            private static nint ENUMRESNAMEPROC;
            private static nint ENUMRESLANGPROC;
            private static global::Borland.Vcl._OSVERSIONINFO TOSVersionInfo;
            private static global::Borland.Vcl._OSVERSIONINFO OSVERSIONINFO;
            private static nint TWinTrustSubject;
            private static nint HDEVNOTIFY;
        }

        #endregion
    }
}
