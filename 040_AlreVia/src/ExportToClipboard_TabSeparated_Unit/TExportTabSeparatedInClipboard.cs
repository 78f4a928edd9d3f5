/*
 * Copies the tab-separated body text of the first report found in the container to the clipboard,
 * reusing the file exporter's stream writer. Execute wraps the copy in an export job only when no
 * job is running yet. SendAllPagesToTabSeparatedClipboard fills a memory stream, appends a zero
 * byte, and reads back everything before the first zero as the clipboard text. An empty or missing
 * report raises error 5000 unless the report turns off empty-export warnings.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace ExportToClipboard_TabSeparated_Unit
{
	[TUnitNameAttribute("ExportToClipboard_TabSeparated_Unit")]
	public partial class TExportTabSeparatedInClipboard : ReportGeneratorExportUnit.TExportMethod
	{
		public TExportTabSeparatedInClipboard() : base(Id())
		{
		}
		public override object GetAsObject()
		{
			return this;
		}
		public override void Execute(ReportTypesUnit.IRendableReportContainer ReportContainer, object Options)
		{
			// If an export job is already open, this call joins it, so only the call that started
			// a job also ends it.
			bool StartJob = (!this.FExporting);
			if (StartJob) // Not (FExporting)
			{
				this.StartExportJob(Options);
			} // if

			SendAllPagesToTabSeparatedClipboard(ReportContainer);
			if (StartJob) // Not (FExporting)
			{
				this.EndExportJob();
			} // if

		}
		public override ReportTypesUnit.TExportType GetExportType()
		{
			return ReportTypesUnit.TExportType.etExportDataStructure;
		}
		public override bool HasOptionsPanel()
		{
			return false;
		}
		public override object GetOptions()
		{
			return null;
		}
		public override string get_Caption()
		{
			return Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportTabSeparatedInClipboard_Caption);
		}
		public override string get_GroupCaption()
		{
			return Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportGroupCation_SpreadSheet);
		}
		public static string Id()
		{
			return "TABCLIPBOARD";
		}
		public static void SendAllPagesToTabSeparatedClipboard(ReportTypesUnit.IRendableReportContainer ReportContainer)
		{
			AlreVia.TCyveviaReport CyveviaReport = ReportGeneratorExportUnit.TExportMethod.FindFirstCyveviaReport(ReportContainer);
			// Checked before any stream is built, so the clipboard is left alone when there are no
			// pages.
			if ((CyveviaReport != null && CyveviaReport.PageColl.Count > 0))
			{
				TMemoryStream Stream = new TMemoryStream();
				try
				{
					TClipboard Clipboard = null;
					AnsiString C;
					// A single zero byte, appended after the data, serves as the end marker that
					// IndexOf looks for below.
					C.Data = new byte[] {0};
					ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.SendAllPagesToTabSeparatedStream(ReportContainer, Stream);
					Stream.Write((AnsiChar)(int)C.Data[0], 1);
					Stream.Seek(0L, TSeekOrigin.soBeginning);
					Clipboard = new TClipboard();
					try
					{
						byte[] Memory = Stream.Memory;
						// The position of the first zero byte is the text length: with 10 bytes of
						// text the marker sits at index 10.
						int TextLength = System.Array.IndexOf(Memory, (byte)0);
						Clipboard.SetTextBuf(System.Text.Encoding.Default.GetString(Memory, 0, TextLength));
					}
					finally
					{
						Clipboard.Free(); Clipboard = null;
					} // finally

				}
				finally
				{
					Stream.Free(); Stream = null;
				} // finally

			}
			else if (CyveviaReport == null || !CyveviaReport.DontWarnEmptyExport)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgError, 5000, Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_NoDataToExport_ErrMsg), "", "");
			} // if

		} // SendAllPagesToTabSeparatedClipboard
	} // TExportTabSeparatedInClipboard
} // Units
