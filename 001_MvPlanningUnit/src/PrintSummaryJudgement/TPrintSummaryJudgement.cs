/*
 * Prints a summary-judgement form into an audit report. The override entry point forwards to a
 * static routine that loads caption texts from a text file into a string list. That routine prints
 * the top grid's rows with yes/no answers, then the note and description memos, then the bottom
 * list's single yes/no answer, and finally the attachment list. Captions are taken by fixed index,
 * and each index is guarded by a count check, so a short file skips a section rather than failing.
 * Model values are read by slash-joined addresses under the form's base address.
 */
using System;
using Borland.Delphi;
using PrintSummaryJudgement.Units;
using BaseAppStorageUnit;
using AuditPrint;
using MvNavigationTreeUnit;
using MvModelUnit;
using MvUtilsUnit;
using Borland.Vcl;
using ReportTypesUnit;
using SelvoLia;
using MemoTextSplitUnit;
using AuditStorageUnit;
using Borland.Vcl.Units;

namespace PrintSummaryJudgement
{
	[TUnitNameAttribute("PrintSummaryJudgement")]
	public class TPrintSummaryJudgement : TAuditMvPrintout
	{
		static TPrintSummaryJudgement()
		{
			// Runs the static initialization of the Units.PrintSummaryJudgement type before this
			// class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintSummaryJudgement.Units.PrintSummaryJudgement).TypeHandle);
		}

		
		[TMethod(4)]
		internal static void PrintBodyContentToReport(TPrintSummaryJudgement.SelfKind Self, String BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			// The list is freed in the finally block, so every caption read from it must happen
			// inside the try.
			TStringList stringList = new TStringList();
			try
			{
				TMd formModel = Report.MM.GetModelWithAddress(BasicAddress);
				// Indices used below: 1 is the description caption, 2 the note caption, 3 to 5 the
				// bottom list, and 6 and 7 the grid's yes/no answer texts.
				AuditPrint.Units.AuditPrint.FillStringListFromFile(stringList, "AI_SummaryJudgement.txt");
				PrintGrid(BasicAddress, formModel, Report, stringList);
				String descriptionText;
				String noteText = ((TStrMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "notetext-memo")).Value;
				// The note memo is printed before the description even though its caption has the
				// higher index. Each printed memo is followed by a 6-unit gap, and an empty memo
				// prints nothing.
				if (stringList.Count > 2 && !String.IsNullOrEmpty(noteText))
				{
					Report.PrintMemo(stringList.get_Strings(2), noteText);
					Report.NewRow(TRowSpacing.rsCustom, 6, null);
				}
				descriptionText = ((TStrMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "descriptiontext-memo")).Value;
				if (stringList.Count > 1 && !String.IsNullOrEmpty(descriptionText))
				{
					Report.PrintMemo(stringList.get_Strings(1), descriptionText);
					Report.NewRow(TRowSpacing.rsCustom, 6, null);
				}
				// Start index 3 needs at least six strings, so that indices 3, 4 and 5 exist.
				PrintBottomListEndless(BasicAddress, stringList, 3, Report);
			}
			finally
			{
				stringList.Free();
			}
			// Reached only if the try block finished without an exception.
			Report.PrintAttachmentList(MvFormItemMd);
		}

		public TPrintSummaryJudgement(System.String ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, System.String FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}

		/// <summary>
		/// Prints each row of the "toplist-endless" grid: the label text is wrapped to width 105,
		/// and the row's yes/no answer is printed at offset 125 beside the first wrapped line.
		/// </summary>
		protected internal static void PrintGrid(String aBasicAddress, TMd FormMd, TAuditMvPrintout Report, TStringList StringList)
		{
			TColMd menuColumn;
			TGridMd grid;
			TColMd labelColumn, checkColumn;
			TMemoLines lines;
			String lineText, answerText;
			TCyveviaRowFrame rowFrame = new TCyveviaRowFrame();
			try
			{
				// A single-column frame with a gray background ending at 160, applied only where a
				// row's menu cell is true.
				rowFrame.Columns = 1;
				rowFrame[0].GrayBackground = 15;
				rowFrame[0].EndPosition = 160;
				grid = (TGridMd) FormMd.FindModel("toplist-endless", false);
				menuColumn = (TColMd) grid.FindModel("menu", false);
				labelColumn = (TColMd) grid.FindModel("labeltext-edit", false);
				checkColumn = (TColMd) grid.FindModel("YNchkbox", false);
				Report.NewRow(TRowSpacing.rsNormal);
				String rowSuffix;
				// An empty grid gives -1 here, so the loop is skipped and only the leading row
				// break is printed.
				int lastRow = grid.RowCount() - 1;
				for (int rowIndex = 0; rowIndex <= lastRow; rowIndex++)
				{
					lines = Report.LongTextSplit(((TStrMd) labelColumn[rowIndex]).Value, 0d, 105d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
					try
					{
						int lastLine = lines.Count - 1;
						for (int lineIndex = 0; lineIndex <= lastLine; lineIndex++)
						{
							lineText = "";
							if (lineIndex < lines.Count) lineText = lines[lineIndex].JustGetText();
							Report.TextPrint(lineText, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
							// Addresses are 1-based, so row index 0 reads "YNchkbox[1]".
							rowSuffix = "[" + SysUtils.IntToStr(rowIndex + 1) + "]";
							// Count > 7 guarantees indices 6 (true answer) and 7 (false answer).
							if (lineIndex == 0 && StringList.Count > 7)
							{
								if (((TBoolMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(aBasicAddress + "/" + "toplist-endless" + "/" + "YNchkbox" + rowSuffix)).Value)
									answerText = StringList.get_Strings(6);
								else answerText = StringList.get_Strings(7);
								Report.TextPrint(answerText, 125d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
							}
							lineText = "";
							// The framed row break is used only after the first wrapped line of a
							// menu row.
							if (((TBoolMd) menuColumn[rowIndex]).Value && lineIndex == 0) Report.NewRow(TRowSpacing.rsNormal, rowFrame);
							else Report.NewRow(TRowSpacing.rsNormal);
						}
					}
					finally
					{
						// FreeAndNil takes its argument by reference as an object, so the list
						// goes through a local and is then cast back, leaving lines null.
						object linesObject = lines;
						SysUtils.FreeAndNil(ref linesObject);
						lines = linesObject as TMemoLines;
					}
					// Adds a blank row after each grid row.
					Report.NewRow(TRowSpacing.rsNormal);
				}
			}
			finally
			{
				rowFrame.Free();
			}
		}

		/// <summary>
		/// Each grid row uses a pair of strings starting at aStartStringIndex + 2 * row: the first
		/// when checked, the second when not. For example, with start 3, row 1 uses indices 5 and 6
		/// and needs more than six strings; a row without its pair is skipped.
		/// </summary>
		protected internal static void PrintTopListEndless(String aBasicAddress, TStringList aStringList, int aStartStringIndex, TAuditMvPrintout Report)
		{
			bool isChecked;
			TGridMd grid = (TGridMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(aBasicAddress + "/" + "toplist-endless");
			int lastRow = grid.RowCount() - 1;
			for (int rowIndex = 0; rowIndex <= lastRow; rowIndex++)
			{
				// The cell lookup takes a 1-based row number.
				isChecked = TMvUtil.GetGridCellBoolValue(grid, "YNchkbox", rowIndex + 1);
				if (aStringList.Count > (rowIndex<<1) + aStartStringIndex + 1)
				{
					if (isChecked) Report.TextPrint(aStringList.get_Strings((rowIndex<<1) + aStartStringIndex), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
					else Report.TextPrint(aStringList.get_Strings((rowIndex<<1) + aStartStringIndex + 1), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
					Report.NewRow(TRowSpacing.rsNormal);
				}
			}
			Report.NewRow(TRowSpacing.rsCustom, 23, null);
		}

		/// <summary>
		/// With start 3, prints index 3 as a header, then 4 if the first row's checkbox is true or
		/// 5 if it is false. With fewer than six strings, nothing is printed.
		/// </summary>
		protected internal static void PrintBottomListEndless(String aBasicAddress, TStringList aStringList, int aStartStringIndex, TAuditMvPrintout Report)
		{
			if (aStringList.Count > aStartStringIndex + 2)
			{
				Report.TextPrint(aStringList.get_Strings(aStartStringIndex), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afHeader), TTabAlignment.taLeft);
				Report.NewRow(TRowSpacing.rsNormal);
				if (((TBoolMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(aBasicAddress + "/" + "bottomlist-endless" + "/" + "YNchkbox" + "[1]")).Value)
					Report.TextPrint(aStringList.get_Strings(aStartStringIndex + 1), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
				else Report.TextPrint(aStringList.get_Strings(aStartStringIndex + 2), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
				Report.NewRow(TRowSpacing.rsNormal);
				Report.NewRow(TRowSpacing.rsCustom, 23, null);
			}
		}

		/// <summary>
		/// Delegates to the static routine, passing the enum's only member as the Self marker.
		/// </summary>
		public override void PrintBodyContent(String BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			PrintBodyContentToReport(SelfKind.Instance, BasicAddress, MvFormItemMd, Report);
		}

		public enum SelfKind
		{
			Instance,
		}
	}
}
