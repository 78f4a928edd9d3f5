/*
 * Declares two User32 calls, one that draws an icon into a device context and one that looks up a
 * top-level window by class name or title. A static constructor prepares the System and Types
 * units before the empty initialization step.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Security;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        /// <summary>
        /// SuppressUnmanagedCodeSecurity skips the runtime's per-call permission stack walk. The
        /// LongBool result is nonzero on success, and a zero hbrFlickerFreeDraw draws straight into
        /// hdc instead of through an offscreen buffer.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        internal static extern LongBool DrawIconEx([In] [THandle] System.IntPtr hdc, int xLeft, int yTop, [In] [THandle] System.IntPtr hIcon, int cxWidth, int cyWidth, uint istepIfAniCur, [In] [THandle] System.IntPtr hbrFlickerFreeDraw, uint diFlags);

        /// <summary>
        /// A null lpClassName or lpWindowName matches any value, and a zero handle comes back when
        /// no window matches.
        /// </summary>
        [DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        [SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern System.IntPtr FindWindow(string lpClassName, string lpWindowName);

        static Windows()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            initialization();
        }

        static void initialization()
        {
        }

        static class ImplementationSection
        {
            private static Borland.Delphi.LongBool BOOL;
            private static System.IntPtr LPCWSTR;
            private static System.IntPtr PSID;
            private static System.IntPtr PSECURITY_DESCRIPTOR;
            private static System.IntPtr FARPROC;
            private static System.IntPtr TFarProc;
            private static System.IntPtr PROC_22;
            private static System.IntPtr ENUMRESTYPEPROC;
            private static System.IntPtr ENUMRESNAMEPROC;
            private static System.IntPtr ENUMRESLANGPROC;
            private static System.IntPtr TWinTrustSubject;
            private static System.IntPtr HDEVNOTIFY;
        }
    }
}
