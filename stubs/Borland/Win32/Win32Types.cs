// Stand-in for the Win32 records, callbacks and interfaces that VCL.NET's Windows, ShellAPI, ShlObj and
// UxTheme units declare in namespace Borland.Vcl (the Win32 SDK layouts, with the field names the callers use),
// and the UxTheme unit's library state (no uxtheme.dll under Mono: the library stays unavailable).
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct _OSVERSIONINFO
  {
    public uint dwOSVersionInfoSize, dwMajorVersion, dwMinorVersion, dwBuildNumber, dwPlatformId;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)] public string szCSDVersion;
  }

  public struct tagMSG { public IntPtr hwnd; public uint message; public IntPtr wParam, lParam; public uint time; public TPoint pt; }
  public struct tagCWPSTRUCT { public IntPtr lParam, wParam; public uint message; public IntPtr hwnd; }
  public struct tagWINDOWPOS { public IntPtr hwnd, hwndInsertAfter; public int x, y, cx, cy; public uint flags; }
  public struct tagNCCALCSIZE_PARAMS { public TRect rgrc0, rgrc1, rgrc2; public IntPtr lppos; }
  public struct tagMEASUREITEMSTRUCT { public uint CtlType, CtlID, itemID, itemWidth, itemHeight; public IntPtr itemData; }

  public struct tagPAINTSTRUCT
  {
    public IntPtr hdc; public LongBool fErase; public TRect rcPaint; public LongBool fRestore, fIncUpdate;
    [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32)] public byte[] rgbReserved;
  }

  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct tagTEXTMETRIC
  {
    public int tmHeight, tmAscent, tmDescent, tmInternalLeading, tmExternalLeading, tmAveCharWidth, tmMaxCharWidth,
      tmWeight, tmOverhang, tmDigitizedAspectX, tmDigitizedAspectY;
    public char tmFirstChar, tmLastChar, tmDefaultChar, tmBreakChar;
    public byte tmItalic, tmUnderlined, tmStruckOut, tmPitchAndFamily, tmCharSet;
  }

  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct _DOCINFO { public int cbSize; public string lpszDocName, lpszOutput, lpszDatatype; public uint fwType; }
  public struct _PROCESS_INFORMATION { public IntPtr hProcess, hThread; public uint dwProcessId, dwThreadId; }
  public struct _BLENDFUNCTION { public byte BlendOp, BlendFlags, SourceConstantAlpha, AlphaFormat; }

  public delegate IntPtr TFNWndProc(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);
  public delegate IntPtr TFNHookProc(int nCode, IntPtr wParam, IntPtr lParam);

  // ShellAPI
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1)]
  public struct _SHFILEOPSTRUCT
  {
    public IntPtr Wnd; public uint wFunc; public string pFrom, pTo; public ushort fFlags;
    public LongBool fAnyOperationsAborted; public IntPtr hNameMappings; public string lpszProgressTitle;
  }
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct _SHFILEOPSTRUCT64
  {
    public IntPtr Wnd; public uint wFunc; public string pFrom, pTo; public ushort fFlags;
    public LongBool fAnyOperationsAborted; public IntPtr hNameMappings; public string lpszProgressTitle;
  }
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct _SHFILEINFO
  {
    public IntPtr hIcon; public int iIcon; public uint dwAttributes;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)] public string szDisplayName;
    [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 80)] public string szTypeName;
  }
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct _SHELLEXECUTEINFO
  {
    public uint cbSize, fMask; public IntPtr Wnd; public string lpVerb, lpFile, lpParameters, lpDirectory; public int nShow;
    public IntPtr hInstApp, lpIDList; public string lpClass; public IntPtr hkeyClass; public uint dwHotKey; public IntPtr hIcon, hProcess;
  }

  // ShlObj
  public delegate int BFFCALLBACK(IntPtr Wnd, uint uMsg, IntPtr lParam, IntPtr lpData);
  [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
  public struct _browseinfo
  {
    public IntPtr hwndOwner, pidlRoot, pszDisplayName; public string lpszTitle; public uint ulFlags;
    public BFFCALLBACK lpfn; public IntPtr lParam; public int iImage;
  }
  [ComImport, Guid("000214E6-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IShellFolder
  {
    [PreserveSig] int ParseDisplayName(IntPtr hwnd, IntPtr pbc, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName,
      out uint pchEaten, out IntPtr ppidl, ref uint pdwAttributes);
  }

  // UxTheme
  public enum THEMESIZE { TS_MIN, TS_TRUE, TS_DRAW }
  public static class ThemeAvailableStatics { public static class Vcl { public static class Values { public static bool ThemeLibraryAvailable; } } }
  public static class ThemeCheckedStatics { public static class Vcl { public static class Values { public static bool ThemeLibraryChecked; } } }
  // winspool DEVMODE (TPrinterDevice keeps one; its fields are read through the printer API only)
  public struct _devicemode { public uint dmFields; public string dmDeviceName; }
  // the Windows unit's registry access rights (REGSAM)
  public static class tagREGSAM { public const uint KEY_READ = 0x20019; }
}
