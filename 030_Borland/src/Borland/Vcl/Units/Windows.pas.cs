/*
 * Declares the kernel32, user32 and gdi32 imports used for libraries, locale, timing, drawing,
 * menus, windows and mouse capture. It also adds managed helpers that pack and unpack COLORREF
 * values. Imports marked SetLastError let GetLastError below read the failure code after a call.
 * Some calls come in pairs that the caller must balance: LoadLibrary with FreeLibrary, GetDC with
 * ReleaseDC, and SetCapture with ReleaseCapture.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;

namespace Borland.Vcl.Units
{
    internal sealed class Windows
    {
        /// <summary>
        /// Each successful LoadLibrary raises the module's reference count. FreeLibrary lowers it,
        /// and the module unloads when the count reaches zero.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool FreeLibrary([THandle]IntPtr hLibModule);

        /// <summary>
        /// Returns the number of characters written including the terminating null, or 0 on
        /// failure. A cchData of 0 returns the buffer size needed instead.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern int GetLocaleInfo(uint Locale, uint LCType, StringBuilder lpLCData, int cchData);

        /// <summary>
        /// Counts milliseconds since system start and wraps to zero after about 49.7 days. Compare
        /// two ticks by unsigned subtraction so that a wrap still gives the right interval.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern uint GetTickCount();

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern uint GetUserDefaultLCID();

        /// <summary>
        /// The record's size field must hold the record's size before the call, or the call fails.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool GetVersionEx(ref _OSVERSIONINFO lpVersionInformation);

        /// <summary>
        /// Returns zero on failure. A nonzero handle must later be passed to FreeLibrary.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr LoadLibrary(string lpLibFileName);

        /// <summary>
        /// Computes nNumber * nNumerator / nDenominator with a 64-bit intermediate and rounding, so
        /// MulDiv(100, 96, 72) gives 133. Returns -1 when nDenominator is 0 or the result
        /// overflows.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);

        /// <summary>
        /// With CharSet.Ansi the input string is marshalled as ANSI bytes. A cchWideChar of 0
        /// returns the number of wide characters needed, and a cchMultiByte of -1 treats the input
        /// as null-terminated.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern int MultiByteToWideChar(uint CodePage, uint dwFlags, string lpMultiByteStr, int cchMultiByte, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpWideCharStr, int cchWideChar);

        [DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern void Sleep(uint dwMilliseconds);

        /// <summary>
        /// Rop selects how source and destination pixels combine, and both DCs must be valid for
        /// the call.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool BitBlt([THandle()]IntPtr DestDC, int X, int Y, int Width, int Height, [THandle()]IntPtr SrcDC, int XSrc, int YSrc, uint Rop);

        /// <summary>
        /// Draws by XOR, so a second call with the same rectangle erases the first.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool DrawFocusRect([THandle()]IntPtr hDC, [In]ref TRect lprc);

        /// <summary>
        /// An nCount of -1 treats lpString as null-terminated. Some uFormat flags, such as
        /// DT_CALCRECT, write back into lpRect, which is why it is passed by ref.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern int DrawText([THandle()]IntPtr hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat);

        /// <summary>
        /// The native return is the item's previous state (0 for enabled) or -1 if the item is
        /// missing. So false here means the item was enabled before, not that the call failed.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool EnableMenuItem([THandle()]IntPtr hMenu, uint uIDEnableItem, uint uEnable);

        /// <summary>
        /// Also returns the previous state: true means the window was disabled before this call.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool EnableWindow([THandle()]IntPtr hWnd, LongBool bEnable);

        /// <summary>
        /// Each DC obtained here must be handed back through ReleaseDC with the same hWnd.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr GetDC([THandle()]IntPtr hWnd);

        /// <summary>
        /// Returns a COLORREF that GetRValue, GetGValue and GetBValue below can split.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern uint GetSysColor(int nIndex);

        /// <summary>
        /// bRevert false returns the window menu's copy for changes. True restores the default menu
        /// instead.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr GetSystemMenu([THandle()]IntPtr hWnd, LongBool bRevert);

        /// <summary>
        /// Returns 0 both on failure and when the stored value is 0, so only GetLastError tells the
        /// two apart.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr GetWindowLong([THandle()]IntPtr hWnd, int nIndex);

        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool IsWindow([THandle()]IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool ReleaseCapture();

        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern int ReleaseDC([THandle()]IntPtr hWnd, [THandle()]IntPtr hDC);

        /// <summary>
        /// Blocks until the target window has processed the message. What the result means depends
        /// on Msg.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr SendMessage([THandle()]IntPtr hWnd, uint Msg, [THandle()]IntPtr wParam, [THandle()]IntPtr lParam);

        /// <summary>
        /// Returns the window that held the capture before, or zero if none did.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr SetCapture([THandle()]IntPtr hWnd);

        /// <summary>
        /// Returns the previous value. As with GetWindowLong, a zero result is ambiguous without
        /// GetLastError.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        [return: THandle]
        internal static extern IntPtr SetWindowLong([THandle()]IntPtr hWnd, int nIndex, [THandle()]IntPtr dwNewLong);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
        internal static extern LongBool SetWindowText([THandle()]IntPtr hWnd, string lpString);

        /// <summary>
        /// Packs red into the low byte, green into the next and blue above it, following the
        /// COLORREF layout. For example, RGB(0x12, 0x34, 0x56) gives 0x00563412.
        /// </summary>
        internal static uint RGB(byte r, byte g, byte b)
        {
            return unchecked((uint)(((uint)((byte)(r))) | (((uint)((byte)(g))) << 8)) | (((uint)((byte)(b))) << 16));
        }

        /// <summary>
        /// Each getter shifts its byte down and truncates: for 0x00563412, red is 0x12, green is
        /// 0x34 and blue is 0x56.
        /// </summary>
        internal static byte GetRValue(uint rgb)
        {
            return unchecked((byte)(rgb));
        }

        internal static byte GetGValue(uint rgb)
        {
            return unchecked((byte)((rgb) >> 8));
        }

        internal static byte GetBValue(uint rgb)
        {
            return unchecked((byte)((rgb) >> 16));
        }

        /// <summary>
        /// Reads the code saved by the most recent import marked SetLastError. Call it right after
        /// the failing import, before any other such call replaces the code.
        /// </summary>
        internal static uint GetLastError()
        {
            return unchecked((uint)(Borland.Delphi.Units.System.GetLastError()));
        }

        #region Metadata

        static void _Initialize() { }

        private static class BORLAND_ATTRIBUTES
        {
            private static LongBool BOOL;
            private static IntPtr LPCWSTR;
            private static IntPtr PSID;
            private static IntPtr PSECURITY_DESCRIPTOR;
            private static IntPtr FARPROC;
            private static IntPtr TFarProc;
            private static IntPtr PROC_22;
            private static TRect TRect;
            private static IntPtr ENUMRESTYPEPROC;
            private static IntPtr ENUMRESNAMEPROC;
            private static IntPtr ENUMRESLANGPROC;
            private static _OSVERSIONINFO TOSVersionInfo;
            private static _OSVERSIONINFO OSVERSIONINFO;
            private static IntPtr TWinTrustSubject;
            private static IntPtr HDEVNOTIFY;

        }
        #endregion
    }
}
