// 001: the risk dialog's class reference under the name ShowDlg and its callers give it (Meta).
namespace RiskDialogFormUnit
{
  partial class TRiskDialogForm
  {
    public new class Meta : Borland.Vcl.TForm.Meta
    {
      public static new readonly Meta Instance = new Meta();
      public Meta() { FInstanceTypeHandle = typeof(TRiskDialogForm).TypeHandle; }
    }
  }
}
