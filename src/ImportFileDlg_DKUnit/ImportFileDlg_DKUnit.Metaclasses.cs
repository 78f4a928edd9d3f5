// ImportFileDlg_DKUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ImportFileDlg_DKUnit
{
  partial class TImportFromDlg_DKForm
  {
    public class Meta : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public Meta() { FInstanceTypeHandle = typeof(TImportFromDlg_DKForm).TypeHandle; } }
  }
}
