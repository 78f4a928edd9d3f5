// Stand-in for the Delphi for .NET runtime: the unit namespaces that callers name in `using` lines
// (Borland.Vcl.SysUtils, Borland.Delphi.Classes...) and the SysInit unit. The classes themselves live in
// Borland.Vcl / Borland.Vcl.Units / Borland.Delphi.
namespace Borland.Vcl.Units { public static class SysInit { } }
namespace Borland.Vcl.SysUtils { internal static class _Unit { } }
namespace Borland.Vcl.StrUtils { internal static class _Unit { } }
namespace Borland.Vcl.DateUtils { internal static class _Unit { } }
namespace Borland.Vcl.Math { internal static class _Unit { } }
namespace Borland.Vcl.Variants { internal static class _Unit { } }
namespace Borland.Vcl.Types { internal static class _Unit { } }
namespace Borland.Vcl.TypesUnit { internal static class _Unit { } }
namespace Borland.Vcl.SysInit { internal static class _Unit { } }
namespace Borland.VclRtl { internal static class _Unit { } }
namespace Borland.VclRtl.Classes { internal static class _Unit { } }
namespace Borland.Delphi.Classes { internal static class _Unit { } }
namespace Borland.Delphi.SysUtils { internal static class _Unit { } }
namespace Borland.Delphi.System { internal static class _Unit { } }
namespace Borland.Delphi.Types { internal static class _Unit { } }
namespace Borland.Delphi.Windows { internal static class _Unit { } }
namespace Borland.Delphi.Data { internal static class _Unit { } }
namespace Borland.Delphi.Exceptions { internal static class _Unit { } }
namespace Borland.Delphi.Interfaces { internal static class _Unit { } }
namespace Borland.Delphi.Forms { internal static class _Unit { } }
namespace Borland.Delphi.Graphics { internal static class _Unit { } }
namespace Borland.Delphi.Consts { internal static class _Unit { } }
namespace Borland.Delphi.Variants { internal static class _Unit { } }
namespace Borland.Delphi.Strings { internal static class _Unit { } }
namespace Borland.Delphi.Math { internal static class _Unit { } }
namespace Borland.Delphi.Collections { internal static class _Unit { } }
namespace Borland.Delphi.Runtime { internal static class _Unit { } }
namespace Borland.Delphi
{
  /// <summary>String helpers of the Delphi for .NET compiler: StrRef hands a string literal on as it is.</summary>
  public static class Utils { public static string StrRef(string s) => s ?? ""; }
}
namespace Borland.Vcl
{
  /// <summary>Conversions between handles (IntPtr) and integers (Windows unit's THandle helper).</summary>
  public static class THandleHelper
  {
    public static long op_Implicit(System.IntPtr h) => h.ToInt64();
    public static System.IntPtr op_Implicit(long v) => new System.IntPtr(v);
    public static System.IntPtr op_Implicit(uint Value) => new System.IntPtr(unchecked((int)Value));
    public static System.IntPtr op_Implicit(int Value) => new System.IntPtr(Value);
  }
}
namespace Borland.Delphi.Strings.anonymous_method_types { internal static class _Unit { } }
namespace Borland.Delphi.Retrieved { internal static class _Unit { } }
namespace Borland.Delphi.Dialogs { internal static class _Unit { } }
namespace Borland.Delphi.ExportNamespace { internal static class _Unit { } }
namespace Borland.Delphi.Delegates { internal static class _Unit { } }
namespace Borland.Delphi.Compatibility { internal static class _Unit { } }
namespace Borland.Delphi.Callbacks { internal static class _Unit { } }
namespace Borland.Delphi.ReportsUnit { internal static class _Unit { } }
namespace Borland.Delphi.SysInit { internal static class _Unit { } }
namespace Borland.Delphi.StrConst { internal static class _Unit { } }
namespace Borland.Delphi.NI { internal static class _Unit { } }
namespace Borland.Delphi.Sets { internal static class _Unit { } }
namespace Borland.Delphi.RTL { internal static class _Unit { } }
namespace Borland.Delphi.Printers { internal static class _Unit { } }
namespace Borland.Delphi.Controls { internal static class _Unit { } }
namespace Borland.Delphi.ComTypes { internal static class _Unit { } }
namespace Borland.Delphi.XML { internal static class _Unit { } }
namespace Borland.Delphi.StdCtrls { internal static class _Unit { } }
namespace Borland.Delphi.ObjPas { internal static class _Unit { } }
namespace Borland.Delphi.System.Variant { internal static class _Unit { } }
