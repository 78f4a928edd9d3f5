/*
 * Declares Win32 imports from kernel32, gdi32 and user32 for tick count, device capabilities,
 * cursor position, key state, system metrics, device contexts and ANSI/OEM text conversion. The
 * static constructor first forces the Delphi System unit and Types to initialize, so their setup
 * always precedes any use of these imports. Every import sets SetLastError, so a caller can read
 * the Win32 error through Marshal.GetLastWin32Error. Every import also skips the unmanaged-code
 * security stack walk. A device context taken with GetDC is meant to be returned with ReleaseDC
 * for the same window.
 */
using System;
using System.Text;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units
{
    /// <summary>
    /// Import of Windows function calls
    /// </summary>
    internal sealed class Windows
    {
        static Windows()
        {
            // RunClassConstructor runs a static constructor at most once, so this sets the order
            // without running any setup twice.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
            mz();
        }

        /// <summary>
        /// The count is in milliseconds and wraps to zero after about 49.7 days. Measure elapsed
        /// time with unchecked UInt32 subtraction: 5 - 0xFFFFFFF0 gives 21.
        /// </summary>
        [DllImport("kernel32.dll", EntryPoint="GetTickCount", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern UInt32 GetTickCount();

        /// <summary>
        /// Index selects the capability to read, for example LOGPIXELSX (88) for horizontal pixels
        /// per logical inch.
        /// </summary>
        [DllImport("gdi32.dll", EntryPoint="GetDeviceCaps", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern int GetDeviceCaps([Borland.Vcl.THandle] IntPtr DC, int Index);

        /// <summary>
        /// The API writes without a length limit, so lpszDst needs capacity for the whole source
        /// plus its terminator.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="CharToOemA", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool AnsiToOem(string lpszSrc, StringBuilder lpszDst);

        [DllImport("user32.dll", EntryPoint="GetCursorPos", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool GetCursorPos(out Borland.Vcl.TPoint lpPoint);

        [DllImport("user32.dll", EntryPoint="GetDC", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        [return: Borland.Vcl.THandle]
        internal static extern IntPtr GetDC([Borland.Vcl.THandle] IntPtr hWnd);

        /// <summary>
        /// A negative result (high bit set) means the key is down, and the low bit holds its toggle
        /// state.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="GetKeyState", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern short GetKeyState(int nVirtKey);

        [DllImport("user32.dll", EntryPoint="GetSystemMetrics", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern int GetSystemMetrics(int nIndex);

        [DllImport("user32.dll", EntryPoint="OemToCharA", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool OemToAnsi(string lpszSrc, StringBuilder lpszDst);

        /// <summary>
        /// The MarshalAs attribute always passes the source as an 8-bit string, while the
        /// StringBuilder follows the CharSet.Auto choice.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="OemToChar", SetLastError=true, CharSet=CharSet.Auto), SuppressUnmanagedCodeSecurity]
        internal static extern Borland.Delphi.LongBool OemToChar([MarshalAs(UnmanagedType.LPStr)] string lpszSrc, StringBuilder lpszDst);

        /// <summary>
        /// Returns 1 when the DC was released and 0 when it was not.
        /// </summary>
        [DllImport("user32.dll", EntryPoint="ReleaseDC", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
        internal static extern int ReleaseDC([Borland.Vcl.THandle] IntPtr hWnd, [Borland.Vcl.THandle] IntPtr hDC);

        private class dh
        {
            private Borland.Delphi.LongBool BOOL;
            private IntPtr LPCWSTR;
            private IntPtr PSID;
            private IntPtr PSECURITY_DESCRIPTOR;
            private IntPtr FARPROC;
            private IntPtr TFarProc;
            private IntPtr PROC_22;
            private Borland.Vcl.TPoint TPoint;
            private Borland.Vcl.TPoint tagPoint;
            private Borland.Vcl.TPoint _POINTL;
            private Borland.Vcl.TPoint TPointL;
            private IntPtr ENUMRESTYPEPROC;
            private IntPtr ENUMRESNAMEPROC;
            private IntPtr ENUMRESLANGPROC;
            private IntPtr TWinTrustSubject;
            private IntPtr HDEVNOTIFY;
        }

        internal static void mz()
        {
        }
    }
}
