// 015 MvMemoEditFormUnit: the memo edit dialog (its form class is missing from the first commit; written from its
// callers in 001: CreateModal(class, ReadOnly, ref Text), the text written back only when it returns true).
using Borland.Delphi;
using Borland.Vcl;

namespace MvMemoEditFormUnit
{
  [TUnitName("MvMemoEditFormUnit")]
  public partial class TMvMemoEditForm : TForm
  {
    public TMemo Memo;
    public TButton OKButton, CancelButton;
    public TMvMemoEditForm(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public class MetaTMvMemoEditForm : __na21253d601aa31a4612b438b { public static readonly MetaTMvMemoEditForm Instance = new MetaTMvMemoEditForm(); }
    public static class jd { public static readonly MetaTMvMemoEditForm bqf = MetaTMvMemoEditForm.Instance; }
    public static class hz { public static readonly MetaTMvMemoEditForm boj = MetaTMvMemoEditForm.Instance; }
    public class __nc95882dab095eb541ceb7056 : MetaTMvMemoEditForm { public static new readonly __nc95882dab095eb541ceb7056 __nb235c1e93c71e7796b98d39c = new __nc95882dab095eb541ceb7056(); }
    /// <summary>Shows Text in the memo; true (with the edited text in Text) when an editable memo is confirmed.</summary>
    public static bool CreateModal(MetaTMvMemoEditForm Self, bool ReadOnly, ref string Text)
    {
      TMvMemoEditForm F = new TMvMemoEditForm(null);
      try
      {
        F.Memo.Text = Text;
        F.Memo.ReadOnly = ReadOnly;
        F.OKButton.Enabled = !ReadOnly;
        bool Result = F.ShowModal() == (int)TModalResult.mrOk && !ReadOnly;
        if (Result) Text = F.Memo.Text;
        return Result;
      }
      finally { F.Free(); }
    }
    public void OKButtonClick(object Sender) { ModalResult = TModalResult.mrOk; }
    public void CancelButtonClick(object Sender) { ModalResult = TModalResult.mrCancel; }
  }
}
