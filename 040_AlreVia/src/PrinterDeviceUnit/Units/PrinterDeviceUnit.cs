/*
 * Declares the Win32 ResetDC call from gdi32 under its Unicode entry point ResetDCW; ResetDC
 * updates a device context from a device-mode block. The static constructor runs an empty
 * initialization hook.
 */
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using CYVEVIAMessagesUnit.Units;
using PrinterSettingsUnit.Units;
using ReportTypesUnit.Units;
using ReportGeneratorManagerUnit.Units;
using ReportGeneratorStrings;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

namespace PrinterDeviceUnit.Units;

public sealed class PrinterDeviceUnit
{
  /// <summary>
  /// DevMode is a raw pointer, so the caller must pass a DEVMODEW block that stays valid for the
  /// whole call. SetLastError lets Marshal.GetLastWin32Error report the cause when a zero handle
  /// comes back.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  [DllImport("gdi32.dll", CharSet = CharSet.Unicode, EntryPoint = "ResetDCW", SetLastError = true)]
  [return: THandle]
  public static extern IntPtr ResetDCW([THandle] IntPtr DC, [In] IntPtr DevMode);

  static PrinterDeviceUnit()
  {
    XXinitializationXX();
  }

  public static void XXinitializationXX()
  {
  }

  private static class TypeReferences
  {
    private static TStringListHelper TStringListHelper;
    private static TPrinterDeviceData TPrinterDeviceData;
    private static TPrinterDevice TPrinterDevice;
  }

  
}
