// 001 MvAptaTestFrameUnit: the show and delete items of the test-report submenus (GenerateTestReportOptionPopupMenuPopup).
// An item's Tag counts the listed documents, those of FTestWpDocs not connected to a template; showing opens the document,
// deleting asks first (the report deletion message of the work paper frame).
using Borland.Vcl;
using AuditStorageUnit;
using AuditWpRoutinesUnit;
using CYVEVIAMessagesUnit;
using WordProcessorModelUnit;

namespace MvAptaTestFrameUnit
{
  partial class TMvAptaTestFrame
  {
    public void ShowQueryWp(object Sender) { TWordProcessorModel Wp = TestWp(Sender); if (Wp != null) TWpDlg.ShowDlg(FAppStorageUnit, Wp); }

    public void DeleteQueryWp(object Sender)
    {
      TWordProcessorModel Wp = TestWp(Sender);
      if (Wp != null && TMEPMessages.AskMsg(8732, Borland.Vcl.Units.SysUtils.Format("Vill du ta bort rapporten \"%0:S\"?", new object[] { Wp.Title }), TAskMsgBtn.YesNo) == TAskMsgResult.Yes)
        ((TAuditStorageUnit)FAppStorageUnit).WpModelManager.DeleteModel(Wp.Identifier);
    }

    TWordProcessorModel TestWp(object Sender)
    {
      int Listed = ((TMenuItem)Sender).Tag;
      foreach (TWordProcessorModel Wp in FTestWpDocs)
        if (!TWpRoutines.IsWpConnectedToTemplate(Wp) && Listed-- == 0) return Wp;
      return null;
    }
  }
}
