// 001: the dialog's class reference under the name the Tiger connection passes to ShowDlg.
namespace BureauSaveFileDialogUnit
{
	partial class TBureauSaveFileDialog
	{
		public static class __nbc357edfcf5bff460e0b86b7 { public static ar __nb235c1e93c71e7796b98d39c => ar.Instance; }
	}
}
