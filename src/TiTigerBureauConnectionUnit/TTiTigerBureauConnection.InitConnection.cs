// TiTigerBureauConnectionUnit.TTiTigerBureauConnection.InitConnection, which TTigerConnection calls when it opens
// the bureau connection (the first commit lacks its body): asks the bureau server for its version through the
// basic facade, keeps it (the minor number carries the patch level in its thousands, 2003: patch 2, minor 3) and
// checks it with CheckServerVersion. No server: false. Once connected it fills the bureau's fixed address and phone
// types and services (the Init* methods nothing else calls) and hooks the bureau's save dialogs: the names of the
// client's documents, and the PDF save dialog's "save to the client" (TBureauSaveFileDialog.ShowSavePdfDlg).
namespace TiTigerBureauConnectionUnit
{
  partial class TTiTigerBureauConnection
  {
    public override bool InitConnection(int MinMajorVersion, int MinMinorVersion)
    {
      int major, minor;
      if (!BureauServerTalkUnit.TBureauBasicFacadeTalk.GetInstance().InitConnection_2(out major, out minor)) return false;
      FServerMajorVersion = major;
      FServerPatchVersion = minor >= 1000 ? minor / 1000 : 0;
      FServerMinorVersion = minor % 1000;
      if (!CheckServerVersion(MinMajorVersion, MinMinorVersion)) return false;
      InitAddressTypes(); InitPhoneNumberTypes(); InitServices();
      BureauSaveFileDialogUnit.TBureauSaveFileDialog.OnGetCyveviaFileNamesEvent = GetCyveviaFileNamesEvent;
      SavePdfDialogUnit.TSavePdfDialog.OnShowSavePdfToBureauDlgEvent = (SavePdfDialogUnit.TEditPdfSettingsEvent e, ref string f, out bool l) => BureauSaveFileDialogUnit.TBureauSaveFileDialog.ShowSavePdfDlg(null, e, ref f, out l);
      return true;
    }
  }
}
