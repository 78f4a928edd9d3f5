// TBrowseFolder's Free (TObject's, which its callers name and the class does not declare) and the type of its
// custom-button event (named by TBrowseFolder and TShowPath, not declared).
namespace ShowPathUnit
{
  internal partial class TBrowseFolder { public void Free() { Borland.Delphi.TObjectHelper.Free(this); } }
  internal delegate void TCustomButtonClickEvent(TBrowseFolder Sender, System.IntPtr DialogHandle);
}
