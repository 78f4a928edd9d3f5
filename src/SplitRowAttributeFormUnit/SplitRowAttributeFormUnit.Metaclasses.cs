// SplitRowAttributeFormUnit: the class reference (fy, instance uh) that ShowDlg takes and TSplitRowAttribute passes.
namespace SplitRowAttributeFormUnit
{
  partial class TSplitRowAttributeForm {
    public class fy : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static fy uh = new fy(); public fy() { FInstanceTypeHandle = typeof(TSplitRowAttributeForm).TypeHandle; } } }
}
