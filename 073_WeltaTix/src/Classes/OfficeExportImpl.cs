/*
 * Exports report pages to Office applications and opens them for the user. SendAllPagesToExcelFile
 * writes the first page's header, every page's body and the first page's footer into one
 * worksheet. It does this through SendCollToFile, which keeps a row counter and the highest column
 * index across calls. It then saves the workbook as a template in a new temp folder, opens a new
 * Excel workbook from it and deletes the file. OpenRtfFile opens a Word document from a file, and
 * a stored boolean setting can be read and flipped.
 */
using Borland.Vcl;
using DevExpress.Spreadsheet;
using ExportToExcelUnit;
using AlreVia;
using ReportGeneratorExportUnit;
using ReportTypesUnit;
using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using AlreVia.Units;

namespace WeltaTix.Classes
{
	public class OfficeExportImpl : IOfficeExport
	{
		private const string UseOldExportVersion = "UseOldExportVersion";
		const bool UseOldExportVersionDefaultValue = false;
		const bool ReplaceBackslash = false;
		public bool UseOldFunctionVersion()
		{
			return CYVEVIASettingsUnit.TMEPAppSettings.Read(UseOldExportVersion, false, UseOldExportVersionDefaultValue);
		}
		public void ToggleUseOldFunctionVersion()
		{
			// Flips the flag by writing the negation of the currently stored value, so two calls
			// restore the original setting.
			CYVEVIASettingsUnit.TMEPAppSettings.Write(UseOldExportVersion, !UseOldFunctionVersion(), false);
		}

		public void OpenRtfFile(string FileName)
		{
			object missing = Missing.Value;
			string wordApplicationName = "Word.Application";
			Type wordApplicationType = Type.GetTypeFromProgID(wordApplicationName);

			// Check if an instance of the application is already running
			dynamic wordApp;
			// Reuses a running Word instance; GetActiveObject throws COMException when none is
			// running, and only then is a new one started.
			try
			{
				wordApp = Marshal.GetActiveObject(wordApplicationName);
			}
			catch (COMException)
			{
				// Start a new instance of the application
				wordApp = Activator.CreateInstance(wordApplicationType);
			}
			// Documents.Add treats the file as a template, so Word opens a new document based on
			// it rather than the file itself.
			wordApp.Documents.Add(FileName, missing, missing, missing);
			wordApp.Visible = true;
		}

		public void SendAllPagesToExcelFile(IRendableReportContainer ReportContainer)
		{
			var cyveviaReport = TExportMethod.FindFirstCyveviaReport(ReportContainer);
			if (cyveviaReport != null)
			{
				// An empty page collection exports nothing, which also keeps the index 0 header
				// and footer lookups in range.
				if (cyveviaReport.PageColl.Count > 0)
				{
					Workbook wb = new Workbook();
					Worksheet sheet = wb.Worksheets[0];
					try
					{
						//calculate columns widths
						int row = 0, maxColNo = 0;
						// With three pages the sheet gets one header, three bodies and one footer
						// in that order; row and maxColNo carry over between calls.
						SendCollToFile(cyveviaReport, (cyveviaReport.PageColl[0] as TPage).Header, sheet, ref row, ref maxColNo);
						for (int i = 0; i < cyveviaReport.PageColl.Count; i++)
						{
							SendCollToFile(cyveviaReport, (cyveviaReport.PageColl[i] as TPage).Body, sheet, ref row, ref maxColNo);
						}
						SendCollToFile(cyveviaReport, (cyveviaReport.PageColl[0] as TPage).Footer, sheet, ref row, ref maxColNo);
						// maxColNo is the highest zero-based column index written, so AutoFit
						// covers every used column.
						sheet.Columns.AutoFit(0, maxColNo);
					}
					finally
					{
						//save as xlsx
						// Specify temp folder.
						var path = Path.Combine(CyveviaSystemUtils.TFileUtils.GetTempPath(), Guid.NewGuid().ToString("b"));
						// Create folder.
						Directory.CreateDirectory(path);
						// Specify file name.
						var filename = Path.Combine(path, "Book.Xltx");
						// Save the document.
						wb.SaveDocument(filename, DocumentFormat.Xltx);

						//launch excel
						string excelApplicationName = "Excel.Application";
						Type excelApplicationType = Type.GetTypeFromProgID(excelApplicationName);
						// Check if an instance of the application is already running
						dynamic excelApp;
						try
						{
							excelApp = Marshal.GetActiveObject(excelApplicationName);
						}
						catch (COMException)
						{
							// Start a new instance of the application
							excelApp = Activator.CreateInstance(excelApplicationType);
						}
						excelApp.Visible = true;
						// Adding a workbook from a template path creates a new, unsaved workbook
						// based on it; the temp file and folder are then removed.
						excelApp.Workbooks.Add(filename);
						//release
						File.Delete(filename);
						Directory.Delete(path);
					}
				}
			}
		}

		private SpreadsheetHorizontalAlignment GetCellAlignment(TPrnTextObj Text)
		{
			if (Text.TabAlignment == TTabAlignment.taRightAligned) return SpreadsheetHorizontalAlignment.Right;
			if (Text.TabAlignment == TTabAlignment.taCentered) return SpreadsheetHorizontalAlignment.Center;
			return SpreadsheetHorizontalAlignment.Left;
		}

		/// <summary>
		/// row and maxColNo are passed by reference so consecutive collections are appended below
		/// one another and the widest column is tracked.
		/// </summary>
		private void SendCollToFile(TCyveviaReport CyveviaReport, Borland.Vcl.TObjectList p, Worksheet worksheet, ref int row, ref int maxColNo)
		{
			int n = 0;
			int emptyRowsCount = 0;
			while (n < p.Count)
			{
				emptyRowsCount = 0;
				if (!(p[n] as TRowObj).EmptyRow())
				{
					TPsSortedRowItemsList coll = (p[n] as TRowObj).ColumnColl;
					for (int i = 0; i < coll.Count; i++)
					{
						if (maxColNo < i) maxColNo = i;
						TPrnObj o = coll[i] as TPrnObj;
						if (o is TPrnTextObj)
						{
							TPrnTextObj prnTextObj = o as TPrnTextObj;
							Cell cell = worksheet.Cells[row, i];
							try
							{
								string s = (o as TPrnTextObj).FUnformatedValueStr;
								switch (prnTextObj.FTextObjType)
								{
									case TTextObjType.ttFReal:
										// Real values keep their formatted Text, stored with text
										// format "@" so Excel does not reparse them; an empty
										// unformatted value leaves the cell blank.
										if (!string.IsNullOrEmpty(s))
										{
											cell.NumberFormat = "@";
											cell.Value = (o as TPrnTextObj).Text;
											cell.Alignment.Horizontal = GetCellAlignment(prnTextObj);
										}
										break;
									case TTextObjType.ttFNumber:
										double result = 0;
										// Numbers are parsed from the unformatted string into a
										// double so the cell holds a true number; if parsing fails
										// the cell stays empty.
										if (AlreVia.Units.AlreVia.GetUnformatedValue(s, ref result))
										{
											cell.Value = result;
											cell.Alignment.Horizontal = GetCellAlignment(prnTextObj);
										}
										break;
									case TTextObjType.ttFString:
										cell.NumberFormat = "@";
										cell.Value = (o as TPrnTextObj).Text;
										cell.Alignment.Horizontal = GetCellAlignment(prnTextObj);
										break;
									case TTextObjType.ttFUnknown:
										break;
								}
							}
							catch (Exception ex)
							{
							}
							//set font
							var fontItem = CyveviaReport.FontList.Find(prnTextObj.Font);
							if (fontItem != null)
							{
								try
								{
									cell.Font.Size = fontItem.get_Size();
									cell.Font.Name = fontItem.Name;
									// The style is reset to Regular first so only the flags in the
									// report font add bold, italic or underline.
									cell.Font.FontStyle = SpreadsheetFontStyle.Regular;
									if ((fontItem.Style & TFontStyles.fsBold) > 0) cell.Font.Bold = true;
									if ((fontItem.Style & TFontStyles.fsItalic) > 0) cell.Font.Italic = true;
									if ((fontItem.Style & TFontStyles.fsUnderline) > 0) cell.Font.UnderlineType = DevExpress.Spreadsheet.UnderlineType.Single;
								}
								catch (Exception ex)
								{
								}
							}
						}
					}
				}
				else
					emptyRowsCount++;
				n++;
				row++;
			}
			// emptyRowsCount is reset on every pass, so it is 1 only when the last row is empty;
			// rows [text, empty] starting at 5 leave row at 6, not 7.
			row -= emptyRowsCount;
		}
	}
}
