/*
 * Writes the body rows of the first report in a container as tab-separated text lines, either to a
 * file chosen in a save dialog or to any stream a caller passes. Execute opens the dialog inside
 * an export job, which it starts only when none is running. SendAllPagesToTabSeparatedFile creates
 * the file and reports any failure as error 5001, and SendAllPagesToTabSeparatedStream walks every
 * page's body rows. Each row becomes its text cells joined by tabs, with spaces stripped from
 * numbers, encoded in the system default code page and ended by CR LF.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace ExportToFile_TabSeparated_Unit
{
	[TUnitNameAttribute("ExportToFile_TabSeparated_Unit")]
	public partial class TExportTabSeparatedFile : ReportGeneratorExportUnit.TExportMethod
	{
		public TExportTabSeparatedFile() : base(Id())
		{
		}
		public override object GetAsObject()
		{
			return this;
		}
		public override void Execute(ReportTypesUnit.IRendableReportContainer ReportContainer, object Options)
		{
			TSaveDialog OpenFileDlg = null;
			bool StartJob = (!this.FExporting);
			if (StartJob) // Not (FExporting)
			{
				this.StartExportJob(Options);
			} // if

			OpenFileDlg = new TSaveDialog(null);
			try
			{
				OpenFileDlg.DefaultExt = ".txt";
				OpenFileDlg.Filter = "text-files (*.txt)|*.TXT";
				OpenFileDlg.InitialDir = "";
				// The suggested name is the current document's file name with ".txt" appended.
				// Cancelling the dialog writes nothing but still ends the job.
				OpenFileDlg.FileName = System.String.Concat(ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().GetDocumentFileName(), ".txt");
				if (OpenFileDlg.Execute()) // If
				{
					SendAllPagesToTabSeparatedFile(ReportContainer, OpenFileDlg.FileName);
				} // if

			}
			finally
			{
				OpenFileDlg.Free(); OpenFileDlg = null;
			} // finally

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
			return Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportTabSeparatedFile_Caption);
		}
		public override string get_GroupCaption()
		{
			return Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportGroupCation_SpreadSheet);
		}
		public static string Id()
		{
			return "TABFILE";
		}
		public static void SendAllPagesToTabSeparatedStream(ReportTypesUnit.IRendableReportContainer ReportContainer, TStream Stream)
		{
			AlreVia.TCyveviaReport CyveviaReport = ReportGeneratorExportUnit.TExportMethod.FindFirstCyveviaReport(ReportContainer);
			if ((CyveviaReport != null && CyveviaReport.PageColl.Count > 0))
			{
				// Only Body rows are written, so page headers and footers are left out of the
				// text.
				for (int Idx = 0; Idx <= CyveviaReport.PageColl.Count - 1; Idx++)
				{
					SendRowsToTabSeparatedStream(Stream, (CyveviaReport.PageColl.get_Items(Idx) as AlreVia.TPage).Body);
				} // Idx
			}
			else if (CyveviaReport == null || !CyveviaReport.DontWarnEmptyExport)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgError, 5000, Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_NoDataToExport_ErrMsg), "", "");
			} // if

		} // SendAllPagesToTabSeparatedStream
		public static void SendAllPagesToTabSeparatedFile(ReportTypesUnit.IRendableReportContainer ReportContainer, [System.Runtime.InteropServices.In] string FilePath)
		{
			TFileStream FileStream = null;
			try
			{
				// fmCreate creates the file or empties an existing one. An exception from opening
				// or from writing lands in the catch below.
				FileStream = new TFileStream(FilePath, 0xFFFF); // fmCreate
				try
				{
					SendAllPagesToTabSeparatedStream(ReportContainer, FileStream);
				}
				finally
				{
					FileStream.Free(); FileStream = null;
				} // finally
			}
			catch (System.Exception)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgError, 5001, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_CanNotOpenFile_ErrMsg), new object[] { FilePath }), "", "");
			}

		} // SendAllPagesToTabSeparatedFile
		/// <summary>
		/// Removes spaces and no-break spaces (160) only when the whole string reads as a number,
		/// and otherwise returns it unchanged. Allowed are digits, one decimal separator, a minus
		/// in first place and single spaces that are followed by a non-space. The first character
		/// may not be a space or the separator. With "," as separator, "1 234,50" becomes
		/// "1234,50", while "12  3", "12 " and "1.000" stay as given.
		/// </summary>
		private static string StripSpacesFromNumber(string S)
		{
			string result = S;
			int I = 0;
			bool OnlyNumbers = (S?.Length ?? 0) > 0 && S[0] != ' ' && S[0].ToString() != Borland.Vcl.Units.SysUtils.DecimalSeparator;
			bool OnlyOneDecime = false;
			I = 1;
			while (OnlyNumbers && I <= (S?.Length ?? 0))
			{
				if (!((48u <= S[I - 1] && S[I - 1] <= 57u)
					|| (!OnlyOneDecime && S[I - 1].ToString() == Borland.Vcl.Units.SysUtils.DecimalSeparator)
					|| ((S[I - 1] == 32 || S[I - 1] == 160) && I < S.Length && S[I] != 32 && S[I] != 160)
					|| (S[I - 1] == 45 && I == 1)))
				{
					OnlyNumbers = false;
				} // if
				if (OnlyNumbers && S[I - 1].ToString() == Borland.Vcl.Units.SysUtils.DecimalSeparator)
				{
					OnlyOneDecime = true;
				} // if
				if (OnlyNumbers && (S[I - 1] == 32 || S[I - 1] == 160))
				{
					Borland.Delphi.Units.System.Delete(ref S, I, 1);
				}
				else
				{
					I += 1;
				} // if

			} // while
			if (OnlyNumbers)
			{
				result = S;
			} // if

			return result;
		} // StripSpacesFromNumber
		private static void SendRowsToTabSeparatedStream(TStream Stream, TObjectList P)
		{
			int Idx = 0;
			int Idx2 = 0;
			for (Idx = 0; Idx < P.Count; Idx++)
			{
				// Rows reported as empty produce no line at all, not even a blank one.
				if (!(P.get_Items(Idx) as AlreVia.TRowObj).EmptyRow())
				{
					string LineOfData = "";
					AlreVia.TPsSortedRowItemsList R;
					bool FirstColumn = true;
					R = (P.get_Items(Idx) as AlreVia.TRowObj).ColumnColl;
					for (Idx2 = 0; Idx2 <= R.Count - 1; Idx2++)
					{
						AlreVia.TPrnObj PrnObj = R.get_Items(Idx2) as AlreVia.TPrnObj;
						// Only text objects become columns, so the number of tabs follows the text
						// cells in the row, not its other print objects.
						if (PrnObj is AlreVia.TPrnTextObj)
						{
							if (!FirstColumn)
							{
								LineOfData = LineOfData + "\t";
							}
							LineOfData = LineOfData + StripSpacesFromNumber((PrnObj as AlreVia.TPrnTextObj).Text);
							FirstColumn = false;
						} // if
					} // Idx2
					LineOfData = LineOfData + "\u000D\u000A";
					// Encoding.Default is the system ANSI code page, the same encoding the
					// clipboard export uses when it reads the stream back.
					byte[] LineBytes = System.Text.Encoding.Default.GetBytes(LineOfData);
					Stream.WriteBuffer(LineBytes, LineBytes.Length);
				} // if
			} // Idx

		} // SendRowsToTabSeparatedStream
	} // TExportTabSeparatedFile
} // Units
