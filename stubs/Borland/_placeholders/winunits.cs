// placeholder, replaced at merge: the least of the core/vcl helpers' Borland names that the Win32 unit
// classes (Windows, ShellAPI, ShlObj, ActiveX, UxTheme...) need to compile on the winunits branch.
using System;

namespace Borland.Delphi
{
  public struct LongBool
  {
    int value;
    public static implicit operator bool(LongBool b) { return b.value != 0; }
    public static implicit operator LongBool(bool b) { return new LongBool { value = b ? 1 : 0 }; }
    public static explicit operator int(LongBool b) { return b.value; }
  }
}

namespace Borland.Delphi.Units
{
  public sealed class System { public static int GetLastError() { return global::System.Runtime.InteropServices.Marshal.GetLastWin32Error(); } }
}

namespace Borland.Vcl
{
  public sealed class THandleAttribute : Attribute { }
  public sealed class HRESULTAttribute : Attribute { }
  public struct TPoint { public int X, Y; }
  public struct TSize { public int cx, cy; }
  public struct TRect { public int Left, Top, Right, Bottom; }
}

namespace Borland.Vcl.Units
{
  public sealed class Types { }
  public sealed class Messages { }
  public sealed class WinUtils { }
}
