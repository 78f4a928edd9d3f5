// 001: ShowDlg as the sentence menu calls it, without the class reference (ShowDlg does not read it).
namespace SentenceEditFormUnit
{
	partial class TSentenceEditForm
	{
		public static void ShowDlg(SentenceHandlerUnit.TSentenceList SentenceList, string StartText = "") => ShowDlg(null, SentenceList, StartText);
	}
}
