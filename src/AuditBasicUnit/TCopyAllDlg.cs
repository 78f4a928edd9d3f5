// CopyAllDlgUnit (001): DlgCopyAll's history routines (nested in the original, the frame is HistoryContext): a combo box
// offers its history id's folders and starts at the current one; a confirmed folder joins its history once.
namespace CopyAllDlgUnit
{
  partial class TCopyAllDlg
  {
    static void GetHistListInTCombobox(ref HistoryContext Frame, byte HistId, Borland.Vcl.TComboBox ComboBox, string Text)
    {
      _UiVar.THistItem Hist = _UiVar.Units._UiVar.HistList.GetHistItem(HistId);
      if (Hist != null) ComboBox.Items.Assign(Hist.TransRec.Strings);
      ComboBox.Text = Text;
    }
    static void SetHistList(ref HistoryContext Frame, byte HistId, string Dir)
    {
      _UiVar.THistItem Hist = _UiVar.Units._UiVar.HistList.GetHistItem(HistId);
      if (Hist == null || Hist.TransRec.Strings.IndexOf(Dir) < 0) UiHist.Units.UiHist.AddHistory(HistId, Dir);
    }
  }
}
