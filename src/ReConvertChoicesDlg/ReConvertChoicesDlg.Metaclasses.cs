// ReConvertChoicesDlg: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ReConvertChoicesDlg
{
  partial class TConvertChoicesDlg
  {
    public class adu : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public adu() { FInstanceTypeHandle = typeof(TConvertChoicesDlg).TypeHandle; } }
  }
}
