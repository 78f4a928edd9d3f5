/*
 * Declares managed entry points for a few Win32 GDI and window functions, which callers use
 * directly as static methods. The static constructor initializes System and Types before the empty
 * UnitInit. TypeReferences holds one private field per Win32 type name, typed with the managed
 * type each maps to (LongBool, IntPtr or TRect).
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Security;
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
	internal sealed class Windows
	{
		/// <summary>
		/// SetLastError=true lets callers read the Win32 error with Marshal.GetLastWin32Error after
		/// a failure. SuppressUnmanagedCodeSecurity skips the unmanaged-code permission stack walk
		/// on each call. SetBkMode returns the previous background mode, or 0 on failure.
		/// </summary>
		[DllImport("gdi32.dll", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern int SetBkMode([In, THandle] IntPtr DC, int BkMode);
		
		/// <summary>
		/// nBar selects which scroll bar (horizontal, vertical or control) is read. A result of 0
		/// can be a real position or a failure.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern int GetScrollPos([In, THandle] IntPtr hWnd, int nBar);
		
		/// <summary>
		/// The TRect is passed by reference, so it goes to the API as a pointer to a rectangle.
		/// bErase asks for the background to be erased when the area is repainted.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool InvalidateRect([In, THandle] IntPtr hWnd, [In] ref TRect lpRect, LongBool bErase);
		
		/// <summary>
		/// Queues the message and returns at once without waiting for the window to handle it.
		/// CharSet.Auto binds to the wide-character export on Unicode Windows.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool PostMessage([In, THandle] IntPtr hWnd, uint Msg, [In, THandle] IntPtr wParam, [In, THandle] IntPtr lParam);
		
		/// <summary>
		/// Unlike PostMessage, this blocks until the target window procedure returns, and passes
		/// back that procedure's result as a handle-sized value.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr SendMessage([In, THandle] IntPtr hWnd, uint Msg, [In, THandle] IntPtr wParam, [In, THandle] IntPtr lParam);
		
		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			UnitInit();
		}
		
		internal static void UnitInit()
		{
		}
		
		private sealed class TypeReferences
		{
			private LongBool BOOL;
			private IntPtr LPCWSTR;
			private IntPtr PSID;
			private IntPtr PSECURITY_DESCRIPTOR;
			private IntPtr FARPROC;
			private IntPtr TFarProc;
			private IntPtr PROC_22;
			private TRect TRect;
			private IntPtr ENUMRESTYPEPROC;
			private IntPtr ENUMRESNAMEPROC;
			private IntPtr ENUMRESLANGPROC;
			private IntPtr TWinTrustSubject;
			private IntPtr HDEVNOTIFY;
		}
	}
}
