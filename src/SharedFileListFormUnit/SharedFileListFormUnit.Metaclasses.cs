// SharedFileListFormUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace SharedFileListFormUnit
{
  partial class TSharedFormResObj
  {
    public class wu : Borland.Delphi.__na21253d601aa31a4612b438b { public wu() { FInstanceTypeHandle = typeof(TSharedFormResObj).TypeHandle; } }
  }
  partial class TFileListObj
  {
    public class ww : Borland.Delphi.__na21253d601aa31a4612b438b { public ww() { FInstanceTypeHandle = typeof(TFileListObj).TypeHandle; } }
  }
  partial class TSharedFileListForm
  {
    public class wv : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public wv() { FInstanceTypeHandle = typeof(TSharedFileListForm).TypeHandle; } public static readonly wv cdt = new wv(); }
  }
}
