// 001 MvWorkPaperViewUnit: the report items of the run-query drop-down (RunQueryDropDownPopupMenuPopup) carry in their
// Tag the index of a report of the selected query row; clicking one shows it, or (after asking) deletes it.
using Borland.Vcl;
using AuditStorageUnit;
using AuditWpRoutinesUnit;
using CYVEVIAMessagesUnit;
using WordProcessorModelUnit;

namespace MvWorkPaperViewUnit
{
  partial class TMvWorkPaperFrame
  {
    public void ShowQueryWp(object Sender) { TWordProcessorModel wp = QueryWp(Sender); if (wp != null) TWpDlg.ShowDlg(FAppStorageUnit, wp); }

    public void DeleteQueryWp(object Sender)
    {
      TWordProcessorModel wp = QueryWp(Sender);
      if (wp != null && TMEPMessages.AskMsg(8732, Borland.Vcl.Units.SysUtils.Format("Vill du ta bort rapporten \"%0:S\"?", new object[] { wp.Title }), TAskMsgBtn.YesNo) == TAskMsgResult.Yes) {
        ((TAuditStorageUnit)FAppStorageUnit).WpModelManager.DeleteModel(wp.Identifier);
        UpdateWorkProgramListBox(0);
      }
    }

    TWordProcessorModel QueryWp(object Sender) { int gridRow = SelectionQueriesStringGrid.Row; return gridRow >= 1 ? QueryRow(gridRow - 1)[((TMenuItem)Sender).Tag] : null; }
  }
}
