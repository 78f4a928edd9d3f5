/*
 * Declares Windows API entry points from kernel32, gdi32, user32, msimg32 and advapi32 as static
 * extern methods, plus a few managed helpers. Every import sets SetLastError, so the Win32 error
 * code from each call is saved for the caller to read. Handles travel as IntPtr or nint tagged
 * with the THandle attribute, and Win32 BOOL results come back as LongBool. The small helpers pack
 * and unpack COLORREF values and split the high word from a 32-bit value, and CreateMutex wraps
 * _CreateMutex. The class keeps no fields of its own; its static constructor only forces other
 * units' type initializers to run first. Many imports must be called in pairs or in a fixed order,
 * such as GetDC then ReleaseDC, BeginPaint then EndPaint, and StartDoc, StartPage, EndPage,
 * EndDoc.
 */
#pragma warning disable 1591

namespace Borland.Vcl.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	using System; using System.Text; using System.Runtime.InteropServices; using System.Security;
	
	internal sealed partial class Windows
	{
		/// <summary>
		/// Releases one reference on a module that LoadLibrary or LoadLibraryEx returned. Each
		/// successful load needs exactly one matching FreeLibrary. After the last one the module
		/// may be unmapped, which leaves its resource pointers and function pointers invalid.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="FreeLibrary", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool FreeLibrary([Borland.Vcl.THandle] System.IntPtr hLibModule);

		/// <summary>
		/// Returns the OS id of the calling thread. This is the value to pass as dwThreadId to
		/// SetWindowsHookEx when a hook should watch only this thread.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="GetCurrentThreadId", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetCurrentThreadId();

		/// <summary>
		/// Reads an integer from the named section and key of the profile. It returns nDefault when
		/// the key is absent; a negative default comes back reinterpreted as uint.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="GetProfileInt", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetProfileInt(string lpAppName, string lpKeyName, int nDefault);

		/// <summary>
		/// Milliseconds since system start as a uint, wrapping to zero after about 49.7 days.
		/// Subtract two readings in unchecked uint arithmetic so the difference stays right across
		/// a wrap: a start of 4294967000 and a later reading of 200 give 496.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="GetTickCount", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetTickCount();

		/// <summary>
		/// The caller must set the struct's size field before the call, or the call fails and
		/// returns false. CharSet.Auto picks the wide entry point, so the struct has to use that
		/// layout.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="GetVersionEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetVersionEx(ref Borland.Vcl._OSVERSIONINFO lpVersionInformation);

		/// <summary>
		/// Returns IntPtr.Zero on failure, with the cause left in the saved last error. A non-zero
		/// handle must later go to FreeLibrary.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="LoadLibrary", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr LoadLibrary(string lpLibFileName);

		/// <summary>
		/// Computes nNumber * nNumerator / nDenominator with a 64-bit intermediate and rounds to
		/// the nearest integer. For example, MulDiv(10, 96, 72) gives 960 / 72 = 13.33, which
		/// becomes 13. A zero denominator or a result outside int range returns -1 instead of
		/// throwing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="MulDiv", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int MulDiv(int nNumber, int nNumerator, int nDenominator);

		/// <summary>
		/// Cancels the print job begun by StartDoc. It is the alternative to EndDoc when a page
		/// fails, and the DC is still released with DeleteDC afterwards.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="AbortDoc", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int AbortDoc([Borland.Vcl.THandle] System.IntPtr DC);

		/// <summary>
		/// Copies a Width by Height block from SrcDC at (XSrc, YSrc) to DestDC at (X, Y) with no
		/// scaling. Rop picks how source and destination pixels combine.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="BitBlt", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool BitBlt([Borland.Vcl.THandle] System.IntPtr DestDC, int X, int Y, int Width, int Height, [Borland.Vcl.THandle] System.IntPtr SrcDC, int XSrc, int YSrc, uint Rop);

		/// <summary>
		/// Takes a COLORREF such as one built by RGB. The returned brush belongs to the caller
		/// until it goes to DeleteObject, and it must not be deleted while still selected into a
		/// DC.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="CreateSolidBrush", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr CreateSolidBrush(uint p1);

		/// <summary>
		/// Frees a pen, brush, font, bitmap or region. An object still selected into a DC should
		/// first be swapped out by selecting the old object back with SelectObject. Stock objects
		/// from GetStockObject need no call here.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="DeleteObject", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DeleteObject([Borland.Vcl.THandle] System.IntPtr p1);

		/// <summary>
		/// Removes the rectangle from the DC's clip region; the right and bottom edges are not part
		/// of the removed area. The result reports the new region's kind, and 0 means an error.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="ExcludeClipRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int ExcludeClipRect([Borland.Vcl.THandle] System.IntPtr DC, int LeftRect, int TopRect, int RightRect, int BottomRect);

		/// <summary>
		/// Reads the accumulated bounding rectangle into Bounds. Flags can also reset or enable the
		/// accumulation as part of the same call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="GetBoundsRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetBoundsRect([Borland.Vcl.THandle] System.IntPtr DC, out Borland.Vcl.TRect Bounds, uint Flags);

		/// <summary>
		/// Returns one device capability selected by Index, such as a resolution or size. It is
		/// often combined with MulDiv to scale logical units to device pixels.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="GetDeviceCaps", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int GetDeviceCaps([Borland.Vcl.THandle] System.IntPtr DC, int Index);

		/// <summary>
		/// Maps a COLORREF to the closest colour the device can show, also as a COLORREF.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="GetNearestColor", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetNearestColor([Borland.Vcl.THandle] System.IntPtr DC, uint p2);

		/// <summary>
		/// Count is a character count from the start of Str, usually Str.Length. Size receives the
		/// width and height of that run in the DC's currently selected font.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="GetTextExtentPoint", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetTextExtentPoint([Borland.Vcl.THandle] System.IntPtr DC, string Str, int Count, out Borland.Vcl.TSize Size);

		/// <summary>
		/// Fills TM with metrics of the font currently selected into DC, so select the font first.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="GetTextMetrics", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetTextMetrics([Borland.Vcl.THandle] System.IntPtr DC, out Borland.Vcl.tagTEXTMETRIC TM);

		/// <summary>
		/// Point receives the DC's current viewport origin in device units.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="GetViewportOrgEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetViewportOrgEx([Borland.Vcl.THandle] System.IntPtr DC, out Borland.Vcl.TPoint Point);

		/// <summary>
		/// Narrows the clip region to its overlap with the rectangle; X2 and Y2 are exclusive. It
		/// returns the region kind, or 0 on error.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="IntersectClipRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int IntersectClipRect([Borland.Vcl.THandle] System.IntPtr DC, int X1, int Y1, int X2, int Y2);

		/// <summary>
		/// Moves the window origin by (X, Y) and stores the previous origin in Point.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="OffsetWindowOrgEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool OffsetWindowOrgEx([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, out Borland.Vcl.TPoint Point);

		/// <summary>
		/// Same native call as the overload above. Passing IntPtr.Zero as Point lets the caller
		/// skip receiving the previous origin, which the out TPoint form cannot do.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="OffsetWindowOrgEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool OffsetWindowOrgEx([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, System.IntPtr Point);

		/// <summary>
		/// SavedDC is either a positive id returned by SaveDC or a negative offset from the top of
		/// the state stack. With -1 the most recent SaveDC is undone; restoring an older id also
		/// discards every state saved after it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="RestoreDC", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool RestoreDC([Borland.Vcl.THandle] System.IntPtr DC, int SavedDC);

		/// <summary>
		/// Pushes the DC's selected objects, mapping and clipping onto a stack and returns its id,
		/// or 0 on failure. Pass that id to RestoreDC to return to this exact state.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SaveDC", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int SaveDC([Borland.Vcl.THandle] System.IntPtr DC);

		/// <summary>
		/// Selects p2 into DC and returns the object it replaced. Keep that returned handle and
		/// select it back before deleting p2, or the DC keeps a reference to a freed object.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SelectObject", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr SelectObject([Borland.Vcl.THandle] System.IntPtr DC, [Borland.Vcl.THandle] System.IntPtr p2);

		/// <summary>
		/// Returns the previous background COLORREF so a caller can put it back after drawing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetBkColor", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint SetBkColor([Borland.Vcl.THandle] System.IntPtr DC, uint Color);

		/// <summary>
		/// Switches between transparent and opaque background filling behind text and hatches, and
		/// returns the previous mode.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetBkMode", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int SetBkMode([Borland.Vcl.THandle] System.IntPtr DC, int BkMode);

		/// <summary>
		/// Returns the previous mapping mode. SetWindowExtEx and SetViewportExtEx only take effect
		/// under the anisotropic or isotropic modes, so this call has to come first.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetMapMode", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int SetMapMode([Borland.Vcl.THandle] System.IntPtr DC, int p2);

		/// <summary>
		/// Returns the colour that was actually painted, which may differ from Color on devices
		/// with a limited palette. A value of uint.MaxValue signals failure.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetPixel", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint SetPixel([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, uint Color);

		/// <summary>
		/// Returns the previous alignment flags, or uint.MaxValue on error. Later TextOut calls
		/// read X and Y according to these flags.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetTextAlign", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint SetTextAlign([Borland.Vcl.THandle] System.IntPtr DC, uint Flags);

		/// <summary>
		/// Returns the previous text colour, which the caller can restore after drawing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetTextColor", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint SetTextColor([Borland.Vcl.THandle] System.IntPtr DC, uint Color);

		/// <summary>
		/// Under the isotropic mode call SetWindowExtEx before this, because the viewport extent is
		/// adjusted against the window extent. Size is IntPtr so IntPtr.Zero can skip returning the
		/// old extent.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetViewportExtEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool SetViewportExtEx([Borland.Vcl.THandle] System.IntPtr DC, int XExt, int YExt, System.IntPtr Size);

		/// <summary>
		/// Sets the viewport origin in device units; pass IntPtr.Zero as Point when the old origin
		/// is not needed.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetViewportOrgEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool SetViewportOrgEx([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, System.IntPtr Point);

		/// <summary>
		/// Sets the logical extent paired with the viewport extent. Its ratio to the viewport
		/// extent sets the scale between logical and device units.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetWindowExtEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool SetWindowExtEx([Borland.Vcl.THandle] System.IntPtr DC, int XExt, int YExt, System.IntPtr Size);

		/// <summary>
		/// Sets which logical point maps to the viewport origin; IntPtr.Zero as Point skips the old
		/// value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="SetWindowOrgEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool SetWindowOrgEx([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, System.IntPtr Point);

		/// <summary>
		/// Like BitBlt, but scales the SrcWidth by SrcHeight source block to Width by Height. A
		/// negative width or height mirrors the image along that axis.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint="StretchBlt", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool StretchBlt([Borland.Vcl.THandle] System.IntPtr DestDC, int X, int Y, int Width, int Height, [Borland.Vcl.THandle] System.IntPtr SrcDC, int XSrc, int YSrc, int SrcWidth, int SrcHeight, uint Rop);

		/// <summary>
		/// Count is the character count to draw from Str. X and Y are read according to the
		/// alignment that SetTextAlign set.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("gdi32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="TextOut", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool TextOut([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, string Str, int Count);

		/// <summary>
		/// Call only while handling a paint message for hWnd. The returned DC must be given back
		/// with EndPaint and the same PAINTSTRUCT, not with ReleaseDC. This call also validates the
		/// update region.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="BeginPaint", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr BeginPaint([Borland.Vcl.THandle] System.IntPtr hWnd, out Borland.Vcl.tagPAINTSTRUCT lpPaint);

		/// <summary>
		/// Hands a hook event on to the next hook in the chain. hhk is the handle that
		/// SetWindowsHookEx returned, and the hook procedure should normally return this call's
		/// result.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="CallNextHookEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr CallNextHookEx([Borland.Vcl.THandle] System.IntPtr hhk, int nCode, [Borland.Vcl.THandle] System.IntPtr wParam, [Borland.Vcl.THandle] System.IntPtr lParam);

		/// <summary>
		/// Forwards a message to lpPrevWndFunc, typically the window procedure that SetWindowLong
		/// returned when a window was subclassed. The delegate's native thunk only lives while the
		/// delegate object is referenced, so the caller must keep that reference.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="CallWindowProc", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr CallWindowProc(Borland.Vcl.TFNWndProc lpPrevWndFunc, [Borland.Vcl.THandle] System.IntPtr hWnd, uint Msg, [Borland.Vcl.THandle] System.IntPtr wParam, [Borland.Vcl.THandle] System.IntPtr lParam);

		/// <summary>
		/// Runs the window procedure of lpMsg's target window and returns that procedure's result.
		/// In a message loop it comes after TranslateMessage.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="DispatchMessage", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int DispatchMessage([System.Runtime.InteropServices.In()] ref Borland.Vcl.tagMSG lpMsg);

		/// <summary>
		/// Draws a themed-less frame control such as a button or a check box in Rect; uType selects
		/// the kind and uState its look.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="DrawFrameControl", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DrawFrameControl([Borland.Vcl.THandle] System.IntPtr DC, [System.Runtime.InteropServices.In()] ref Borland.Vcl.TRect Rect, uint uType, uint uState);

		/// <summary>
		/// A count of -1 makes the call measure the string itself. lpRect is ref because a
		/// calculate-only format flag makes the call write the needed bounds back into it without
		/// drawing.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="DrawText", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int DrawText([Borland.Vcl.THandle] System.IntPtr hDC, string lpString, int nCount, ref Borland.Vcl.TRect lpRect, uint uFormat);

		/// <summary>
		/// Ends the painting started by BeginPaint. It must receive the PAINTSTRUCT that BeginPaint
		/// filled, and it also restores a caret hidden by BeginPaint.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="EndPaint", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool EndPaint([Borland.Vcl.THandle] System.IntPtr hWnd, [System.Runtime.InteropServices.In()] ref Borland.Vcl.tagPAINTSTRUCT lpPaint);

		/// <summary>
		/// Paints lprc with hbr, including the left and top edges but excluding the right and
		/// bottom ones: a rectangle of (0, 0, 10, 10) fills pixels 0 to 9 on each axis.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="FillRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int FillRect([Borland.Vcl.THandle] System.IntPtr hDC, [System.Runtime.InteropServices.In()] ref Borland.Vcl.TRect lprc, [Borland.Vcl.THandle] System.IntPtr hbr);

		/// <summary>
		/// Draws a one-unit border around lprc with hbr, without filling the inside.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="FrameRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int FrameRect([Borland.Vcl.THandle] System.IntPtr hDC, [System.Runtime.InteropServices.In()] ref Borland.Vcl.TRect lprc, [Borland.Vcl.THandle] System.IntPtr hbr);

		/// <summary>
		/// Returns the active top-level window attached to the calling thread's message queue, or
		/// IntPtr.Zero when there is none.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetActiveWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetActiveWindow();

		/// <summary>
		/// Left and Top are always 0, so Right and Bottom give the client width and height.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetClientRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetClientRect([Borland.Vcl.THandle] System.IntPtr hWnd, out Borland.Vcl.TRect lpRect);

		/// <summary>
		/// Returns the current cursor handle, which the system owns; the caller does not free it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetCursor", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetCursor();

		/// <summary>
		/// Gets the cursor position in screen coordinates, not client ones.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetCursorPos", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetCursorPos(out Borland.Vcl.TPoint lpPoint);

		/// <summary>
		/// Gets a DC for the client area of hWnd, or for the whole screen when hWnd is IntPtr.Zero.
		/// Each DC from here must go back through ReleaseDC with the same hWnd.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetDC", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetDC([Borland.Vcl.THandle] System.IntPtr hWnd);

		/// <summary>
		/// Returns the window with keyboard focus in the calling thread's queue, or IntPtr.Zero.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetFocus", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetFocus();

		/// <summary>
		/// Returns a system colour as a COLORREF, so GetRValue, GetGValue and GetBValue split it
		/// directly.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetSysColor", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetSysColor(int nIndex);

		/// <summary>
		/// Returns a screen or UI metric chosen by nIndex, and 0 when the index is not known.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetSystemMetrics", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int GetSystemMetrics(int nIndex);

		/// <summary>
		/// Returns false when nothing needs repainting. Call it before BeginPaint, because
		/// BeginPaint validates the region and afterwards the rectangle comes back empty.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetUpdateRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetUpdateRect([Borland.Vcl.THandle] System.IntPtr hWnd, out Borland.Vcl.TRect lpRect, Borland.Delphi.LongBool bErase);

		/// <summary>
		/// Like GetDC, but the DC covers the whole window, non-client area included, with its
		/// origin at the window's top-left corner. It is also released with ReleaseDC.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetWindowDC", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetWindowDC([Borland.Vcl.THandle] System.IntPtr hWnd);

		/// <summary>
		/// Fills lpRect with the window's bounds in screen coordinates, including borders and
		/// caption.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetWindowRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool GetWindowRect([Borland.Vcl.THandle] System.IntPtr hWnd, out Borland.Vcl.TRect lpRect);

		/// <summary>
		/// Caret hiding is counted: each HideCaret needs one matching ShowCaret before the caret
		/// reappears.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="HideCaret", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool HideCaret([Borland.Vcl.THandle] System.IntPtr hWnd);

		/// <summary>
		/// Grows lprc by dx on the left and right and by dy on the top and bottom; negative values
		/// shrink it. For example, (10, 10, 50, 30) with dx 2 and dy -3 becomes (8, 13, 52, 27).
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="InflateRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool InflateRect(ref Borland.Vcl.TRect lprc, int dx, int dy);

		/// <summary>
		/// Adds lpRect to hWnd's update region so a later paint message redraws it. With bErase
		/// true the background is erased first.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="InvalidateRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool InvalidateRect([Borland.Vcl.THandle] System.IntPtr hWnd, [System.Runtime.InteropServices.In()] ref Borland.Vcl.TRect lpRect, Borland.Delphi.LongBool bErase);

		/// <summary>
		/// Returns true only while the window accepts mouse and keyboard input.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="IsWindowEnabled", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool IsWindowEnabled([Borland.Vcl.THandle] System.IntPtr hWnd);

		/// <summary>
		/// Plays the system sound for the given type; the call returns without waiting for the
		/// sound to finish.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="MessageBeep", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool MessageBeep(uint uType);

		/// <summary>
		/// Sets position and size in one call. Top-level windows use screen coordinates and child
		/// windows use their parent's client coordinates.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="MoveWindow", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool MoveWindow([Borland.Vcl.THandle] System.IntPtr hWnd, int X, int Y, int nWidth, int nHeight, Borland.Delphi.LongBool bRepaint);

		/// <summary>
		/// Shifts all four edges of lprc by dx and dy: (10, 10, 50, 30) moved by 5 and -5 gives
		/// (15, 5, 55, 25).
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="OffsetRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool OffsetRect(ref Borland.Vcl.TRect lprc, int dx, int dy);

		/// <summary>
		/// Returns true when a message matching hWnd and the filter range was found. wRemoveMsg
		/// decides whether the message leaves the queue; a loop that dispatches it must remove it,
		/// or it gets the same message again.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="PeekMessage", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool PeekMessage(out Borland.Vcl.tagMSG lpMsg, [Borland.Vcl.THandle] System.IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);

		/// <summary>
		/// Queues the message and returns at once without waiting for it to be handled. Anything
		/// lParam points to must therefore stay valid until the receiver reads it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="PostMessage", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool PostMessage([Borland.Vcl.THandle] System.IntPtr hWnd, uint Msg, [Borland.Vcl.THandle] System.IntPtr wParam, [Borland.Vcl.THandle] System.IntPtr lParam);

		/// <summary>
		/// The same string yields the same message id in every process; a return of 0 means
		/// failure.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="RegisterWindowMessage", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint RegisterWindowMessage(string lpString);

		/// <summary>
		/// Ends the mouse capture that SetCapture started on this thread.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="ReleaseCapture", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool ReleaseCapture();

		/// <summary>
		/// Returns 1 when the DC was released. The DC must come from GetDC or GetWindowDC for the
		/// same hWnd, never from BeginPaint or CreateDC.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="ReleaseDC", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern int ReleaseDC([Borland.Vcl.THandle] System.IntPtr hWnd, [Borland.Vcl.THandle] System.IntPtr hDC);

		/// <summary>
		/// Calls the target's window procedure and waits for its result, so lParam may point to
		/// memory that the caller owns for the length of the call.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="SendMessage", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr SendMessage([Borland.Vcl.THandle] System.IntPtr hWnd, uint Msg, [Borland.Vcl.THandle] System.IntPtr wParam, [Borland.Vcl.THandle] System.IntPtr lParam);

		/// <summary>
		/// Routes all mouse input to hWnd until ReleaseCapture, and returns the window that held
		/// the capture before.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetCapture", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr SetCapture([Borland.Vcl.THandle] System.IntPtr hWnd);

		/// <summary>
		/// Moves the cursor to screen coordinates (X, Y).
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetCursorPos", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool SetCursorPos(int X, int Y);

		/// <summary>
		/// Writes the four coordinates into lprc as given, without reordering left and right.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetRect", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool SetRect(out Borland.Vcl.TRect lprc, int xLeft, int yTop, int xRight, int yBottom);

		/// <summary>
		/// Replaces one window value at nIndex with a function pointer built from dwNewLong and
		/// returns the previous value. That previous value is what CallWindowProc needs to forward
		/// messages. The delegate must stay referenced for as long as the window can call it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="SetWindowLong", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern System.IntPtr SetWindowLong([Borland.Vcl.THandle] System.IntPtr hWnd, int nIndex, Borland.Vcl.TFNWndProc dwNewLong);

		/// <summary>
		/// Moves, sizes and reorders the window in one call. uFlags can tell it to ignore the
		/// position, the size or the z-order arguments.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetWindowPos", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool SetWindowPos([Borland.Vcl.THandle] System.IntPtr hWnd, [Borland.Vcl.THandle] System.IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, uint uFlags);

		/// <summary>
		/// Installs lpfn as a hook. For a hook on the calling thread, pass IntPtr.Zero as hmod and
		/// GetCurrentThreadId() as dwThreadId. Keep the delegate referenced until
		/// UnhookWindowsHookEx, and keep the returned handle for CallNextHookEx.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="SetWindowsHookEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr SetWindowsHookEx(int idHook, Borland.Vcl.TFNHookProc lpfn, [Borland.Vcl.THandle] System.IntPtr hmod, uint dwThreadId);

		/// <summary>
		/// Undoes one HideCaret; the caret shows only when every hide has been matched.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="ShowCaret", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool ShowCaret([Borland.Vcl.THandle] System.IntPtr hWnd);

		/// <summary>
		/// Turns key messages into character messages that are posted to the queue, so it must run
		/// before DispatchMessage for typed text to arrive.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="TranslateMessage", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool TranslateMessage([System.Runtime.InteropServices.In()] ref Borland.Vcl.tagMSG lpMsg);

		/// <summary>
		/// Removes a hook set by SetWindowsHookEx. After it returns, the hook delegate may be
		/// released.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="UnhookWindowsHookEx", CallingConvention=System.Runtime.InteropServices.CallingConvention.StdCall, SetLastError=true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool UnhookWindowsHookEx([Borland.Vcl.THandle] System.IntPtr hhk);

		/// <summary>
		/// Runs the type initializers of the Delphi System unit and the Types unit before anything
		/// here is used, then calls mn.
		/// </summary>
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			Borland.Vcl.Units.Windows.mn();
		}

		/// <summary>
		/// Takes bits 16 to 31 of l: 0x00320064 shifts to 0x0032, so the result is 50.
		/// </summary>
		internal static ushort HiWord(uint l)
		{
			return (ushort)((int)(l >> 16) & 65535);
		}

		/// <summary>
		/// Builds a COLORREF with red in the low byte, green in bits 8 to 15 and blue in bits 16 to
		/// 23. For example, RGB(255, 128, 0) = 255 + 32768 + 0 = 33023.
		/// </summary>
		internal static uint RGB(byte r, byte g, byte b)
		{
			return (r | (((uint)g) << 8)) | (((uint)b) << 16);
		}

		/// <summary>
		/// Masks the low byte, which is where RGB stores red: GetRValue(33023) = 255.
		/// </summary>
		internal static byte GetRValue(uint rgb)
		{
			return (byte)(rgb & 255U);
		}

		/// <summary>
		/// Shifts out the red byte and masks the next one: 33023 &gt;&gt; 8 = 128, and 128 &amp;
		/// 255 = 128.
		/// </summary>
		internal static byte GetGValue(uint rgb)
		{
			return (byte)((rgb >> 8) & 255U);
		}

		/// <summary>
		/// Shifts past red and green and masks the blue byte: 33023 &gt;&gt; 16 = 0.
		/// </summary>
		internal static byte GetBValue(uint rgb)
		{
			return (byte)((rgb >> 16) & 255U);
		}

		/// <summary>
		/// Has an empty body, so the static constructor's call to it adds no work of its own.
		/// </summary>
		internal static void mn()
		{
		}

		/// <summary>
		/// Declares private fields named after alias names, each typed with the type that alias
		/// corresponds to. For example, TMsg and MSG are both tagMSG, and TPoint, tagPoint, _POINTL
		/// and TPointL are all TPoint.
		/// </summary>
		private sealed class en
		{
			private Borland.Delphi.LongBool BOOL;
			private System.IntPtr LPCWSTR;
			private System.IntPtr PSID;
			private System.IntPtr PSECURITY_DESCRIPTOR;
			/// <summary>
			/// These pointer-sized aliases have no struct layout, so they map to IntPtr.
			/// </summary>
			private System.IntPtr FARPROC;
			private System.IntPtr TFarProc;
			private System.IntPtr PROC_22;
			private Borland.Vcl.TPoint TPoint;
			private Borland.Vcl.TRect TRect;
			private Borland.Vcl.TSize TSize;
			private Borland.Vcl.TPoint tagPoint;
			private Borland.Vcl.TPoint _POINTL;
			private Borland.Vcl.TPoint TPointL;
			private Borland.Vcl.TSize tagSIZE;
			private Borland.Vcl.TSize SIZE;
			private System.IntPtr ENUMRESTYPEPROC;
			private System.IntPtr ENUMRESNAMEPROC;
			private System.IntPtr ENUMRESLANGPROC;
			/// <summary>
			/// Both names map to _OSVERSIONINFO, the struct that GetVersionEx fills.
			/// </summary>
			private Borland.Vcl._OSVERSIONINFO TOSVersionInfo;
			private Borland.Vcl._OSVERSIONINFO OSVERSIONINFO;
			private System.IntPtr TWinTrustSubject;
			private Borland.Vcl.tagTEXTMETRIC TTextMetric;
			private Borland.Vcl.tagTEXTMETRIC TEXTMETRIC;
			private Borland.Vcl.tagCWPSTRUCT TCWPStruct;
			private Borland.Vcl.tagCWPSTRUCT CWPSTRUCT;
			private Borland.Vcl.tagMSG TMsg;
			private Borland.Vcl.tagMSG MSG;
			private Borland.Vcl.tagWINDOWPOS TWindowPos;
			private Borland.Vcl.tagWINDOWPOS WINDOWPOS;
			private Borland.Vcl.tagNCCALCSIZE_PARAMS TNCCalcSizeParams;
			private Borland.Vcl.tagNCCALCSIZE_PARAMS NCCALCSIZE_PARAMS;
			/// <summary>
			/// Both names map to tagPAINTSTRUCT, the struct that BeginPaint fills and EndPaint
			/// reads.
			/// </summary>
			private Borland.Vcl.tagPAINTSTRUCT TPaintStruct;
			private Borland.Vcl.tagPAINTSTRUCT PAINTSTRUCT;
			private Borland.Vcl.tagMEASUREITEMSTRUCT TMeasureItemStruct;
			private Borland.Vcl.tagMEASUREITEMSTRUCT MEASUREITEMSTRUCT;
			private System.IntPtr HDEVNOTIFY;
		}
		// Members that the other copies of this unit (repeats, not built) declare
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="CloseHandle", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool CloseHandle([Borland.Vcl.THandle] System.IntPtr hObject);
		/// <summary>
		/// With bFailIfExists true, the copy fails when lpNewFileName already exists; with false,
		/// the existing file is overwritten.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CopyFile", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool CopyFile(string lpExistingFileName, string lpNewFileName, Borland.Delphi.LongBool bFailIfExists);
		/// <summary>
		/// Takes the initial-owner flag as a plain int holding 0 or 1; the CreateMutex wrapper
		/// below fills it in from a LongBool.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CreateMutex", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr _CreateMutex(System.IntPtr lpMutexAttributes, int bInitialOwner, string lpName);
		/// <summary>
		/// Returns false when the file is missing, read-only or in use; the saved last error tells
		/// which case occurred.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="DeleteFile", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool DeleteFile(string lpFileName);
		/// <summary>
		/// The exit code only holds the final value after the process has ended; while it runs, the
		/// call reports a still-running status instead.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetExitCodeProcess", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool GetExitCodeProcess([Borland.Vcl.THandle] System.IntPtr hProcess, out uint lpExitCode);
		/// <summary>
		/// Returns uint.MaxValue when the path does not exist or cannot be read; otherwise it
		/// returns the attribute flags.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetFileAttributes", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern uint GetFileAttributes(string lpFileName);
		/// <summary>
		/// Passing cchData 0 returns the needed buffer length in characters without writing to
		/// lpLCData. A 0 return means failure.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetLocaleInfo", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern int GetLocaleInfo(uint Locale, uint LCType, System.Text.StringBuilder lpLCData, int cchData);
		/// <summary>
		/// Returns the path length without the terminator. When the result exceeds nBufferLength,
		/// the buffer was too small and the result is the size needed.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetTempPath", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern uint GetTempPath(uint nBufferLength, System.Text.StringBuilder lpBuffer);
		/// <summary>
		/// Opens an existing named mutex and returns IntPtr.Zero when no mutex of that name exists.
		/// A non-zero handle goes to CloseHandle when done.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="OpenMutex", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr OpenMutex(uint dwDesiredAccess, Borland.Delphi.LongBool bInheritHandle, string lpName);
		/// <summary>
		/// Sends the text to an attached debugger; without one, the call has no visible effect.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="OutputDebugString", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern void OutputDebugString(string lpOutputString);
		/// <summary>
		/// Only the thread that owns the mutex can release it; any other thread gets false.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="ReleaseMutex", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool ReleaseMutex([Borland.Vcl.THandle] System.IntPtr hMutex);
		/// <summary>
		/// Blocks the calling thread for at least dwMilliseconds; uint.MaxValue waits forever.
		/// </summary>
		[DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="Sleep", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern void Sleep(uint dwMilliseconds);
		/// <summary>
		/// Reads the window value at nIndex, such as a style or the current window procedure, as
		/// IntPtr.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetWindowLong", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr GetWindowLong([Borland.Vcl.THandle] System.IntPtr hWnd, int nIndex);
		/// <summary>
		/// Puts back a raw value such as a window procedure pointer that an earlier SetWindowLong
		/// call returned, without wrapping a delegate.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetWindowLong", SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle]
		internal static extern System.IntPtr SetWindowLong([Borland.Vcl.THandle] System.IntPtr hWnd, int nIndex, [Borland.Vcl.THandle] System.IntPtr dwNewLong);
		/// <summary>
		/// Converts any non-zero LongBool to exactly 1 and false to 0 before the native call. For
		/// example, a LongBool holding -1 becomes 4294967295 as a uint, which is non-zero, so the
		/// call gets 1.
		/// </summary>
		[return: Borland.Vcl.THandle]
		internal static IntPtr CreateMutex(IntPtr lpMutexAttributes, Borland.Delphi.LongBool bInitialOwner, string lpName) {
			return _CreateMutex(lpMutexAttributes, ((uint)(int)bInitialOwner != 0u) ? 1 : 0, lpName);
		}
		/// <summary>
		/// Casts the value from the Delphi System unit to uint, the unsigned type Win32 uses for
		/// error codes.
		/// </summary>
		internal static uint GetLastError() {
			return ((uint)Borland.Delphi.Units.System.GetLastError());
		}
		/// <summary>
		/// Returns the user's default locale id, which can be passed to GetLocaleInfo.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern uint GetUserDefaultLCID();
		/// <summary>
		/// A cchMultiByte of -1 converts up to and including the terminator. A cchWideChar of 0
		/// only returns the needed length, which lets the caller size lpWideCharStr first.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern int MultiByteToWideChar(uint CodePage, uint dwFlags, string lpMultiByteStr, int cchMultiByte, [MarshalAs(UnmanagedType.LPWStr)] StringBuilder lpWideCharStr, int cchWideChar);
		/// <summary>
		/// Draws the rectangle with XOR, so drawing the same rectangle a second time removes it;
		/// calls must come in pairs.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool DrawFocusRect([THandle()]IntPtr hDC, [In]ref TRect lprc);
		/// <summary>
		/// uIDEnableItem is read as a command id or a position, depending on the flags in uEnable.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool EnableMenuItem([THandle()]IntPtr hMenu, uint uIDEnableItem, uint uEnable);
		/// <summary>
		/// The result reports the previous state: true means the window was disabled before this
		/// call, not that this call succeeded.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool EnableWindow([THandle()]IntPtr hWnd, LongBool bEnable);
		/// <summary>
		/// With bRevert false, returns a copy of the window menu that the caller may change. With
		/// true, the menu is reset to the default and the result is not a usable menu.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr GetSystemMenu([THandle()]IntPtr hWnd, LongBool bRevert);
		/// <summary>
		/// Only tells whether the handle names an existing window at this moment; the window can be
		/// destroyed right after.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool IsWindow([THandle()]IntPtr hWnd);
		/// <summary>
		/// Sets a top-level window's caption or a control's text.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool SetWindowText([THandle()]IntPtr hWnd, string lpString);
		/// <summary>
		/// nSize is the capacity of lpReturnedString in characters. The result counts the
		/// characters copied, without the terminator, and lpDefault is used when the key is absent.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProfileString", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static uint GetProfileString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpAppName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpKeyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpDefault, [System.Runtime.InteropServices.Out] System.Text.StringBuilder lpReturnedString, uint nSize);
		/// <summary>
		/// Blends the source block onto the destination using the per-pixel and constant alpha set
		/// in p11, which is passed by value.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("msimg32.dll", EntryPoint = "AlphaBlend", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool AlphaBlend([Borland.Vcl.THandle] System.IntPtr DC, int p2, int p3, int p4, int p5, [Borland.Vcl.THandle] System.IntPtr DC6, int p7, int p8, int p9, int p10, Borland.Vcl._BLENDFUNCTION p11);
		/// <summary>
		/// Returns a DC for a device or printer, which must be freed with DeleteDC, not ReleaseDC.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateDC", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		[return: Borland.Vcl.THandle]
		internal extern static System.IntPtr CreateDC([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDriver, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDevice, System.IntPtr lpszOutput, System.IntPtr lpdvmInit);
		/// <summary>
		/// Like CreateDC, but the result only answers queries such as GetDeviceCaps and cannot
		/// draw; it is also freed with DeleteDC.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateIC", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		[return: Borland.Vcl.THandle]
		internal extern static System.IntPtr CreateIC([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDriver, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDevice, System.IntPtr lpszOutput, System.IntPtr lpdvmInit);
		/// <summary>
		/// Frees a DC made by CreateDC, CreateIC or CreateCompatibleDC. Select the original objects
		/// back first so the created ones can be deleted.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteDC", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool DeleteDC([Borland.Vcl.THandle] System.IntPtr DC);
		/// <summary>
		/// Closes a print job after its last EndPage. A value at or below 0 means failure.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "EndDoc", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int EndDoc([Borland.Vcl.THandle] System.IntPtr DC);
		/// <summary>
		/// Finishes one page that StartPage began. Each StartPage needs one EndPage before the next
		/// page or EndDoc.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "EndPage", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int EndPage([Borland.Vcl.THandle] System.IntPtr DC);
		/// <summary>
		/// Draws the metafile p2 scaled to fit p3 on DC.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "PlayEnhMetaFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool PlayEnhMetaFile([Borland.Vcl.THandle] System.IntPtr DC, [Borland.Vcl.THandle] System.IntPtr p2, [System.Runtime.InteropServices.In] ref Borland.Vcl.TRect p3);
		/// <summary>
		/// Begins a print job on a printer DC. It returns a positive job id, or a value at or below
		/// 0 on failure. The pages then follow as StartPage and EndPage pairs, ending with EndDoc,
		/// or with AbortDoc on failure.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "StartDoc", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static int StartDoc([Borland.Vcl.THandle] System.IntPtr DC, [System.Runtime.InteropServices.In] ref Borland.Vcl._DOCINFO p2);
		/// <summary>
		/// Opens a new page in the job that StartDoc began; drawing for that page goes between this
		/// call and EndPage.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "StartPage", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int StartPage([Borland.Vcl.THandle] System.IntPtr DC);
		/// <summary>
		/// qrc is ref because some flags make the call write back the rectangle that is left inside
		/// the edge.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="DrawEdge")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool DrawEdge([THandle] IntPtr hdc, ref TRect qrc, uint edge, uint grfFlags);
		/// <summary>
		/// The left and top edges count as inside and the right and bottom ones do not: in (0, 0,
		/// 10, 10), point (0, 5) gives true and point (10, 5) gives false.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="PtInRect")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool PtInRect([In] ref TRect lprc, TPoint pt);
		/// <summary>
		/// Sends a paint message straight to the window procedure, bypassing the queue, but only
		/// when the update region is not empty.
		/// </summary>
		[DllImport("user32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="UpdateWindow")]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool UpdateWindow([THandle] IntPtr hWnd);
		/// <summary>
		/// With IntPtr.Zero as Bits, the pixel contents are undefined until something draws on
		/// them. The bitmap is freed with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CreateBitmap")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr CreateBitmap(int Width, int Height, int Planes, int BitCount, IntPtr Bits);
		/// <summary>
		/// Returns a memory DC that holds only a 1 by 1 monochrome bitmap until a real bitmap is
		/// selected into it. Free it with DeleteDC.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CreateCompatibleDC")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr CreateCompatibleDC([THandle] IntPtr DC);
		/// <summary>
		/// Builds a brush that tiles Bitmap; the brush is freed with DeleteObject.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="CreatePatternBrush")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr CreatePatternBrush([THandle] IntPtr Bitmap);
		/// <summary>
		/// Stock objects belong to the system, so DeleteObject is never needed for them.
		/// </summary>
		[DllImport("gdi32.dll", SetLastError=true, CharSet=CharSet.Ansi, EntryPoint="GetStockObject")]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr GetStockObject(int Index);
		/// <summary>
		/// Both strings cross as narrow text. lpszDst needs a capacity of at least the source
		/// length, because the call writes one output character for each input character.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="CharToOemA", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool AnsiToOem(string lpszSrc, StringBuilder lpszDst);
		/// <summary>
		/// The sign bit of the short is set while the key is down, so a negative result means
		/// pressed. Bit 0 holds the toggle state for keys such as Caps Lock.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="GetKeyState", SetLastError=true, CharSet=CharSet.Ansi), SuppressUnmanagedCodeSecurity]
		internal static extern short GetKeyState(int nVirtKey);
		// OEM text in, the text wide out (OemToCharW, which CharSet.Auto takes on Windows): Mono passes an Ansi buffer as UTF-8,
		// where å takes two bytes, and the callers size the buffer at one byte a character.
		[DllImport("user32.dll", EntryPoint="OemToCharW", SetLastError=true, CharSet=CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool OemToAnsi([MarshalAs(UnmanagedType.LPStr)] string lpszSrc, StringBuilder lpszDst);
		/// <summary>
		/// Binds the same way as OemToAnsi: with a Unicode charset the lookup finds OemToCharW, so
		/// lpszSrc goes in as narrow bytes and lpszDst comes back wide.
		/// </summary>
		[DllImport("user32.dll", EntryPoint="OemToChar", SetLastError=true, CharSet=CharSet.Unicode), SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool OemToChar([MarshalAs(UnmanagedType.LPStr)] string lpszSrc, StringBuilder lpszDst);
		/// <summary>
		/// Only removes an empty directory; otherwise it returns false and leaves the reason in the
		/// saved last error.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "RemoveDirectory", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool RemoveDirectory(string lpPathName);
		/// <summary>
		/// The same name yields the same format id in every process; 0 means failure.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "RegisterClipboardFormat", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint RegisterClipboardFormat(string lpszFormat);
		/// <summary>
		/// Like the other registry calls here, it returns the error code directly: 0 for success, a
		/// Win32 error otherwise.
		/// </summary>
		[DllImport("ADVAPI32.dll", SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegCloseKey(nint hKey);
		/// <summary>
		/// Opens lpSubKey under hKey with the access mask samDesired. On a 0 return, phkResult
		/// holds a key that must be closed with RegCloseKey.
		/// </summary>
		[DllImport("ADVAPI32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegOpenKeyEx(nint hKey, [In] string lpSubKey, [In] uint ulOptions, [In] uint samDesired, [Out] out nint phkResult);
		/// <summary>
		/// lpcbData is in bytes, not characters. With wide strings, a StringBuilder of capacity 260
		/// calls for 520 on input, and on return the field holds the bytes written, terminator
		/// included.
		/// </summary>
		[DllImport("ADVAPI32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegQueryValueEx(nint hKey, [In] string lpValueName, nint lpReserved, nint lpType, [In] [Out] StringBuilder lpData, [In] [Out] ref int lpcbData);
		/// <summary>
		/// Returns the handle of a module already loaded in the process, without adding a
		/// reference, so the handle is not passed to FreeLibrary.
		/// </summary>
		[DllImport("KERNEL32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Auto, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern nint GetModuleHandle([In] string lpModuleName);
		/// <summary>
		/// Function names are narrow strings, so this import uses the Ansi charset. It returns 0
		/// when the module has no export of that name.
		/// </summary>
		[DllImport("KERNEL32.dll", CharSet = global::System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true, CallingConvention = global::System.Runtime.InteropServices.CallingConvention.StdCall)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern nint GetProcAddress(nint hModule, [In] string lpProcName);
		/// <summary>
		/// lpType receives the value's type. If lpData is too small, the call returns an error and
		/// lpcbData receives the size in bytes needed for a second try.
		/// </summary>
		[DllImport("advapi32.dll", EntryPoint="RegQueryValueEx", CharSet=CharSet.Auto, SetLastError=true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern int RegQueryValueEx([THandle] IntPtr hKey, string lpValueName, IntPtr lpReserved, out uint lpType, [In] [Out] byte[] lpData, ref uint lpcbData);
		/// <summary>
		/// lpType is an integer resource type id and lpName a name string. It returns IntPtr.Zero
		/// when no match exists; the handle then goes to LoadResource.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="FindResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle()]
		internal static extern System.IntPtr FindResource([Borland.Vcl.THandle()] System.IntPtr hModule, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpName, [System.Runtime.InteropServices.In()] int lpType);
		/// <summary>
		/// Takes a handle from LoadResource; resource memory otherwise stays until its module is
		/// unloaded.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="FreeResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool FreeResource([Borland.Vcl.THandle()] System.IntPtr hResData);
		/// <summary>
		/// Returns the locale id of the calling thread, the same kind of value SetThreadLocale
		/// accepts.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="GetThreadLocale")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern uint GetThreadLocale();
		/// <summary>
		/// Like LoadLibrary, with dwFlags changing how the file is searched for or mapped. Each
		/// non-zero result needs its own FreeLibrary.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Auto, EntryPoint="LoadLibraryEx")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle()]
		internal static extern System.IntPtr LoadLibraryEx([System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPTStr)] string lpLibFileName, [Borland.Vcl.THandle()] [System.Runtime.InteropServices.In()] System.IntPtr hFile, [System.Runtime.InteropServices.In()] uint dwFlags);
		/// <summary>
		/// Turns a FindResource handle into a resource data handle; hModule must be the module
		/// FindResource searched.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="LoadResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		[return: Borland.Vcl.THandle()]
		internal static extern System.IntPtr LoadResource([Borland.Vcl.THandle()] System.IntPtr hModule, [Borland.Vcl.THandle()] System.IntPtr hResInfo);
		/// <summary>
		/// Returns a pointer to the resource bytes inside the loaded module. The pointer stays
		/// valid only while that module remains loaded.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="LockResource")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern System.IntPtr LockResource([Borland.Vcl.THandle()] System.IntPtr hResData);
		/// <summary>
		/// Changes the locale of the calling thread only; other threads keep theirs.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", SetLastError=true, CharSet=System.Runtime.InteropServices.CharSet.Ansi, EntryPoint="SetThreadLocale")]
		[System.Security.SuppressUnmanagedCodeSecurity()]
		internal static extern Borland.Delphi.LongBool SetThreadLocale([System.Runtime.InteropServices.In()] uint Locale);
		/// <summary>
		/// Returns the OS id of this process.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint="GetCurrentProcessId", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern uint GetCurrentProcessId();
		/// <summary>
		/// Returns the most recently active popup owned by hWnd, or hWnd itself when it owns none.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="GetLastActivePopup", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		[return: THandle()]
		internal static extern nint GetLastActivePopup([THandle()] nint hWnd);
		/// <summary>
		/// True while the window is minimized.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="IsIconic", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern LongBool IsIconic([THandle()] nint hWnd);
		/// <summary>
		/// The system may refuse the request, in which case the call returns false and the window
		/// only flashes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint="SetForegroundWindow", CharSet=System.Runtime.InteropServices.CharSet.Ansi, SetLastError=true)]
		[System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern LongBool SetForegroundWindow([THandle()] nint hWnd);
		/// <summary>
		/// Fails when lpNewFileName already exists; it does not overwrite.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "MoveFile", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true), System.Security.SuppressUnmanagedCodeSecurity]
		internal static extern Borland.Delphi.LongBool MoveFile(string lpExistingFileName, string lpNewFileName);
		/// <summary>
		/// nBar selects the horizontal bar, the vertical bar or a scroll bar control.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Ansi, SetLastError=true), SuppressUnmanagedCodeSecurity]
		internal static extern int GetScrollPos([In, THandle] IntPtr hWnd, int nBar);
		/// <summary>
		/// On failure this returns IntPtr(-1), not IntPtr.Zero, so callers must compare against -1.
		/// A valid handle is closed with CloseHandle.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "CreateFile", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr CreateFile(string lpFileName, uint dwDesiredAccess, uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, [THandle] IntPtr hTemplateFile);
		/// <summary>
		/// Replaces the whole attribute set with dwFileAttributes; flags not included are cleared.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "SetFileAttributes", CharSet = CharSet.Auto, SetLastError = true), SuppressUnmanagedCodeSecurity]
		internal static extern LongBool SetFileAttributes(string lpFileName, uint dwFileAttributes);
		/// <summary>
		/// Returns IntPtr.Zero when it fails. For movable memory the handle must be locked with
		/// GlobalLock before its bytes can be reached.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalAlloc", SetLastError = true, CharSet = CharSet.Ansi)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr GlobalAlloc(uint uFlags, uint dwBytes);
		/// <summary>
		/// Returns IntPtr.Zero on success and the same handle on failure, the reverse of most calls
		/// here.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalFree", SetLastError = true, CharSet = CharSet.Ansi)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr GlobalFree([THandle] IntPtr hMem);
		/// <summary>
		/// Adds one to the block's lock count and returns its address; every lock needs a matching
		/// GlobalUnlock.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalLock", SetLastError = true, CharSet = CharSet.Ansi)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern IntPtr GlobalLock([THandle] IntPtr hMem);
		/// <summary>
		/// Can exceed the size asked of GlobalAlloc, because the block may be rounded up; 0 means
		/// the handle is invalid.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalSize", SetLastError = true, CharSet = CharSet.Ansi)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern uint GlobalSize([THandle] IntPtr hMem);
		/// <summary>
		/// Removes one lock. The return is false both on failure and when the count reaches zero,
		/// so the saved last error tells the two apart.
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint = "GlobalUnlock", SetLastError = true, CharSet = CharSet.Ansi)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool GlobalUnlock([THandle] IntPtr hMem);
		/// <summary>
		/// Draws hIcon at (xLeft, yTop). When hbrFlickerFreeDraw is non-zero, the drawing is
		/// composed off-screen with that brush as background.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		internal static extern LongBool DrawIconEx([In] [THandle] System.IntPtr hdc, int xLeft, int yTop, [In] [THandle] System.IntPtr hIcon, int cxWidth, int cyWidth, uint istepIfAniCur, [In] [THandle] System.IntPtr hbrFlickerFreeDraw, uint diFlags);
		/// <summary>
		/// A null lpClassName or lpWindowName matches any value for that part. It searches
		/// top-level windows only.
		/// </summary>
		[DllImport("User32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern System.IntPtr FindWindow(string lpClassName, string lpWindowName);
		/// <summary>
		/// Returns the previous parent, or IntPtr.Zero on failure.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetParent", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity]
		[return: THandle]
		internal static extern IntPtr SetParent([THandle] IntPtr hWndChild, [THandle] IntPtr hWndNewParent);
		/// <summary>
		/// Blocks until hHandle is signalled or dwMilliseconds pass; uint.MaxValue waits forever.
		/// It returns 0 when signalled and 258 on timeout.
		/// </summary>
		[DllImport("kernel32.dll", CharSet = CharSet.Ansi, SetLastError = true)]
		[SuppressUnmanagedCodeSecurity()]
		internal static extern uint WaitForSingleObject(IntPtr hHandle, uint dwMilliseconds);
	}
}
