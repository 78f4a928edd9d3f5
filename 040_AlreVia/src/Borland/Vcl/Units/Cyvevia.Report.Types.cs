using System;
using System.Text;

namespace Borland.Vcl.Units
{
#if WIN32_UNIT_REPEAT // repeat of 070 ActiveX.cs and 004 Windows.cs
	/// <summary>
	/// Unit class with no members of its own here. Its static constructor only makes sure its
	/// dependencies are initialized in the listed order.
	/// </summary>
	internal sealed class ActiveX
	{
		internal static void InitializeUnit()
		{
		}
		
		static ActiveX()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			InitializeUnit();
		}
	}
	
	/// <summary>
	/// Win32 entry points used for printing and drawing pages. Handles obtained through these calls
	/// must be released with the matching call: CreateDC/CreateIC with DeleteDC, and GetDC with
	/// ReleaseDC.
	/// </summary>
	internal sealed class Windows
	{
		/// <summary>
		/// Reads the error code stored by the last P/Invoke declared with SetLastError = true. Call
		/// it right after the failing native call, because any later native call may overwrite the
		/// code.
		/// </summary>
		internal static uint GetLastError()
		{
			uint i = (uint)(Borland.Delphi.Units.System.GetLastError());
			return i;
		}
		
		internal static void InitializeUnit()
		{
		}
		
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			InitializeUnit();
		}
		
		/// <summary>
		/// nSize counts characters, so the StringBuilder's capacity must be at least nSize. The
		/// return value is the number of characters copied, not counting the terminating null.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProfileString", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static uint GetProfileString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpAppName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpKeyName, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpDefault, [System.Runtime.InteropServices.Out] System.Text.StringBuilder lpReturnedString, uint nSize);
		
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "OutputDebugString", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static void OutputDebugString([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpOutputString);
		
		/// <summary>
		/// Cancels a print job opened by StartDoc. Use it instead of EndDoc on a failure path, so
		/// the spooler does not print a partial job.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "AbortDoc", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int AbortDoc([Borland.Vcl.THandle] System.IntPtr DC);
		
		/// <summary>
		/// Parameters follow the native order: destination DC, x, y, width, height, then source DC,
		/// x, y, width, height, then the blend settings. A non-zero return means success.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("msimg32.dll", EntryPoint = "AlphaBlend", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool AlphaBlend([Borland.Vcl.THandle] System.IntPtr DC, int p2, int p3, int p4, int p5, [Borland.Vcl.THandle] System.IntPtr DC6, int p7, int p8, int p9, int p10, Borland.Vcl._BLENDFUNCTION p11);

		/// <summary>
		/// lpszOutput and lpdvmInit are raw pointers. Passing IntPtr.Zero for lpdvmInit makes the
		/// driver use its own default settings.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateDC", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		[return: Borland.Vcl.THandle]
		internal extern static System.IntPtr CreateDC([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDriver, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDevice, System.IntPtr lpszOutput, System.IntPtr lpdvmInit);

		/// <summary>
		/// Information context: it can be queried for capabilities such as GetDeviceCaps or text
		/// metrics, but it cannot be drawn on. It is released with DeleteDC.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "CreateIC", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		[return: Borland.Vcl.THandle]
		internal extern static System.IntPtr CreateIC([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDriver, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string lpszDevice, System.IntPtr lpszOutput, System.IntPtr lpdvmInit);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "DeleteDC", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool DeleteDC([Borland.Vcl.THandle] System.IntPtr DC);

		/// <summary>
		/// Ends a job started with StartDoc. Every StartPage must be matched by an EndPage before
		/// this call.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "EndDoc", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int EndDoc([Borland.Vcl.THandle] System.IntPtr DC);

		/// <summary>
		/// StartPage and EndPage must alternate between StartDoc and EndDoc. A return value of zero
		/// or less means failure.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "EndPage", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int EndPage([Borland.Vcl.THandle] System.IntPtr DC);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetDeviceCaps", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int GetDeviceCaps([Borland.Vcl.THandle] System.IntPtr DC, int Index);

		/// <summary>
		/// TM is only valid when the call returns true. Its values are in the logical units of the
		/// DC's current mapping mode.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "GetTextMetrics", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool GetTextMetrics([Borland.Vcl.THandle] System.IntPtr DC, [System.Runtime.InteropServices.Out] out Borland.Vcl.tagTEXTMETRIC TM);

		/// <summary>
		/// p3 is the target rectangle in logical units; the metafile is stretched to fit it.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "PlayEnhMetaFile", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool PlayEnhMetaFile([Borland.Vcl.THandle] System.IntPtr DC, [Borland.Vcl.THandle] System.IntPtr p2, [System.Runtime.InteropServices.In] ref Borland.Vcl.TRect p3);

		/// <summary>
		/// SavedDC is the value returned by SaveDC. A negative value counts back from the most
		/// recent save, so -1 restores the last one.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "RestoreDC", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool RestoreDC([Borland.Vcl.THandle] System.IntPtr DC, int SavedDC);

		/// <summary>
		/// Returns zero on failure. Each successful save must be balanced by RestoreDC, so
		/// mapping-mode and alignment changes do not carry over to later drawing on the same DC.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SaveDC", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int SaveDC([Borland.Vcl.THandle] System.IntPtr DC);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetBkMode", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int SetBkMode([Borland.Vcl.THandle] System.IntPtr DC, int BkMode);

		/// <summary>
		/// The window and viewport extents set below only take effect in the anisotropic or
		/// isotropic mapping modes, so call this first.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetMapMode", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int SetMapMode([Borland.Vcl.THandle] System.IntPtr DC, int p2);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetTextAlign", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static uint SetTextAlign([Borland.Vcl.THandle] System.IntPtr DC, uint Flags);

		/// <summary>
		/// The last argument receives the previous extent. Pass IntPtr.Zero when the old value is
		/// not needed.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetViewportExtEx", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool SetViewportExtEx([Borland.Vcl.THandle] System.IntPtr DC, int XExt, int YExt, System.IntPtr Size);

		/// <summary>
		/// Passing IntPtr.Zero as Point discards the previous origin.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetViewportOrgEx", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool SetViewportOrgEx([Borland.Vcl.THandle] System.IntPtr DC, int X, int Y, System.IntPtr Point);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "SetWindowExtEx", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool SetWindowExtEx([Borland.Vcl.THandle] System.IntPtr DC, int XExt, int YExt, System.IntPtr Size);

		/// <summary>
		/// Returns a positive job identifier on success, and zero or less on failure. p2 must stay
		/// valid for the whole call.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "StartDoc", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static int StartDoc([Borland.Vcl.THandle] System.IntPtr DC, [System.Runtime.InteropServices.In] ref Borland.Vcl._DOCINFO p2);
		
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("gdi32.dll", EntryPoint = "StartPage", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int StartPage([Borland.Vcl.THandle] System.IntPtr DC);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "EnableMenuItem", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool EnableMenuItem([Borland.Vcl.THandle] System.IntPtr hMenu, uint uIDEnableItem, uint uEnable);

		/// <summary>
		/// Every DC obtained here must be given back with ReleaseDC using the same hWnd.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetDC", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[return: Borland.Vcl.THandle]
		internal extern static System.IntPtr GetDC([Borland.Vcl.THandle] System.IntPtr hWnd);

		/// <summary>
		/// With bRevert false, this returns the window's current system menu so it can be changed.
		/// With bRevert true, the menu is reset instead.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMenu", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		[return: Borland.Vcl.THandle]
		internal extern static System.IntPtr GetSystemMenu([Borland.Vcl.THandle] System.IntPtr hWnd, Borland.Delphi.LongBool bRevert);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetSystemMetrics", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int GetSystemMetrics(int nIndex);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "GetWindowRect", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool GetWindowRect([Borland.Vcl.THandle] System.IntPtr hWnd, [System.Runtime.InteropServices.Out] out Borland.Vcl.TRect lpRect);

		/// <summary>
		/// The rectangle is changed in place; both edges on each axis move by dx and dy.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "OffsetRect", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool OffsetRect([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] ref Borland.Vcl.TRect lprc, int dx, int dy);

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "ReleaseDC", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static int ReleaseDC([Borland.Vcl.THandle] System.IntPtr hWnd, [Borland.Vcl.THandle] System.IntPtr hDC);
	}
#endif
	
	/// <summary>
	/// Printer-spooler entry points. Every handle from OpenPrinter must be closed with
	/// ClosePrinter.
	/// </summary>
	internal sealed class WinSpool
	{
		internal static void InitializeUnit()
		{
		}
		
		static WinSpool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WinSpool).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			InitializeUnit();
		}

		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "ClosePrinter", CharSet = System.Runtime.InteropServices.CharSet.Ansi, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool ClosePrinter([Borland.Vcl.THandle] System.IntPtr hPrinter);

		/// <summary>
		/// When pOutput is IntPtr.Zero, the call returns the number of entries the capability would
		/// write, so a buffer can be sized before a second call.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "DeviceCapabilities", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static int DeviceCapabilities([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pDevice, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pPort, ushort fwCapability, System.IntPtr pOutput, System.IntPtr DevMode);

		/// <summary>
		/// When fMode is zero and both DEVMODE pointers are IntPtr.Zero, the call returns the
		/// buffer size in bytes that the output DEVMODE needs.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "DocumentProperties", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static int DocumentProperties([Borland.Vcl.THandle] System.IntPtr hWnd, [Borland.Vcl.THandle] System.IntPtr hPrinter, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pDeviceName, System.IntPtr pDevModeOutput, System.IntPtr pDevModeInput, uint fMode);

		/// <summary>
		/// phPrinter is only valid when the call returns true. pDefault may be IntPtr.Zero to use
		/// the default access rights.
		/// </summary>
		[System.Security.SuppressUnmanagedCodeSecurity]
		[System.Runtime.InteropServices.DllImport("winspool.drv", EntryPoint = "OpenPrinter", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
		internal extern static Borland.Delphi.LongBool OpenPrinter([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string pPrinterName, [Borland.Vcl.THandle, System.Runtime.InteropServices.Out] out System.IntPtr phPrinter, System.IntPtr pDefault);
	}
}

namespace ReportTypesUnit.Units
{
	/// <summary>
	/// Report-wide constants and default print settings. Static fields that are not readonly hold
	/// value-type defaults, so each read copies the struct.
	/// </summary>
	public sealed class ReportTypesUnit
	{
		public readonly static string cPropertyBackground;
		public readonly static string cPropertyFields;
		public readonly static string cPropertyPreprinted;
		public readonly static string cPropertyInactive;
		public readonly static string cPropertyLandscape;
		public const char cTab = '\t';
		public const char cCR = '\r';
		public const char cLF = '\n';
		public const string cCRLF = "\r\n";
		public const char cSpace = ' ';
		/// <summary>
		/// With 72 points per inch, one point is 25.4 / 72, about 0.3528 mm; a 25 mm margin is
		/// about 0.984 inch.
		/// </summary>
		public const double cMmPerInch = 25.4;
		public const byte cPtPerInch = 72;
		/// <summary>
		/// Millimetre sizes with two values per row, filled in by the static constructor: row 0 is
		/// 297 x 420 and row 1 is 210 x 297.
		/// </summary>
		public readonly static double[,] cPageSizeMetricsArray;
		public const sbyte cAutoSize = -1;
		public const sbyte cAutoDec = -1;
		/// <summary>
		/// These negative printer indexes are markers, not list positions: -1 means the default
		/// printer, -2 means the printer set elsewhere, and -3 means undefined.
		/// </summary>
		public const sbyte cDefaultPrinterIndex = -1;
		public const sbyte cUseSetPrinterIndex = -2;
		public const sbyte cUndefinedPrinterIndex = -3;
		/// <summary>
		/// The default and undefined tray indexes share the value -1, so a comparison on the index
		/// alone cannot tell them apart.
		/// </summary>
		public const sbyte cDefaultPaperTrayIndex = -1;
		public const sbyte cUndefinedPaperTrayIndex = -1;
		public const byte cUndefinedPaperTrayCode = 0;
		public const sbyte cManualPaperTrayIndex = -2;
		public const sbyte cUndefinedPageNo = -1;
		public const sbyte cUndefinedPaperSizeIndex = -1;
		public const char cUndefinedPageSequence = '?';
		public const uint cAHugeInteger = 99999;
		public static TPageMarginsMM cDefaultMarginsMM;
		public static TPageMarginsMM cZeroMarginsMM;
		/// <summary>
		/// Marker value for a margin that has not been set. Real margins are never negative, so
		/// test for this value before doing any arithmetic with it.
		/// </summary>
		public const double cUndefinedMarginMM = -9999.0;
		public static TPageMarginsMM cUndefinedMarginsMM;
		public static TScale cDefaultScale;
		public static TPointMM cDefaultOffsetMM;
		public static Borland.Vcl.TPoint cDefaultOffset;
		public readonly static TPaperSize cDefaultPaperSize;
		public readonly static TDuplexMode cDefaultDuplexMode;
		public readonly static Borland.Vcl.TPrinterOrientation cDefaultPageOrientation;
		public readonly static TScalingMode cDefaultScalingMode;
		public readonly static TMarginUsage cDefaultMarginUsage;
		public readonly static TPageNumberUsage cDefaultPageNumberUsage;
		public readonly static TPageOrientationUsage cDefaultOrientationUsage;
		/// <summary>
		/// Printer command numbers passed to the preview and export entry points. Callers depend on
		/// these exact values, so they must not be renumbered.
		/// </summary>
		public const byte cDefaultPrinterSetting = 0;
		public static TPrintoutOptions cDefaultPrintoutOptions;
		public const sbyte cContainerNotFound = -1;
		public readonly static uint[] cPaperSizeCodes;
		public readonly static uint[] cPaperOrientationCodes;
		public readonly static uint[] cDuplexModeCodes;
		public readonly static uint cManualPaperTrayCode;
		public const byte dll_PrevShowPage = 2;
		public const byte dll_PrevPageCount = 3;
		public const byte dll_PrevSetDC = 4;
		public const byte dll_PrevPrint = 5;
		public const byte dll_PrevExportRTF = 6;
		public const byte dll_PrevExportExcel = 7;
		public const byte dll_PrevExportTabClipboard = 8;
		public const byte dll_PrevExportInternWp = 9;
		public const byte dll_InitQRPreviewImage = 10;
		public const byte dll_PrevExportExcelOLE = 11;
		public const byte dll_PrevExportWordOLE = 12;
		public const byte dll_PrevExportPDF = 13;
		
		public static void InitializeUnit()
		{
		}
		
		static ReportTypesUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit).TypeHandle);
			// These strings and arrays are readonly static fields, so they can only be assigned
			// here in the static constructor.
			cPropertyBackground = "background";
			cPropertyFields = "fields";
			cPropertyPreprinted = "preprinted";
			cPropertyInactive = "inactive";
			cPropertyLandscape = "landscape";
			// Each struct local below gets every one of its fields assigned before it is copied.
			// C# definite assignment rejects copying a struct local that has a field left unset.
			TPrintoutOptions options;
			TPageMarginsMM defaultMargins, zeroMargins, undefinedMargins;
			TScale defaultScale;
			TPointMM defaultOffsetMM;
			Borland.Vcl.TPoint defaultOffset;
			TPageMarginsMM marginsMM, specialMarginsMM;
			double[,] pageSizes = new double[2, 2];
			pageSizes[0 , 0] = 297.0;
			pageSizes[0 , 1] = 420.0;
			pageSizes[1 , 0] = 210.0;
			pageSizes[1 , 1] = 297.0;
			cPageSizeMetricsArray = pageSizes;
			// Designer default margins: a wider 25 mm left edge and 15 mm on the other three
			// sides. The printout defaults further down use zero margins instead.
			defaultMargins.Left = 25.0;
			defaultMargins.Top = 15.0;
			defaultMargins.Right = 15.0;
			defaultMargins.Bottom = 15.0;
			cDefaultMarginsMM = defaultMargins;
			zeroMargins.Left = 0.0;
			zeroMargins.Top = 0.0;
			zeroMargins.Right = 0.0;
			zeroMargins.Bottom = 0.0;
			cZeroMarginsMM = zeroMargins;
			undefinedMargins.Left = cUndefinedMarginMM;
			undefinedMargins.Top = cUndefinedMarginMM;
			undefinedMargins.Right = cUndefinedMarginMM;
			undefinedMargins.Bottom = cUndefinedMarginMM;
			cUndefinedMarginsMM = undefinedMargins;
			defaultScale.X = 1.0;
			defaultScale.Y = 1.0;
			cDefaultScale = defaultScale;
			defaultOffsetMM.X = 0.0;
			defaultOffsetMM.Y = 0.0;
			cDefaultOffsetMM = defaultOffsetMM;
			defaultOffset.X = 0;
			defaultOffset.Y = 0;
			cDefaultOffset = defaultOffset;
			cDefaultPaperSize = TPaperSize.psA4;
			cDefaultDuplexMode = TDuplexMode.dmNoDuplex;
			cDefaultPageOrientation = Borland.Vcl.TPrinterOrientation.poPortrait;
			cDefaultScalingMode = TScalingMode.smNoMovingOrScaling;
			cDefaultMarginUsage = TMarginUsage.muSameOnAllPages;
			cDefaultPageNumberUsage = TPageNumberUsage.pnuDesigned;
			cDefaultOrientationUsage = TPageOrientationUsage.pouDesigned;
			// "?" matches cUndefinedPageSequence, meaning no page sequence has been chosen.
			options.PageSequence = "?";
			options.FolderPages = false;
			options.PageNumberUsage = TPageNumberUsage.pnuDesigned;
			options.Copies = 1;
			options.CollateReports = true;
			options.Turn180Degrees = false;
			options.PagesPerSheet = 1;
			options.PaperOrientation = Borland.Vcl.TPrinterOrientation.poPortrait;
			options.PaperSize = TPaperSize.psA4;
			options.DuplexMode = TDuplexMode.dmNoDuplex;
			// Same value as cDefaultPaperTrayIndex, so the default printout uses the printer's
			// default tray.
			options.PaperTrayIndex = -1;
			options.OrientationUsage = TPageOrientationUsage.pouDesigned;
			options.MarginUsage = TMarginUsage.muSameOnAllPages;
			marginsMM.Left = 0.0;
			marginsMM.Top = 0.0;
			marginsMM.Right = 0.0;
			marginsMM.Bottom = 0.0;
			options.MarginsMM = marginsMM;
			specialMarginsMM.Left = 0.0;
			specialMarginsMM.Top = 0.0;
			specialMarginsMM.Right = 0.0;
			specialMarginsMM.Bottom = 0.0;
			options.SpecialMarginsMM = specialMarginsMM;
			options.ScalingMode = TScalingMode.smNoMovingOrScaling;
			cDefaultPrintoutOptions = options;
			// Native codes kept in the same order as the members of the matching enum, so they are
			// looked up by that order.
			cPaperSizeCodes = new uint[]{8, 9};
			cPaperOrientationCodes = new uint[]{1, 2};
			cDuplexModeCodes = new uint[]{1, 2, 3};
			cManualPaperTrayCode = 4;
			// Dependent units are initialized only after this unit's own fields are set. None of
			// the values above read from those units.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Printers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportCommonUnit.Units.ReportCommonUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			InitializeUnit();
		}
	}
}
