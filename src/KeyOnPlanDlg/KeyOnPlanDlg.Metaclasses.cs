// KeyOnPlanDlg: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace KeyOnPlanDlg
{
  partial class TKeyOnPlanDlgForm
  {
    public class mc : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public mc() { FInstanceTypeHandle = typeof(TKeyOnPlanDlgForm).TypeHandle; } public static readonly mc bte = new mc(); }
  }
}
