/*
 * Declares Win32 functions from kernel32, gdi32 and user32 for calling from managed code, and adds
 * a few managed helpers. The helpers cover mutexes, files, locale data, device contexts, window
 * messages and window data. CreateMutex wraps _CreateMutex so callers can pass a LongBool owner
 * flag. HiWord and the GetRValue, GetGValue and GetBValue helpers pull fields out of packed 32-bit
 * values with shifts and narrowing casts. The static constructor only forces the System and Types
 * units to initialize, because cmi has an empty body.
 */
using System;
using System.Text;
using System.IO;
using System.Drawing;
using System.Security;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Messages;
using Borland.Vcl.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Interfaces;
using Borland.Delphi.Collections;
using Borland.Delphi.Classes;
using Borland.Delphi.Consts;
using Borland.Delphi.ComTypes;
using Borland.Delphi.Data;
using Borland.Delphi.Controls;
using Borland.Delphi.Dialogs;
using Borland.Delphi.Forms;
using Borland.Delphi.Runtime;
using Borland.Delphi.Utils;
using Borland.Delphi.Variants;
using Borland.Delphi.Windows;
using Borland.Delphi.Graphics;
using Borland.Delphi.Printers;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Types;
using Borland.Vcl.Types;

namespace Borland.Vcl.Units {
	/// <remarks>
	/// Original Delphi Unit Name: Windows
	/// Original Delphi File: Windows.pas
	/// </remarks>
	internal sealed class Windows {
		#region helper classes

		private static class afw {
			public static Borland.Delphi.LongBool BOOL;
			public static System.IntPtr LPCWSTR;
			public static System.IntPtr PSID;
			public static System.IntPtr PSECURITY_DESCRIPTOR;
			public static System.IntPtr FARPROC;
			public static System.IntPtr TFarProc;
			public static System.IntPtr PROC_22;
			public static Borland.Vcl.TRect TRect;
			public static System.IntPtr ENUMRESTYPEPROC;
			public static System.IntPtr ENUMRESNAMEPROC;
			public static System.IntPtr ENUMRESLANGPROC;
			public static Borland.Vcl._OSVERSIONINFO TOSVersionInfo;
			public static Borland.Vcl._OSVERSIONINFO OSVERSIONINFO;
			public static System.IntPtr TWinTrustSubject;
			public static Borland.Vcl.tagMSG TMsg;
			public static Borland.Vcl.tagMSG MSG;
			public static System.IntPtr HDEVNOTIFY;
		}

		#endregion
		#region functions, etc.

		#region unmanaged library functions

		/// <summary>
		/// SetLastError=true on each import makes the runtime save the Win32 error code right after
		/// the call, before other code can overwrite it. CloseHandle takes no strings, so the Ansi
		/// setting does not affect how its arguments are passed.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="CloseHandle", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool CloseHandle([Borland.Vcl.THandle] System.IntPtr hObject);
		/// <summary>
		/// With CharSet.Auto and no A or W suffix on the entry point, the marshaller picks the
		/// matching ANSI or wide export and converts both path strings to that encoding.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CopyFile", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool CopyFile(string lpExistingFileName, string lpNewFileName, Borland.Delphi.LongBool bFailIfExists);
		/// <summary>
		/// Takes the owner flag as a plain int, so callers go through the CreateMutex wrapper at
		/// 226. If a mutex with lpName already exists, Win32 returns a handle to that mutex and
		/// records ERROR_ALREADY_EXISTS as the last error. This is one reason the error must be
		/// captured.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CreateMutex", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr _CreateMutex(System.IntPtr lpMutexAttributes, int bInitialOwner, string lpName);
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="DeleteFile", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool DeleteFile(string lpFileName);
		/// <summary>
		/// Win32 writes lpExitCode only when the call returns true. The out value is meaningful
		/// only after a successful call.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetExitCodeProcess", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool GetExitCodeProcess([Borland.Vcl.THandle] System.IntPtr hProcess, out uint lpExitCode);
		/// <summary>
		/// Win32 returns INVALID_FILE_ATTRIBUTES, all bits set, on failure. Test for that value
		/// before testing single attribute bits.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetFileAttributes", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern uint GetFileAttributes(string lpFileName);
		/// <summary>
		/// cchData is the buffer capacity in characters, so the StringBuilder must hold at least
		/// that many. Passing 0 makes Win32 return the required size instead of copying data.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetLocaleInfo", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int GetLocaleInfo(uint Locale, uint LCType, System.Text.StringBuilder lpLCData, int cchData);
		/// <summary>
		/// The result is the number of characters copied. A result larger than nBufferLength means
		/// the buffer was too small, and the result is then the size needed.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetTempPath", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern uint GetTempPath(uint nBufferLength, System.Text.StringBuilder lpBuffer);
		/// <summary>
		/// Win32 requires the size field of the record to be set before this call, otherwise it
		/// fails.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetVersionEx", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool GetVersionEx(ref Borland.Vcl._OSVERSIONINFO lpVersionInformation);
		/// <summary>
		/// Returns a zero handle when no mutex of that name exists or access is denied; check
		/// GetLastError to tell which.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="OpenMutex", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr OpenMutex(uint dwDesiredAccess, Borland.Delphi.LongBool bInheritHandle, string lpName);
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="OutputDebugString", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern void OutputDebugString(string lpOutputString);
		/// <summary>
		/// Fails when the calling thread does not own the mutex. Release must happen on the thread
		/// that acquired it.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="ReleaseMutex", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool ReleaseMutex([Borland.Vcl.THandle] System.IntPtr hMutex);
		/// <summary>
		/// Blocks the calling thread. On a UI thread, window messages are not processed until it
		/// returns.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="Sleep", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern void Sleep(uint dwMilliseconds);
		/// <summary>
		/// SavedDC is a value returned by SaveDC at 184, so calls pair up. Win32 also accepts
		/// negative values that count back from the latest saved state.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="RestoreDC", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool RestoreDC([Borland.Vcl.THandle] System.IntPtr DC, int SavedDC);
		/// <summary>
		/// Returns 0 on failure. Otherwise the result identifies the saved state to pass to
		/// RestoreDC.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SaveDC", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int SaveDC([Borland.Vcl.THandle] System.IntPtr DC);
		/// <summary>
		/// Point is a raw pointer here, so passing IntPtr.Zero skips returning the previous
		/// viewport origin.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetViewportOrgEx", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool SetViewportOrgEx([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, System.IntPtr Point);
		/// <summary>
		/// lpRect is passed by ref because some format flags make Win32 write a computed rectangle
		/// back into it. Passing -1 as nCount means the string length is taken from its terminator.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DrawText", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int DrawText([Borland.Vcl.THandle] System.IntPtr hDC, string lpString, int nCount, ref Borland.Vcl.TRect lpRect, uint uFormat);
		[DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetFocus", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetFocus();
		[DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetSystemMetrics", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int GetSystemMetrics(int nIndex);
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetWindowLong", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetWindowLong([Borland.Vcl.THandle] System.IntPtr hWnd, int nIndex);
		[DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindowRect", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool GetWindowRect([Borland.Vcl.THandle] System.IntPtr hWnd, out Borland.Vcl.TRect lpRect);
		[DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="InflateRect", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool InflateRect(ref Borland.Vcl.TRect lprc, int dx, int dy);
		/// <summary>
		/// Queues the message and returns at once, without waiting for the target window to handle
		/// it.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="PostMessage", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool PostMessage([Borland.Vcl.THandle] System.IntPtr hWnd, uint Msg, [Borland.Vcl.THandle] System.IntPtr wParam, [Borland.Vcl.THandle] System.IntPtr lParam);
		/// <summary>
		/// Win32 returns the same message number for the same string in every process of the
		/// session, so cooperating programs can exchange it through PostMessage or SendMessage. A
		/// result of 0 means failure.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="RegisterWindowMessage", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern uint RegisterWindowMessage(string lpString);
		/// <summary>
		/// Waits until the target window procedure has handled the message and returns that
		/// procedure's result.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SendMessage", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr SendMessage([Borland.Vcl.THandle] System.IntPtr hWnd, uint Msg, [Borland.Vcl.THandle] System.IntPtr wParam, [Borland.Vcl.THandle] System.IntPtr lParam);
		/// <summary>
		/// Returns the value previously stored at nIndex, so a caller can save it and restore it
		/// later.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetWindowLong", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr SetWindowLong([Borland.Vcl.THandle] System.IntPtr hWnd, int nIndex, [Borland.Vcl.THandle] System.IntPtr dwNewLong);
		#endregion

		/// <summary>
		/// Maps any nonzero LongBool to exactly 1 and zero to 0. For example, a flag holding -1
		/// casts to 0xFFFFFFFF, which is not 0, so _CreateMutex receives 1.
		/// </summary>
		[return: Borland.Vcl.THandle]
		internal static IntPtr CreateMutex(IntPtr lpMutexAttributes, Borland.Delphi.LongBool bInitialOwner, string lpName) {
			return _CreateMutex(lpMutexAttributes, ((uint)(int)bInitialOwner != 0u) ? 1 : 0, lpName);
		}
		/// <summary>
		/// Keeps the upper 16 bits. For example, 0x12345678 shifted right by 16 is 0x1234, and the
		/// low half 0x5678 is discarded.
		/// </summary>
		internal static ushort HiWord(uint l) {
			return ((ushort)(l >> 16));
		}
		/// <summary>
		/// The colour is packed as 0x00BBGGRR, so red is the lowest byte. For 0x00336699, GetRValue
		/// gives 0x99, GetGValue 0x66 and GetBValue 0x33.
		/// </summary>
		internal static byte GetRValue(uint rgb) {
			return ((byte)rgb);
		}
		internal static byte GetGValue(uint rgb) {
			return ((byte)(rgb >> 8));
		}
		internal static byte GetBValue(uint rgb) {
			return ((byte)(rgb >> 16));
		}
		/// <summary>
		/// Casts the error code from the System unit to uint, the unsigned form Win32 uses for
		/// error codes.
		/// </summary>
		internal static uint GetLastError() {
			return ((uint)Borland.Delphi.Units.System.GetLastError());
		}

		#endregion
		#region initialization/finalization
		/// <summary>
		/// Runs before the first use of any static member of Windows, including the imports above.
		/// </summary>
		static Windows() {
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			cmi();
		}
		internal static void cmi() {}


		#endregion
	}
}
