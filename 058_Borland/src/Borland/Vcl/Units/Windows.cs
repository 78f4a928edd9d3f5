/*
 * Exposes the kernel32 functions CopyFile and DeleteFile as P/Invoke methods that return LongBool
 * and record the Win32 error code. The static constructor runs the empty Initialization method
 * once, before the class is first used.
 */
using Borland.Delphi.Units;
using System;
using System.Runtime.InteropServices;
using System.Security;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
internal sealed class Windows 
{
  /// <summary>
  /// With bFailIfExists true, the copy fails when lpNewFileName already exists; after a false
  /// result, Marshal.GetLastWin32Error gives the cause because SetLastError is set.
  /// </summary>
  [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
  [SuppressUnmanagedCodeSecurity]
  internal extern static Delphi.LongBool CopyFile (String lpExistingFileName, 
    String lpNewFileName, Delphi.LongBool bFailIfExists);
  [DllImport("kernel32.dll", CharSet=CharSet.Auto, SetLastError=true)]
  [SuppressUnmanagedCodeSecurity]
  internal extern static Delphi.LongBool DeleteFile (  String  lpFileName);
  static Windows()
  {
    Initialization();
  }
  
  internal static void Initialization()
  {
  }
  
  #region Legacy run-time type information
  private class LegacyTypeInfo
  {
    private Delphi.LongBool BOOL;
    private IntPtr LPCWSTR;
    private IntPtr PSID;
    private IntPtr PSECURITY_DESCRIPTOR;
    private IntPtr FARPROC;
    private IntPtr TFarProc;
    private IntPtr PROC_22;
    private IntPtr ENUMRESTYPEPROC;
    private IntPtr ENUMRESNAMEPROC;
    private IntPtr ENUMRESLANGPROC;
    private IntPtr TWinTrustSubject;
    private IntPtr HDEVNOTIFY;
  }
  #endregion
}
}
