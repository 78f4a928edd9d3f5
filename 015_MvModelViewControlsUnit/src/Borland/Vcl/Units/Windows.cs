/*
 * Declares the user32 and gdi32 entry points that the controls use to paint, measure text, manage
 * device contexts and GDI objects, and send window messages. Each import sets SetLastError, so the
 * error code of a failed call can be read with Marshal.GetLastWin32Error. Rectangles, sizes and
 * points travel as TRect, TSize and TPoint structures. The static constructor runs the System and
 * Types unit constructors before InitializeUnit, so those units are ready whenever any import here
 * is first touched.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	//
	//  Windows
	//

	internal sealed class Windows
	{
		/// <summary>
		/// Forces the class constructors of the units these declarations depend on to run first, in
		/// dependency order; InitializeUnit runs last.
		/// </summary>
		static Windows()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			InitializeUnit();
		}

		/// <summary>
		/// When grfFlags includes BF_ADJUST, Windows shrinks qrc to the area left inside the drawn
		/// edge, which is why the rectangle is passed by ref.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DrawEdge")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DrawEdge([THandle] IntPtr hdc, ref TRect qrc, uint edge, uint grfFlags);

		/// <summary>
		/// The focus rectangle is drawn with XOR, so drawing the same rectangle a second time
		/// erases it.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DrawFocusRect")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DrawFocusRect([THandle] IntPtr hDC, [In] ref TRect lprc);

		/// <summary>
		/// CharSet.Auto binds to DrawTextW on Unicode systems. An nCount of -1 draws up to the end
		/// of the string. With DT_CALCRECT in uFormat, the rectangle is resized to fit the text and
		/// nothing is drawn.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="DrawText")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int DrawText([THandle] IntPtr hDC, string lpString, int nCount, ref TRect lpRect, uint uFormat);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="FillRect")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int FillRect([THandle] IntPtr hDC, [In] ref TRect lprc, [THandle] IntPtr hbr);

		/// <summary>
		/// A DC obtained here must be handed back with ReleaseDC on the same window handle.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetDC")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr GetDC([THandle] IntPtr hWnd);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetFocus")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr GetFocus();

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetSystemMetrics")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int GetSystemMetrics(int nIndex);

		/// <summary>
		/// Positive dx and dy widen the rectangle on both sides and negative ones shrink it; a dx
		/// of 2 turns a left of 10 and a right of 20 into 8 and 22.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="InflateRect")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool InflateRect(ref TRect lprc, int dx, int dy);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="InvalidateRect")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool InvalidateRect([THandle] IntPtr hWnd, [In] ref TRect lpRect, Borland.Delphi.LongBool bErase);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="MessageBeep")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool MessageBeep(uint uType);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="OffsetRect")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool OffsetRect(ref TRect lprc, int dx, int dy);

		/// <summary>
		/// Queues the message and returns at once, unlike SendMessage, which waits for the window
		/// procedure to return its result.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="PostMessage")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool PostMessage([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam);

		/// <summary>
		/// The right and bottom edges count as outside, so with left 0 and right 10 a point whose x
		/// is 10 is not inside.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="PtInRect")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool PtInRect([In] ref TRect lprc, TPoint pt);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="ReleaseDC")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int ReleaseDC([THandle] IntPtr hWnd, [THandle] IntPtr hDC);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="SendMessage")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr SendMessage([THandle] IntPtr hWnd, uint Msg, [THandle] IntPtr wParam, [THandle] IntPtr lParam);

		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="UpdateWindow")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool UpdateWindow([THandle] IntPtr hWnd);

		/// <summary>
		/// A bitmap made here, and a brush from CreatePatternBrush, must be freed with DeleteObject
		/// once no DC has it selected.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CreateBitmap")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr CreateBitmap(int Width, int Height, int Planes, int BitCount, IntPtr Bits);

		/// <summary>
		/// Memory DCs made here are freed with DeleteDC, not ReleaseDC.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CreateCompatibleDC")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr CreateCompatibleDC([THandle] IntPtr DC);

		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CreatePatternBrush")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr CreatePatternBrush([THandle] IntPtr Bitmap);

		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DeleteDC")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DeleteDC([THandle] IntPtr DC);

		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DeleteObject")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DeleteObject([THandle] IntPtr p1);

		/// <summary>
		/// Stock objects belong to the system and need not be deleted.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetStockObject")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr GetStockObject(int Index);

		/// <summary>
		/// Count is the number of characters of Str to measure, and Size receives their width and
		/// height in logical units.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="GetTextExtentPoint")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetTextExtentPoint([THandle] IntPtr DC, string Str, int Count, out TSize Size);

		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Auto, EntryPoint="GetTextMetrics")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetTextMetrics([THandle] IntPtr DC, out tagTEXTMETRIC TM);

		/// <summary>
		/// Returns the previously selected object, which should be selected back before the DC or
		/// the new object is released.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SelectObject")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr SelectObject([THandle] IntPtr DC, [THandle] IntPtr p2);

		/// <summary>
		/// Returns the colour actually painted, which can differ from Color when the device cannot
		/// show it exactly.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="SetPixel")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint SetPixel([THandle] IntPtr DC, int X, int Y, uint Color);
		
		/// <summary>
		/// Empty hook called last by the static constructor.
		/// </summary>
		internal static void InitializeUnit()
		{}
	}
}
