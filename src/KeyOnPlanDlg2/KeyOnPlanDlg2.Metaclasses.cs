// KeyOnPlanDlg2: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace KeyOnPlanDlg2
{
  partial class TKeyOnPlanDlgForm2
  {
    public class MetaTKeyOnPlanDlgForm2 : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public MetaTKeyOnPlanDlgForm2() { FInstanceTypeHandle = typeof(TKeyOnPlanDlgForm2).TypeHandle; } public static readonly MetaTKeyOnPlanDlgForm2 Instance = new MetaTKeyOnPlanDlgForm2(); }
  }
}
