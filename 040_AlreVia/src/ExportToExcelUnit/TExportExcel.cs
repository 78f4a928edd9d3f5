/*
 * Exports the first report in a container to Excel, either through an IOfficeExport service from
 * the DelphiUnity container or through COM interop with a new workbook. The public entry points
 * only forward to SendAllPagesToExcelFile_NET, which picks between these two paths. The interop
 * path may first ask the user about large reports. It then checks the registry for the installed
 * Excel version, or for a virtualized install that must answer a live contact attempt. Only then
 * does it fill the active sheet row by row under an hourglass cursor.
 */
using System;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
namespace ExportToExcelUnit
{
	[TUnitNameAttribute("ExportToExcelUnit")]
	public partial class TExportExcel : ReportGeneratorExportUnit.TExportMethod
	{
		public TExportExcel() : base(Id())
		{
		}
		public override object GetAsObject()
		{
			return this;
		}
		public override void Execute(ReportTypesUnit.IRendableReportContainer ReportContainer, object Options)
		{
			// Only the call that opens the export job closes it, so a nested Execute inside a
			// running job leaves the job to its owner.
			bool StartJob = (!this.FExporting);
			if (StartJob) // Not (FExporting)
			{
				this.StartExportJob(Options);
			} // if

			SendAllPagesToExcel(ReportContainer);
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
			return Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportExcel_Caption);
		}
		public override string get_GroupCaption()
		{
			return Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportGroupCation_SpreadSheet);
		}
		internal static bool CanContactExcel_NET()
		{
			bool dummyResult = false;
			dummyResult = false;
			try
			{
				// Creating the interop Application object is the whole test, and any exception
				// during it makes the method return false.
				Microsoft.Office.Interop.Excel.Application XLApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
				dummyResult = true;
			}
			catch (System.Exception)
			{
			}

			return dummyResult;
		} // CanContactExcel_NET
		internal static void SendAllPagesToExcel_NET(ReportTypesUnit.IRendableReportContainer ReportContainer)
		{
			TExcelExportFrame StackFrame = new TExcelExportFrame();
			TExcelExists ExcelState = default(TExcelExists);
			int Row = 0;
			Microsoft.Office.Interop.Excel.Application XLApp = null;
			Microsoft.Office.Interop.Excel.Workbook XLBook = null;
			Microsoft.Office.Interop.Excel.Worksheet XLSheet = null;
			StackFrame.CyveviaReport = ReportGeneratorExportUnit.TExportMethod.FindFirstCyveviaReport(ReportContainer);
			if ((StackFrame.CyveviaReport != null && StackFrame.CyveviaReport.PageColl.Count > 0))
			{
				// A threshold of zero turns the question off. With a threshold of 50, a 60-page
				// report prompts and a 40-page one does not.
				if ((long)StackFrame.CyveviaReport.PageColl.Count >= StackFrame.CyveviaReport.AskUserWhetherToExportIfNumberOfPagesIsAtLeastThisNumberWhenExportExcelOLE && StackFrame.CyveviaReport.AskUserWhetherToExportIfNumberOfPagesIsAtLeastThisNumberWhenExportExcelOLE != 0L)
				{
					// A Yes answer ends the export here, before any Excel check is made or any
					// workbook is created.
					if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(10685, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_ExcelExportIsSlow_ErrMsg), new object[] { StackFrame.CyveviaReport.PageColl.Count }), CYVEVIAMessagesUnit.TAskMsgBtn.mkPlingYesNo, false, "", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn.mkPlingfirstBtn) == CYVEVIAMessagesUnit.TAskMsgResult.mkPlingYes) // If
					{
						return;
					} // if

				} // if

				ExcelState = ExcelExists();
				// If no Excel 97 or later is registered but the .xls key marks a virtualized
				// install, a live contact attempt decides. Otherwise the registered version
				// decides, and a 97-or-later result falls through to the export.
				if (ExcelState != TExcelExists.eeExcel97OrLaterExists && VirtualExcelExists())
				{
					if (!CanContactExcel())
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgWarning, 1305, Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_CannotContactVirtualExcel_ErrMsg), "", "");
						return;
					} // if

				}
				else
				{
					if (ExcelState == TExcelExists.eeExcelDoesNotExist)
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgWarning, 1102, Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_ExcelIsNotInstalled_ErrMsg), "", "");
						return;
					}
					else if (ExcelState == TExcelExists.eeExcel95OrOlderExists)
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgWarning, 1101, Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_ExcelVersion_ErrMsg), "", "");
						return;
					} // if
				} // if

				ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(unchecked(TCursor.crHourGlass));
				try
				{
					// Missing.Value fills the optional template argument of Workbooks.Add, so a
					// default blank workbook is created.
					object missing = Missing.Value;
					XLApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
					XLBook = XLApp.Workbooks.Add(missing);
					XLSheet = XLBook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet;
					try
					{
						// Row is the 1-based sheet row, shared by reference through every
						// SendRowsToExcelSheet call so that each block starts below the one before
						// it.
						Row = 1;
						XLApp.Visible = false;
						// Header and footer come only from the first page and are written once,
						// before and after the body rows of every page in order.
						if (StackFrame.CyveviaReport.PageColl.Count > 0)
						{
							SendRowsToExcelSheet(ref StackFrame, (StackFrame.CyveviaReport.PageColl.get_Items(0) as AlreVia.TPage).Header, XLSheet, ref Row);
							for (int Idx = 0; Idx <= StackFrame.CyveviaReport.PageColl.Count - 1; Idx++)
							{
								SendRowsToExcelSheet(ref StackFrame, (StackFrame.CyveviaReport.PageColl.get_Items(Idx) as AlreVia.TPage).Body, XLSheet, ref Row);
							} // Idx
							SendRowsToExcelSheet(ref StackFrame, (StackFrame.CyveviaReport.PageColl.get_Items(0) as AlreVia.TPage).Footer, XLSheet, ref Row);
						} // if
						XLSheet.Columns.AutoFit();
					}
					finally
					{
						// Excel is made visible even if filling the sheet throws, which leaves the
						// partly filled workbook to the user.
						XLApp.Visible = true;
					} // finally
				}
				finally
				{
					// Pops the hourglass pushed above on every exit path, keeping the cursor stack
					// balanced.
					ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
					System.GC.Collect();
				} // finally
			}
			else if (StackFrame.CyveviaReport == null || !StackFrame.CyveviaReport.DontWarnEmptyExport)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.msgError, 5000, Borland.Delphi.Units.System.LoadRes(ReportGeneratorStrings.Units.ReportGeneratorStrings.ExportCyveviaReport_NoDataToExport_ErrMsg), "", "");
			} // if

		} // SendAllPagesToExcel_NET
		internal static void SendAllPagesToExcelFile_NET(ReportTypesUnit.IRendableReportContainer ReportContainer)
		{
			IOfficeExport OfficeExport = null;
			// If no implementation is registered, or the one found asks for the old function
			// version, the interop path below is used instead.
			OfficeExport = (IOfficeExport)DelphiUnityUnit.TDelphiUnity.GetInstance().Resolve(typeof(IOfficeExport));
			if ((OfficeExport != null && !OfficeExport.UseOldFunctionVersion()))
			{
				OfficeExport.SendAllPagesToExcelFile(ReportContainer);
			}
			else
			{
				SendAllPagesToExcel_NET(ReportContainer);
			} // if

		} // SendAllPagesToExcelFile_NET
		public static string Id()
		{
			return "EXCEL";
		}
		/// <summary>
		/// Public entry used by Execute; it only forwards through SendAllPagesToExcelFile to the
		/// _NET dispatcher.
		/// </summary>
		public static void SendAllPagesToExcel(ReportTypesUnit.IRendableReportContainer ReportContainer)
		{
			SendAllPagesToExcelFile(ReportContainer);
		}
		public static void SendAllPagesToExcelFile(ReportTypesUnit.IRendableReportContainer ReportContainer)
		{
			SendAllPagesToExcelFile_NET(ReportContainer);
		}
		public static TExcelExists ExcelExists()
		{
			TExcelExists dummyResult = 0;
			TRegistry Registry = null;
			string S = null;
			dummyResult = TExcelExists.eeExcelDoesNotExist;
			Registry = new TRegistry();
			try
			{
				Registry.Access = 0x20019u; // KEY_READ
				Registry.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000000u); // HKEY_CLASSES_ROOT
				// The default value of HKEY_CLASSES_ROOT\Excel.Application\CurVer names the
				// current version, for example "Excel.Application.16".
				if (Registry.OpenKey("Excel.Application\\CurVer", false)) // If
				{
					S = Registry.ReadString("");
					if (Borland.Delphi.Units.System.Pos("Excel.Application", S) > 0)
					{
						// Removes the first 18 characters, "Excel.Application.". So
						// "Excel.Application.16" leaves "16", which is at least 8 and counts as 97
						// or later, while "Excel.Application.5" leaves "5" and counts as 95 or
						// older.
						Borland.Delphi.Units.System.Delete(ref S, 1, 18);
						if (Borland.Vcl.Units.SysUtils.StrToInt(S) >= 8)
						{
							dummyResult = TExcelExists.eeExcel97OrLaterExists;
						}
						else
						{
							dummyResult = TExcelExists.eeExcel95OrOlderExists;
						} // if
					} // if
				} // if

			}
			catch (System.Exception)
			{
				// A missing or non-numeric version suffix makes StrToInt throw, and that case is
				// reported the same as no Excel at all.
				dummyResult = TExcelExists.eeExcelDoesNotExist;
			}
			finally
			{
				Registry.Free(); Registry = null;
			} // finally

			return dummyResult;
		}
		public static bool VirtualExcelExists()
		{
			bool dummyResult = false;
			TRegistry Registry = null;
			dummyResult = false;
			Registry = new TRegistry();
			try
			{
				Registry.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000000u); // HKEY_CLASSES_ROOT
				// A value named SoftGridSource under the .xls class key is what marks Excel as
				// virtualized. Any registry error simply leaves the result false.
				if (Registry.OpenKeyReadOnly(".xls") && Registry.ValueExists("SoftGridSource")) // And
				{
					dummyResult = true;
				} // if

				Registry.CloseKey();
			}
			catch (System.Exception)
			{
			}
			finally
			{
				Registry.Free(); Registry = null;
			} // finally

			return dummyResult;
		}
		public static bool CanContactExcel()
		{
			bool dummyResult = false;
			// The hourglass shows only while the contact attempt runs and is popped even if that
			// attempt throws.
			ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(unchecked(TCursor.crHourGlass));
			try
			{
				dummyResult = CanContactExcel_NET();
			}
			finally
			{
				ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
			} // finally

			return dummyResult;
		}
		/// <summary>
		/// Converts a 1-based column to letters in bijective base 26 and appends the row. For
		/// column 28, (27 mod 26) = 1 gives "B", then 27 div 26 = 1 gives "A", so row 5 yields
		/// "AB5". Column 1 is "A", 26 is "Z" and 27 is "AA", while column 0 or less gives no
		/// letters.
		/// </summary>
		private static string CellName(int Row, int Col)
		{
			string dummyResult = null;
			string ColumnName = System.String.Empty;
			int ColumnNumber = Col;
			while (ColumnNumber > 0)
			{
				ColumnName = System.String.Concat(((char)(65 + (ColumnNumber - 1) % 26)).ToString(), ColumnName);
				ColumnNumber = (ColumnNumber - 1) / 26;
			}
			dummyResult = System.String.Concat(ColumnName, Borland.Vcl.Units.SysUtils.IntToStr(Row));
			return dummyResult;
		}
		private static string CellRange(int Row, int Col)
		{
			// Builds a single-cell range with the same cell at both ends, for example "AB5:AB5".
			return System.String.Concat(CellName(Row, Col), ":", CellName(Row, Col));
		}
		/// <summary>
		/// Maps right and center tab alignment to the matching Excel horizontal alignment, and
		/// every other value, including left, to left.
		/// </summary>
		private static Enum AlignmentToExcelAlignment(AlreVia.TPrnTextObj Text)
		{
			Enum dummyResult = null;
			if (Text.TabAlignment == ReportTypesUnit.TTabAlignment.tabRight)
			{
				dummyResult = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignRight;
			}
			else if (Text.TabAlignment == ReportTypesUnit.TTabAlignment.tabCenter)
			{
				dummyResult = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignCenter;
			}
			else
			{
				dummyResult = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
			} // if
			return dummyResult;
		} // AlignmentToExcelAlignment
	} // TExportExcel
} // Units
