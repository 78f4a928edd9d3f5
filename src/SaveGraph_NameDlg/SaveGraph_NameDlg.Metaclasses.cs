// SaveGraph_NameDlg: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace SaveGraph_NameDlg
{
  partial class TSaveGraph_Name
  {
    public class TMeta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public TMeta() { FInstanceTypeHandle = typeof(TSaveGraph_Name).TypeHandle; } }
  }
}
