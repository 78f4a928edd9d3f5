/*
 * Holds the one Win32 import the shown code declares, PostMessage, plus a class constructor that
 * initializes System and Types first. A private TypeDeclarations class lists Windows-style type
 * names as fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        /// <summary>
        /// With SetLastError = true, Marshal.GetLastWin32Error gives the failure code after a
        /// failed post. With CharSet.Auto, the runtime binds PostMessageW on Unicode Windows.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern LongBool PostMessage([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam);

        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            __Module__Initialize();
        }

        internal static void __Module__Initialize()
        {
        }

        /// <summary>
        /// Each private field carries a Windows type name and the managed type used for it. Both
        /// TWindowPos and WINDOWPOS map to tagWINDOWPOS.
        /// </summary>
        private sealed class TypeDeclarations
        {
            private LongBool BOOL;

            private IntPtr LPCWSTR;

            private IntPtr PSID;

            private IntPtr PSECURITY_DESCRIPTOR;

            private IntPtr FARPROC;

            private IntPtr TFarProc;

            private IntPtr PROC_22;

            private IntPtr ENUMRESTYPEPROC;

            private IntPtr ENUMRESNAMEPROC;

            private IntPtr ENUMRESLANGPROC;

            private IntPtr TWinTrustSubject;

            private tagWINDOWPOS TWindowPos;

            private tagWINDOWPOS WINDOWPOS;

            private IntPtr HDEVNOTIFY;
        }
    }
}
