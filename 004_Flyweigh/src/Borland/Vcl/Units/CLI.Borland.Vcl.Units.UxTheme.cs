/*
 * Wraps five uxtheme.dll drawing and query functions, plus GetCurrentThemeName, in guarded methods
 * that call the native library only when the shared ThemeLibraryAvailable flag allows it. Each
 * wrapper checks that flag first. If the flag is false, the wrapper returns a failure HRESULT and,
 * only while ThemeLibraryChecked is still false, calls InitThemeLibrary and retries the native
 * call if the library then reports available. In the code shown, the underscore-prefixed externs
 * are called only from these wrappers. The static constructor runs the System, Windows, CommCtrl
 * and Types initializers first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text; using System.Runtime.InteropServices; using System.Security;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Unit UxTheme
	/// </summary>
	internal sealed partial class UxTheme
	{
				
		/// <summary>
		/// SetLastError=true lets a caller read the Win32 error with Marshal.GetLastWin32Error
		/// after the call. SuppressUnmanagedCodeSecurity skips the per-call stack walk for the
		/// unmanaged-code permission.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("uxtheme.dll", EntryPoint="DrawThemeText", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return:HRESULT()]
		internal static extern int _DrawThemeText([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, string pszText, int iCharCount, UInt32 dwTextFlags, UInt32 dwTextFlags2, [System.Runtime.InteropServices.In()]ref TRect pRect);
		[System.Runtime.InteropServices.DllImport("uxtheme.dll", EntryPoint="GetThemeBackgroundContentRect", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return:HRESULT()]
		internal static extern int _GetThemeBackgroundContentRect([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, [System.Runtime.InteropServices.In()]ref TRect pBoundingRect, out TRect pContentRect);
		[System.Runtime.InteropServices.DllImport("uxtheme.dll", EntryPoint="DrawThemeBackground", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return:HRESULT()]
		internal static extern int _DrawThemeBackground([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, [System.Runtime.InteropServices.In()]ref TRect pRect, IntPtr pClipRect);
		[System.Runtime.InteropServices.DllImport("uxtheme.dll", EntryPoint="GetThemePartSize", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return:HRESULT()]
		internal static extern int _GetThemePartSize([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, [System.Runtime.InteropServices.In()]ref TRect prc, THEMESIZE eSize, out TSize psz);
		[System.Runtime.InteropServices.DllImport("uxtheme.dll", EntryPoint="GetThemeColor", CharSet=System.Runtime.InteropServices.CharSet.Auto, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return:HRESULT()]
		internal static extern int _GetThemeColor([THandle()]IntPtr hTheme, int iPartId, int iStateId, int iPropId, out UInt32 pColor);

		/// <summary>
		/// The rectangle is taken by value and a reference to that local copy is passed on, so the
		/// native call never changes the caller's TRect.
		/// </summary>
		[return:HRESULT()]
		internal static int DrawThemeText([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, string pszText, int iCharCount, UInt32 dwTextFlags, UInt32 dwTextFlags2, [System.Runtime.InteropServices.In()]TRect pRect)
		{
			int result;
			// The availability flag is shared and read on every call, so a library load triggered
			// through any one wrapper is seen by all the others.
			if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _DrawThemeText( hTheme,  hdc,  iPartId,  iStateId,  pszText,  iCharCount,  dwTextFlags,  dwTextFlags2, ref  pRect);
			else
			{
				// This failure HRESULT has its high bit set, so it is negative as an int. A caller
				// testing success with a >= 0 check treats it as failed.
				result = unchecked((int)0x80004001);
				// Example: on a first call with both flags false, InitThemeLibrary runs, and if it
				// sets ThemeLibraryAvailable, the real DrawThemeText result replaces the failure
				// code. While ThemeLibraryChecked is true and the library is unavailable, calls
				// return the failure code with no retry.
				if (!Borland.Vcl.ThemeCheckedStatics.Vcl.Values.ThemeLibraryChecked) 
				{
					InitThemeLibrary();
					if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _DrawThemeText( hTheme,  hdc,  iPartId,  iStateId,  pszText,  iCharCount,  dwTextFlags,  dwTextFlags2, ref  pRect);
				}
			}
			return result;
		}

		[return:HRESULT()]
		internal static int GetThemeBackgroundContentRect([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, [System.Runtime.InteropServices.In()]TRect pBoundingRect, out TRect pContentRect)
		{
			int result;
			if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _GetThemeBackgroundContentRect( hTheme,  hdc,  iPartId,  iStateId, ref  pBoundingRect, out pContentRect);
			else
			{
				result = unchecked((int)0x80004001);
				// An out parameter must be assigned on every path, so the content rectangle is
				// zeroed before any retry. If no retry succeeds, the caller receives an all-zero
				// rectangle.
				pContentRect = default(TRect);
				if (!Borland.Vcl.ThemeCheckedStatics.Vcl.Values.ThemeLibraryChecked) 
				{
					InitThemeLibrary();
					if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _GetThemeBackgroundContentRect( hTheme,  hdc,  iPartId,  iStateId, ref  pBoundingRect, out pContentRect);
				}
			}
			return result;
		}

		[return:HRESULT()]
		internal static int DrawThemeBackground([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, [System.Runtime.InteropServices.In()]TRect pRect, IntPtr pClipRect)
		{
			int result;
			if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _DrawThemeBackground( hTheme,  hdc,  iPartId,  iStateId, ref  pRect,  pClipRect);
			else
			{
				result = unchecked((int)0x80004001);
				if (!Borland.Vcl.ThemeCheckedStatics.Vcl.Values.ThemeLibraryChecked) 
				{
					InitThemeLibrary();
					if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _DrawThemeBackground( hTheme,  hdc,  iPartId,  iStateId, ref  pRect,  pClipRect);
				}
			}
			return result;
		}

		[return:HRESULT()]
		internal static int GetThemePartSize([THandle()]IntPtr hTheme, [THandle()]IntPtr hdc, int iPartId, int iStateId, [System.Runtime.InteropServices.In()]TRect prc, THEMESIZE eSize, out TSize psz)
		{
			int result;
			if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _GetThemePartSize( hTheme,  hdc,  iPartId,  iStateId, ref  prc,  eSize, out psz);
			else
			{
				result = unchecked((int)0x80004001);
				// By the same rule, psz is zeroed, so a call that never reaches the library yields
				// width and height 0.
				psz = default(TSize);
				if (!Borland.Vcl.ThemeCheckedStatics.Vcl.Values.ThemeLibraryChecked) 
				{
					InitThemeLibrary();
					if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _GetThemePartSize( hTheme,  hdc,  iPartId,  iStateId, ref  prc,  eSize, out psz);
				}
			}
			return result;
		}

		[return:HRESULT()]
		internal static int GetThemeColor([THandle()]IntPtr hTheme, int iPartId, int iStateId, int iPropId, out UInt32 pColor)
		{
			int result;
			if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _GetThemeColor( hTheme,  iPartId,  iStateId,  iPropId, out pColor);
			else
			{
				result = unchecked((int)0x80004001);
				// A call that never reaches the library reports color 0. Callers must check the
				// HRESULT, not the color, since 0 can also be a real color value.
				pColor = 0;
				if (!Borland.Vcl.ThemeCheckedStatics.Vcl.Values.ThemeLibraryChecked) 
				{
					InitThemeLibrary();
					if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable) result = _GetThemeColor( hTheme,  iPartId,  iStateId,  iPropId, out pColor);
				}
			}
			return result;
		}

		internal static void FreeThemeLibrary()
		{
		}

		// If this class has an initialization section, it will call the method
		// "initialization_section" during its static constructor.
		static UxTheme()
		{
			// The self-call returns at once because this initializer is already in progress.
			// CommCtrl's initializer in turn brings up ActiveX and WinUtils before this unit
			// continues.
			RuntimeHelpers.RunClassConstructor(typeof(UxTheme).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CommCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			initialization_section();
		}

		internal static void initialization_section()
		{
		}

		private static class TDataStatics
		{
			 private static THEMESIZE TThemeSize;
		}
		// Members that the other copies of this unit (repeats, not built) declare
		[DllImport("uxtheme.dll", EntryPoint = "GetCurrentThemeName", CallingConvention = CallingConvention.StdCall, CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: HRESULT]
		internal static extern int _GetCurrentThemeName(StringBuilder pszThemeFileName, int cchMaxNameChars, StringBuilder pszColorBuff, int cchMaxColorChars, StringBuilder pszSizeBuff, int cchMaxSizeChars);
		/// <summary>
		/// Uses the same flag check and single retry as the other wrappers, but writes nothing to
		/// the three StringBuilder buffers on the failure path. Each cch count is passed to the
		/// native call as a buffer size, so it must not exceed the matching StringBuilder's
		/// Capacity.
		/// </summary>
		[return: HRESULT]
		internal static int GetCurrentThemeName(StringBuilder pszThemeFileName, int cchMaxNameChars, StringBuilder pszColorBuff, int cchMaxColorChars, StringBuilder pszSizeBuff, int cchMaxSizeChars)
		{
			int _result;
			if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable)
			{
				_result = _GetCurrentThemeName(pszThemeFileName, cchMaxNameChars, pszColorBuff, cchMaxColorChars, pszSizeBuff, cchMaxSizeChars);
			}
			else
			{
				_result = unchecked((int)0x80004001);
				if (!Borland.Vcl.ThemeCheckedStatics.Vcl.Values.ThemeLibraryChecked)
				{
					InitThemeLibrary();
					if (Borland.Vcl.ThemeAvailableStatics.Vcl.Values.ThemeLibraryAvailable)
					{
						_result = _GetCurrentThemeName(pszThemeFileName, cchMaxNameChars, pszColorBuff, cchMaxColorChars, pszSizeBuff, cchMaxSizeChars);
					}
				}
			}
			return _result;
		}
	}
}
