// 048: the form's class reference (metaclass) that ShowDlg's callers pass, under the name they use.
namespace EditKeyRatioAttributeFormUnit
{
  partial class TEditKeyRatioAttributeForm {
    public class EditFormFactory : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public static readonly EditFormFactory ap = new EditFormFactory(); public EditFormFactory() { FInstanceTypeHandle = typeof(TEditKeyRatioAttributeForm).TypeHandle; } } }
}
