/*
 * Prints the follow-up section of a form into an audit report. Three grid models of the form
 * become bordered tables, and an optional summary memo follows them. PrintBodyContent hands off to
 * PrintBodyContentToReport, which loads caption texts from FollowUp.txt into one string list
 * shared by every later call: entry 0 titles the memo and entries 1 to 5 head the table columns.
 * PrintTable builds a five- or six-column row frame from the report's right margin. It wraps
 * header and cell texts to each column's width and prints them line by line, so a tall cell
 * stretches its whole row. Line lists and the frame are freed in finally blocks, and the string
 * list is freed by the caller after all tables and the memo are printed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AuditPrint;
using BaseAppStorageUnit;
using FrameTypesUnit;
using MemoTextSplitUnit;
using SelvoLia;
using MvModelUnit;
using MvNavigationTreeUnit;
using ReportTypesUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;

namespace PrintFollowUpUnit
{
	[TUnitName("PrintFollowUpUnit")]
	public partial class TPrintFollowUP : TAuditMvPrintout
	{
		/// <summary>
		/// Resolves the form model at BasicAddress and prints three tables in a fixed order:
		/// followup-endless, then followup-endless-managment, then followup-endless-modified. Only
		/// the second grid has a col-edit column, which makes its table six columns wide. Each
		/// grid's row count drives its table, and a grid with zero rows prints nothing.
		/// MvFormItemMd is not used here.
		/// </summary>
		[TMethod(4u)]
		internal static void PrintBodyContentToReport(TPrintFollowUP.MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TGridMd FollowUpGridMd = null;

			// Holds the lines of FollowUp.txt. It is owned here and freed in the finally block, so
			// it lives through every PrintTable and PrintMemo call below.
			TStringList MemoStringList = new TStringList();
			try
			{
				TMd FormMd = Report.MM.GetModelWithAddress(BasicAddress);
				AuditPrint.Units.AuditPrint.FillStringListFromFile(MemoStringList, "FollowUp.txt");
				FollowUpGridMd = ((TGridMd)(FormMd.FindModel("followup-endless", false)));
				TColMd Col1Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("caption")));
				TColMd Col2Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-note")));
				TColMd Col3Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-ref")));
				TColMd Col4Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-status")));
				TColMd Col5Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-clear")));
				// A null sixth column tells PrintTable to use the five-column layout.
				TColMd Col6Md = null;
				PrintTable(Self, Col1Md, Col2Md, Col3Md, Col4Md, Col5Md, Col6Md, MemoStringList, FollowUpGridMd.RowCount(), Report, "PM");
				// The column variables are reused for the next grid. Col4Md now holds col-edit,
				// and the status and clear columns each shift right by one.
				FollowUpGridMd = ((TGridMd)(FormMd.FindModel("followup-endless-managment", false)));
				Col1Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("caption")));
				Col2Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-note")));
				Col3Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-ref")));
				Col4Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-edit")));
				Col5Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-status")));
				Col6Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-clear")));
				PrintTable(Self, Col1Md, Col2Md, Col3Md, Col4Md, Col5Md, Col6Md, MemoStringList, FollowUpGridMd.RowCount(), Report, "Brev til f\u00f6retagsledningen");
				FollowUpGridMd = ((TGridMd)(FormMd.FindModel("followup-endless-modified", false)));
				Col1Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("caption")));
				Col2Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-note")));
				Col3Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-ref")));
				Col4Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-status")));
				Col5Md = ((TColMd)(FollowUpGridMd.GetModelWithAddress("col-clear")));
				// Reset to null so the third table goes back to five columns instead of reusing
				// the previous grid's clear column.
				Col6Md = null;
				PrintTable(Self, Col1Md, Col2Md, Col3Md, Col4Md, Col5Md, Col6Md, MemoStringList, FollowUpGridMd.RowCount(), Report, "Modifierad revisionsber\u00e4ttelse");
				// The memo caption comes from the first file line, so an empty file skips the
				// summation memo entirely.
				if (MemoStringList.Count > 0)
					PrintMemo(Self, FormMd, MemoStringList.get_Strings(0), "followup-summation", Report);
			}
			finally
			{
				MemoStringList.Free();
			}
		}

		/// <summary>
		/// Prints an optional bold caption row, then the string value found at MemoAddr in the form
		/// model, wrapped by LongTextPrint with 0 and 160 as its bounds and double spacing.
		/// Everything is bracketed by AnythingInFieldsBegin and AnythingInFieldsEnd. An empty
		/// caption prints no caption row. A missing memo model prints no text but still emits the
		/// leading row and the End call.
		/// </summary>
		[TMethod(4u)]
		internal static void PrintMemo(TPrintFollowUP.MetaClass Self, TMd FormMd, string Caption, [In] string MemoAddr, TAuditMvPrintout Report)
		{
			TStrMd MemoMd = null;
			Report.AnythingInFieldsBegin();
			// Starts a fresh row before the caption so the memo does not continue on the last
			// table's line.
			Report.NewRow(TRowSpacing.rsSINGLE, 14, null);
			if (!string.IsNullOrEmpty(Caption))
			{
				Report.TextPrint(Caption, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
				Report.NewRow(TRowSpacing.rsSINGLE, 14, null);
			}
			// A null result is tolerated: only the text print is skipped.
			MemoMd = ((TStrMd)(FormMd.FindModel(MemoAddr, false)));
			if (MemoMd != null)
				Report.LongTextPrint(MemoMd.Value, 0d, 160d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), TRowSpacing.rsDOUBLE, 0);
			Report.AnythingInFieldsEnd();
		}

		/// <summary>
		/// Prints one bordered table: a caption, a header block wrapped from StringList entries 1
		/// to 5, then one block per grid row. Each logical row may span several printed lines. The
		/// column with the most wrapped lines sets its height, and shorter columns stay blank on
		/// the extra lines. Each column model is indexed from 0 to aNumberOfRows - 1, so every
		/// column needs at least that many rows.
		/// </summary>
		[TMethod(4u)]
		internal static void PrintTable(TPrintFollowUP.MetaClass Self, TColMd aCol1Md, TColMd aCol2Md, TColMd aCol3Md, TColMd aCol4Md, TColMd aCol5Md, TColMd aCol6Md, TStringList StringList, int aNumberOfRows, TAuditMvPrintout Report, string sCaption)
		{
			int Index = 0;
			int Max = 0;
			// A grid with no rows prints nothing at all, not even its caption or the trailing
			// blank row.
			if (aNumberOfRows == 0)
				return;
			// A sixth column selects the six-column layout. This flag also guards every use of the
			// sixth column's lines and header.
			bool HasFollowUpEdit = aCol6Md != null;

			// The frame holds each column's right edge and the borders NewRow draws. It is changed
			// row by row below and freed in the outer finally.
			TCyveviaRowFrame RFrame = new TCyveviaRowFrame();

			TMemoLines Col1Lines = null;
			TMemoLines Col2Lines = null;
			TMemoLines Col3Lines = null;
			TMemoLines Col4Lines = null;
			TMemoLines Col5Lines = null;
			TMemoLines Col6Lines = null;
			TMemoLines Header1Lines = null;
			TMemoLines Header2Lines = null;
			TMemoLines Header3Lines = null;
			TMemoLines Header4Lines = null;
			TMemoLines Header5Lines = null;
			TMemoLines Header6Lines = null;
			try
			{
				// Columns are laid out only when a first column exists.
				if (aCol1Md != null)
				{
					if (HasFollowUpEdit)
					{
						// Six columns: a 30-wide first column, three columns each 20% of the
						// right-margin position wide, a 30-wide fifth column, and a last column
						// stretched to the margin. With GlueToRightMargin returning 500, the right
						// edges are 30, 130, 230, 330, 360 and 500.
						RFrame.Columns = 6;
						RFrame[0].EndPosition = 30;
						// The share is rounded to a whole number before adding, because edges are
						// integers; 500 * 0.2 gives exactly 100.
						RFrame[1].EndPosition = ((int)(RFrame[0].EndPosition + checked(unchecked((long)Math.Round(Report.GlueToRightMargin() * 0.2)))));
						RFrame[2].EndPosition = ((int)(RFrame[1].EndPosition + checked(unchecked((long)Math.Round(Report.GlueToRightMargin() * 0.2)))));
						RFrame[3].EndPosition = ((int)(RFrame[2].EndPosition + checked(unchecked((long)Math.Round(Report.GlueToRightMargin() * 0.2)))));
						RFrame[4].EndPosition = RFrame[3].EndPosition + 30;
						RFrame[5].EndPosition = Report.GlueToRightMargin();
						// Header cells start with a left and top edge. Only the last column closes
						// the frame on the right.
						RFrame[0].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[1].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[2].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[3].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[4].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[5].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop | TBorderSet.BorderRight;
					}
					else
					{
						// Five columns: 30 wide, then two columns each 30% of the margin position
						// wide, then 30 wide, then up to the margin. With a margin of 500 the
						// edges are 30, 180, 330, 360 and 500.
						RFrame.Columns = 5;
						RFrame[0].EndPosition = 30;
						RFrame[1].EndPosition = ((int)(RFrame[0].EndPosition + checked(unchecked((long)Math.Round(Report.GlueToRightMargin() * 0.3)))));
						RFrame[2].EndPosition = ((int)(RFrame[1].EndPosition + checked(unchecked((long)Math.Round(Report.GlueToRightMargin() * 0.3)))));
						RFrame[3].EndPosition = RFrame[2].EndPosition + 30;
						RFrame[4].EndPosition = Report.GlueToRightMargin();
						RFrame[0].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[1].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[2].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[3].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop;
						RFrame[4].Borders = TBorderSet.BorderLeft | TBorderSet.BorderTop | TBorderSet.BorderRight;
					}
				}
				// Headers need at least six file lines because entry 0 is the memo caption. With
				// fewer lines, the table prints without caption or header block.
				if (StringList.Count >= 6)
				{
					if (HasFollowUpEdit)
					{
						// Each header is wrapped between the previous column's right edge and its
						// own, using the same bounds as the data cells below. Headers and cells
						// therefore break at identical widths.
						Header1Lines = Report.LongTextSplit(StringList.get_Strings(1), 1d, RFrame[0].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header2Lines = Report.LongTextSplit(StringList.get_Strings(2), RFrame[0].EndPosition, RFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header3Lines = Report.LongTextSplit(StringList.get_Strings(3), RFrame[1].EndPosition + 1, RFrame[2].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						// In the six-column layout the fourth header is fixed text rather than a
						// file line, so file entries 4 and 5 move to headers five and six.
						Header4Lines = Report.LongTextSplit("Redigerad text f\u00f6r brev", RFrame[2].EndPosition + 1, RFrame[3].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header5Lines = Report.LongTextSplit(StringList.get_Strings(4), RFrame[3].EndPosition + 1, RFrame[4].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header6Lines = Report.LongTextSplit(StringList.get_Strings(5), RFrame[4].EndPosition + 1, RFrame[5].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						// Max ends as the line count of the tallest header, which is the number of
						// header rows to print. It stays 0 if every header wraps to no lines.
						Max = 0;
						UpdateMax(Header1Lines, ref Max);
						UpdateMax(Header2Lines, ref Max);
						UpdateMax(Header3Lines, ref Max);
						UpdateMax(Header4Lines, ref Max);
						UpdateMax(Header5Lines, ref Max);
						UpdateMax(Header6Lines, ref Max);
					}
					else
					{
						Header1Lines = Report.LongTextSplit(StringList.get_Strings(1), 1d, RFrame[0].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header2Lines = Report.LongTextSplit(StringList.get_Strings(2), RFrame[0].EndPosition, RFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header3Lines = Report.LongTextSplit(StringList.get_Strings(3), RFrame[1].EndPosition + 1, RFrame[2].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header4Lines = Report.LongTextSplit(StringList.get_Strings(4), RFrame[2].EndPosition + 1, RFrame[3].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Header5Lines = Report.LongTextSplit(StringList.get_Strings(5), RFrame[3].EndPosition + 1, RFrame[4].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), true);
						Max = 0;
						UpdateMax(Header1Lines, ref Max);
						UpdateMax(Header2Lines, ref Max);
						UpdateMax(Header3Lines, ref Max);
						UpdateMax(Header4Lines, ref Max);
						UpdateMax(Header5Lines, ref Max);
					}
					// The caption prints only with a header block, so it also depends on the file
					// having six lines.
					if (Max > 0)
					{
						Report.TextPrint(sCaption, 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						Report.NewRow(TRowSpacing.rsSINGLE, 14, null);
					}
					for (Index = 0; Index <= Max - 1; Index++)
					{
						// The first header row keeps the top borders set during layout. From the
						// second row on, the frame switches to bottom borders, so a one-line
						// header gets no bottom edge from this loop.
						if (Index == 1)
						{
							RFrame[0].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
							RFrame[1].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
							RFrame[2].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
							RFrame[3].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
							if (HasFollowUpEdit)
							{
								RFrame[4].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
								RFrame[5].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom | TBorderSet.BorderRight;
							}
							else
								RFrame[4].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom | TBorderSet.BorderRight;
						}
						// An empty string is printed wherever a header has run out of lines or its
						// line is only whitespace.
						if (Header1Lines.Count > Index && !string.IsNullOrEmpty(SysUtils.Trim(Header1Lines[Index].JustGetText())))
							Report.TextPrint(Header1Lines[Index].JustGetText(), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						else
							Report.TextPrint("", 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						if (Header2Lines.Count > Index && !string.IsNullOrEmpty(SysUtils.Trim(Header2Lines[Index].JustGetText())))
							Report.TextPrint(Header2Lines[Index].JustGetText(), RFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						else
							Report.TextPrint("", RFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						if (Header3Lines.Count > Index && !string.IsNullOrEmpty(SysUtils.Trim(Header3Lines[Index].JustGetText())))
							Report.TextPrint(Header3Lines[Index].JustGetText(), RFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						else
							Report.TextPrint("", RFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						if (Header4Lines.Count > Index && !string.IsNullOrEmpty(SysUtils.Trim(Header4Lines[Index].JustGetText())))
							Report.TextPrint(Header4Lines[Index].JustGetText(), RFrame[2].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						else
							Report.TextPrint("", RFrame[2].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						if (Header5Lines.Count > Index && !string.IsNullOrEmpty(SysUtils.Trim(Header5Lines[Index].JustGetText())))
							Report.TextPrint(Header5Lines[Index].JustGetText(), RFrame[3].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						else
							Report.TextPrint("", RFrame[3].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						if (HasFollowUpEdit)
						{
							if (Header6Lines.Count > Index && !string.IsNullOrEmpty(SysUtils.Trim(Header6Lines[Index].JustGetText())))
								Report.TextPrint(Header6Lines[Index].JustGetText(), RFrame[4].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
							else
								Report.TextPrint("", RFrame[4].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.BoldLarge), TTabAlignment.tlLeft);
						}
						// Passing the frame makes NewRow draw the current borders for the header
						// row just finished.
						Report.NewRow(TRowSpacing.rsSINGLE, 14, RFrame);
					}
				}
				// Each grid row is read from the column models by index and cast to TStrMd. The
				// cell texts are wrapped with the same column bounds as the headers.
				for (Index = 0; Index <= aNumberOfRows - 1; Index++)
				{
					string Col1Text = ((TStrMd)(aCol1Md[Index])).Value;
					Col1Lines = Report.LongTextSplit(Col1Text, 1d, RFrame[0].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), false);
					string Col2Text = ((TStrMd)(aCol2Md[Index])).Value;
					Col2Lines = Report.LongTextSplit(Col2Text, RFrame[0].EndPosition, RFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), false);
					string Col3Text = ((TStrMd)(aCol3Md[Index])).Value;
					Col3Lines = Report.LongTextSplit(Col3Text, RFrame[1].EndPosition + 1, RFrame[2].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), false);
					string Col4Text = ((TStrMd)(aCol4Md[Index])).Value;
					Col4Lines = Report.LongTextSplit(Col4Text, RFrame[2].EndPosition + 1, RFrame[3].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), false);
					string Col5Text = ((TStrMd)(aCol5Md[Index])).Value;
					Col5Lines = Report.LongTextSplit(Col5Text, RFrame[3].EndPosition + 1, RFrame[4].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), false);
					// The sixth column is split only when present. Otherwise Col6Lines stays null,
					// and every read of it is guarded by HasFollowUpEdit.
					if (aCol6Md != null)
					{
						string Col6Text = ((TStrMd)(aCol6Md[Index])).Value;
						Col6Lines = Report.LongTextSplit(Col6Text, RFrame[4].EndPosition + 1, RFrame[5].EndPosition + 1 - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), false);
					}

					try
					{
						// Body lines get only left borders, plus a right border on the last
						// column, so no horizontal line appears inside a wrapped cell.
						RFrame[0].Borders = TBorderSet.BorderLeft;
						RFrame[1].Borders = TBorderSet.BorderLeft;
						RFrame[2].Borders = TBorderSet.BorderLeft;
						RFrame[3].Borders = TBorderSet.BorderLeft;
						if (HasFollowUpEdit)
						{
							RFrame[4].Borders = TBorderSet.BorderLeft;
							RFrame[5].Borders = TBorderSet.BorderLeft | TBorderSet.BorderRight;
						}
						else
							RFrame[4].Borders = TBorderSet.BorderLeft | TBorderSet.BorderRight;
						int PrintCounter = 0;
						// The HasFollowUpEdit check short-circuits, so the null Col6Lines of a
						// five-column table is never dereferenced.
						while (PrintCounter < Col1Lines.Count || PrintCounter < Col2Lines.Count || PrintCounter < Col3Lines.Count || PrintCounter < Col4Lines.Count || PrintCounter < Col5Lines.Count || (HasFollowUpEdit && PrintCounter < Col6Lines.Count))
						{
							if (PrintCounter < Col1Lines.Count)
								Report.TextPrint(Col1Lines[PrintCounter].JustGetText(), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), TTabAlignment.tlLeft);
							if (PrintCounter < Col2Lines.Count)
								Report.TextPrint(Col2Lines[PrintCounter].JustGetText(), RFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), TTabAlignment.tlLeft);
							if (PrintCounter < Col3Lines.Count)
								Report.TextPrint(Col3Lines[PrintCounter].JustGetText(), RFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), TTabAlignment.tlLeft);
							if (PrintCounter < Col4Lines.Count)
								Report.TextPrint(Col4Lines[PrintCounter].JustGetText(), RFrame[2].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), TTabAlignment.tlLeft);
							if (PrintCounter < Col5Lines.Count)
								Report.TextPrint(Col5Lines[PrintCounter].JustGetText(), RFrame[3].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), TTabAlignment.tlLeft);
							if (HasFollowUpEdit)
							{
								if (PrintCounter < Col6Lines.Count)
								{
									Report.TextPrint(Col6Lines[PrintCounter].JustGetText(), RFrame[4].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.Normal), TTabAlignment.tlLeft);
								}
							}
							PrintCounter = PrintCounter + 1;
							// Once every column is exhausted, bottom borders are switched on so
							// NewRow closes the row with a horizontal line. Earlier lines keep
							// left-only borders.
							if (PrintCounter >= Col1Lines.Count && PrintCounter >= Col2Lines.Count && PrintCounter >= Col3Lines.Count && PrintCounter >= Col4Lines.Count && PrintCounter >= Col5Lines.Count && (!HasFollowUpEdit || PrintCounter >= Col6Lines.Count))
							{
								RFrame[0].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
								RFrame[1].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
								RFrame[2].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
								RFrame[3].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
								if (HasFollowUpEdit)
								{
									RFrame[4].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom;
									RFrame[5].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom | TBorderSet.BorderRight;
								}
								else
								{
									RFrame[4].Borders = TBorderSet.BorderLeft | TBorderSet.BorderBottom | TBorderSet.BorderRight;
								}
								Report.NewRow(TRowSpacing.rsSINGLE, 14, RFrame);
							}
							else
								Report.NewRow(TRowSpacing.rsSINGLE, 14, RFrame);
						}
					}
					finally
					{
						// These lists are rebuilt for each grid row, so they are freed on every
						// pass. FreeLines nils each reference, so the header lists, freed on the
						// first pass, stay null afterwards, and the unused sixth-column list is
						// passed as null.
						FreeLines(ref Col1Lines);
						FreeLines(ref Col2Lines);
						FreeLines(ref Col3Lines);
						FreeLines(ref Col4Lines);
						FreeLines(ref Col5Lines);
						FreeLines(ref Col6Lines);
						FreeLines(ref Header1Lines);
						FreeLines(ref Header2Lines);
						FreeLines(ref Header3Lines);
						FreeLines(ref Header4Lines);
						FreeLines(ref Header5Lines);
						FreeLines(ref Header6Lines);
					}
				}
			}
			finally
			{
				// The frame is freed even if printing throws.
				RFrame.Free();
			}
			// A blank row separates this table from what prints next. It is skipped when the
			// method returns early for zero rows.
			Report.NewRow(TRowSpacing.rsSINGLE, 14, null);
		}

		/// <summary>
		/// Called through the printout base class; passes the metaclass instance as Self to the
		/// static implementation.
		/// </summary>
		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			PrintBodyContentToReport(TPrintFollowUP.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
		}

		/// <summary>
		/// Forces the class constructor of the PrintFollowUpUnit unit class to run before this type
		/// is first used.
		/// </summary>
		static TPrintFollowUP()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.PrintFollowUpUnit).TypeHandle);
		}

		/// <summary>
		/// Passes every argument straight to the TAuditMvPrintout constructor.
		/// </summary>
		public TPrintFollowUP(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
			: base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}

		/// <summary>
		/// Raises max to the list's line count when the count is larger; callers start max at 0.
		/// </summary>
		private static void UpdateMax(TMemoLines StringList, ref int max)
		{
			if (StringList.Count > max)
				max = StringList.Count;
		}

		/// <summary>
		/// FreeAndNil takes its argument by ref as object, and a ref TMemoLines cannot be passed
		/// there. So the list goes through an object local, and the result, null after freeing, is
		/// written back. A null list stays null.
		/// </summary>
		private static void FreeLines(ref TMemoLines Lines)
		{
			object LinesObject = Lines;
			SysUtils.FreeAndNil(ref LinesObject);
			Lines = LinesObject as TMemoLines;
		}
	}
}
