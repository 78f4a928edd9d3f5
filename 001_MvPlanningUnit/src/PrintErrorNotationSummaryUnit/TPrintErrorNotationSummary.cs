/*
 * Prints the error notation summary section of an audit report. Label texts are loaded from a text
 * file and looked up by fixed line index. A TTotalErrorOnPosts object supplies both a per-row
 * error grid and the precomputed totals. The grid is printed as a table grouped by the "post"
 * column, with a subtotal after each group. A bordered summary table of the totals follows, then
 * the form's note as a memo and the attachment list. Column positions are derived from the right
 * margin before anything is printed, and every number goes through one shared formatter.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace PrintErrorNotationSummaryUnit
{
	[TUnitNameAttribute("PrintErrorNotationSummaryUnit")]
	public partial class TPrintErrorNotationSummary : AuditPrint.TAuditMvPrintout
	{
		/// <summary>
		/// Writes the whole section into Report. BasicAddress locates the note model, and
		/// MvFormItemMd selects the attachments printed at the end. Every object created below is
		/// owned by this method and released in the outer finally, except the per-row text splits,
		/// which are freed inside the loop, and the description and cause splits, which have their
		/// own try/finally.
		/// </summary>
		internal static void PrintBodyContentToReport(MetaTPrintErrorNotationSummary Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			SelvoLia.TCyveviaRowFrame RowFrame;
			int I;
			int J;
			SelvoLia.TCyveviaRowFrame HeaderFrame;
			MvErrorOnPostUnit.TTotalErrorOnPosts ErrorOnPosts;
			double Counter;
			TStringList Strings;
			FormatListUnit.TFormatFloat FormatAlmostZeroOrInteger;
			int CorrClassCol;
			int ClassCol;
			int CorrDevCol;
			int DevCol;
			int PopulationCol;
			int SelectionCol;
			int ValueDiffCol;
			int SubsCol;
			int CellWidth;
			int LastRow;
			string PrevAcc;
			string Note;
			double SumDev;
			double SumClass;
			double SumCorrDev;
			double SumCorrClass;
			MemoTextSplitUnit.TMemoLines TheSplit;
			object SplitObject;
			MemoTextSplitUnit.TMemoLines DescriptionText;
			MemoTextSplitUnit.TMemoLines CauseText;
			Strings = new Borland.Vcl.TStringList();
			RowFrame = new SelvoLia.TCyveviaRowFrame();
			HeaderFrame = new SelvoLia.TCyveviaRowFrame();
			// Built from the report's storage unit. It provides AllErrorsGrid, read row by row in
			// the first table, and the Sum*, Accepted* and Margin* values printed in the summary
			// table.
			ErrorOnPosts = new MvErrorOnPostUnit.TTotalErrorOnPosts(Report.AppStorageUnit, null);
			// Shared by every NumberPrint call in this method: zero is not shown, thousands
			// separators are always shown, no decimals are used, and the OnlyAlmostZeroOrInteger
			// float format applies.
			FormatAlmostZeroOrInteger = new FormatListUnit.TFormatFloat(CyveviaFormattingUnit.TShowZero.No, CyveviaFormattingUnit.TShowThousandOptions.Always, "", false, CyveviaFormattingUnit.TDecimalSeparator.Default, 0, 0, FormatListUnit.TFormatFloat.TFloatFormat.OnlyAlmostZeroOrInteger);
			try
			{
				// Strings holds the label lines; each later get_Strings(n) picks line n of this
				// file.
				AuditPrint.Units.AuditPrint.FillStringListFromFile(Strings, "ErrorNotationSummary.txt");
				// Columns are laid out right to left from the right margin. The numeric columns
				// are right-aligned, so each value is the right edge of its column. For example, a
				// margin of 180 gives ClassCol 164, CorrDevCol 147, DevCol 130, PopulationCol 113,
				// SelectionCol 96 and ValueDiffCol 74.
				CorrClassCol = Report.GlueToRightMargin();
				ClassCol = CorrClassCol - 16;
				CorrDevCol = ClassCol - 17;
				DevCol = CorrDevCol - 17;
				PopulationCol = DevCol - 17;
				SelectionCol = PopulationCol - 17;
				ValueDiffCol = SelectionCol - 22;
				SubsCol = 0;
				// The intro line at index 18 prints only when the file has at least 19 lines.
				if (Strings.Count > 18)
				{
					Report.TextPrint(Strings.get_Strings(18), SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
					Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
				}
				if (Strings.Count > 17)
				{
					// Header row for the grouped table. The text headers are left-aligned at
					// column 0 and at the value-difference column. The numeric headers are
					// right-aligned so they line up with the numbers below them.
					Report.TextPrint(Strings.get_Strings(13), SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Left);
					Report.TextPrint(Strings.get_Strings(14), ValueDiffCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Left);
					Report.TextPrint(Strings.get_Strings(23), SelectionCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right);
					Report.TextPrint(Strings.get_Strings(24), PopulationCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right);
					Report.TextPrint(Strings.get_Strings(15), DevCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right);
					Report.TextPrint(Strings.get_Strings(16), CorrDevCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right);
					Report.TextPrint(Strings.get_Strings(17), ClassCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right);
					// The corrected-class heading reuses label 16, the same text as the
					// corrected-deviation heading.
					Report.TextPrint(Strings.get_Strings(16), CorrClassCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right);
					Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, null);
				}
				// PrevAcc starts empty so the first non-empty post in the grid starts a new group.
				// If the first rows have an empty or null post, they match this initial value, so
				// no account heading is printed for them.
				PrevAcc = "";
				SumDev = 0;
				SumClass = 0;
				SumCorrDev = 0;
				SumCorrClass = 0;
				// An empty grid gives LastRow -1, so the loop is skipped. The closing subtotal
				// after the loop is still printed, with all sums at 0.
				LastRow = ErrorOnPosts.AllErrorsGrid.RowCount() - 1;
				for (I = 0; I <= LastRow; I++)
				{
					// Groups are formed only from consecutive rows with the same post; null is
					// treated as empty. If a post appears again after a different one, it gets a
					// second heading and a second subtotal.
					if (string.CompareOrdinal(PrevAcc ?? "", ((MvModelUnit.TStrMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("post"))[I]).Value ?? "") != 0)
					{
						// On every group change except the first row, the previous group's
						// subtotal is closed before the new heading. It prints deviation minus
						// corrected deviation and class minus corrected class. For example,
						// deviations 5 and 3 with corrected deviations 2 and 0 print 6 under
						// DevCol.
						if (I > 0)
						{
							if (Strings.Count > 19)
							{
								Report.TextPrint(Strings.get_Strings(19), SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
							}
							Report.NumberPrint(SumDev - SumCorrDev, DevCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
							Report.NumberPrint(SumClass - SumCorrClass, ClassCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
							Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
							Report.NewRow(ReportTypesUnit.TRowSpacing.WithLine, 6);
							// The sums are reset after printing, so each subtotal covers only its
							// own group's rows.
							SumClass = 0;
							SumDev = 0;
							SumCorrDev = 0;
							SumCorrClass = 0;
						}
						PrevAcc = ((MvModelUnit.TStrMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("post"))[I]).Value;
						// The group heading shows the visual post and name looked up for PrevAcc.
						Report.TextPrint(CompDataUnit.TAccountConnections.GetVisualPostAndName(Report.AppStorageUnit, PrevAcc), SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
					}
					// The row's text is wrapped to width 70 at column 0. Its first line shares the
					// row with the numbers, and any further lines are printed below the numeric
					// row.
					TheSplit = Report.LongTextSplit(((MvModelUnit.TStrMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("text"))[I]).Value, SubsCol, 70, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), false);
					if (TheSplit.Count > 0)
					{
						Report.TextPrint(TheSplit[0].JustGetText(), SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
					}
					else
					{
						// When the text splits into no lines, an empty string is still printed at
						// column 0 before the numbers on the same row.
						Report.TextPrint("", SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
					}
					// The boolean value-diff column is shown as "X" when true and as a blank
					// otherwise.
					if (((MvModelUnit.TBoolMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("value-diff"))[I]).Value)
					{
						Report.TextPrint("X", ValueDiffCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
					}
					else
					{
						Report.TextPrint(" ", ValueDiffCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
					}
					// Counter is a double, so each integer cell is widened before NumberPrint.
					// Selection size and population are only printed. Deviation, corrected
					// deviation, class and corrected class are also added to the group sums.
					Counter = ((MvModelUnit.TIntMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("sizeofsel"))[I]).Value;
					Report.NumberPrint(Counter, SelectionCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
					Counter = ((MvModelUnit.TIntMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("population"))[I]).Value;
					Report.NumberPrint(Counter, PopulationCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
					Counter = ((MvModelUnit.TIntMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("deviation"))[I]).Value;
					SumDev = SumDev + Counter;
					Report.NumberPrint(Counter, DevCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
					Counter = ((MvModelUnit.TIntMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("corr-deviation"))[I]).Value;
					SumCorrDev = SumCorrDev + Counter;
					Report.NumberPrint(Counter, CorrDevCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
					Counter = ((MvModelUnit.TIntMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("class"))[I]).Value;
					SumClass = SumClass + Counter;
					Report.NumberPrint(Counter, ClassCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
					Counter = ((MvModelUnit.TIntMd)((MvModelUnit.TColMd)ErrorOnPosts.AllErrorsGrid.GetModelWithAddress("corr-class"))[I]).Value;
					SumCorrClass = SumCorrClass + Counter;
					Report.NumberPrint(Counter, CorrClassCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
					Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
					for (J = 1; J <= TheSplit.Count - 1; J++)
					{
						Report.TextPrint(TheSplit[J].JustGetText(), SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
						Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
					}
					// FreeAndNil takes an object reference, so the split goes through SplitObject
					// and is cast back. That leaves TheSplit null before the next row assigns a
					// new split.
					SplitObject = TheSplit;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref SplitObject);
					TheSplit = SplitObject as MemoTextSplitUnit.TMemoLines;
				}
				// The last group never meets a post change inside the loop, so its subtotal is
				// printed here with the same layout as the in-loop subtotal.
				if (Strings.Count > 19)
				{
					Report.TextPrint(Strings.get_Strings(19), SubsCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				}
				Report.NumberPrint(SumDev - SumCorrDev, DevCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
				Report.NumberPrint(SumClass - SumCorrClass, ClassCol, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.BoldDataInput), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger);
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
				Report.NewRow(ReportTypesUnit.TRowSpacing.WithLine, 14);
				// A page break before the summary table depends on the setting returned by
				// GetIfPageBreaks.
				if (RePaths.Units.RePaths.GetIfPageBreaks())
				{
					Report.NewPage();
				}
				// The summary frame has five columns. The first takes 35% of the right margin, and
				// the other four share the rest equally through integer division. A margin of 180
				// gives a first end of 63, CellWidth (180-63)/4 = 29, and ends at 92, 121, 150 and
				// 179. The division remainder is left after the last column.
				RowFrame.Columns = 5;
				RowFrame[0].EndPosition = checked((int)System.Math.Round(Report.GlueToRightMargin() * 0.35));
				CellWidth = (Report.GlueToRightMargin() - RowFrame[0].EndPosition) / 4;
				RowFrame[1].EndPosition = RowFrame[0].EndPosition + CellWidth;
				RowFrame[2].EndPosition = RowFrame[1].EndPosition + CellWidth;
				RowFrame[3].EndPosition = RowFrame[2].EndPosition + CellWidth;
				RowFrame[4].EndPosition = RowFrame[3].EndPosition + CellWidth;
				// Columns 1 to 3 get side borders. Column 4 also gets a top border.
				RowFrame[1].Borders = FrameTypesUnit.TBorderSet.LeftRight;
				RowFrame[2].Borders = FrameTypesUnit.TBorderSet.LeftRight;
				RowFrame[3].Borders = FrameTypesUnit.TBorderSet.LeftRight;
				RowFrame[4].Borders = FrameTypesUnit.TBorderSet.LeftRightTop;
				// HeaderFrame copies the first three column ends from RowFrame. Its borders draw
				// top edges over columns 0 to 2 for the rows that are closed with it further down.
				HeaderFrame.Columns = 4;
				HeaderFrame[0].EndPosition = RowFrame[0].EndPosition;
				HeaderFrame[1].EndPosition = RowFrame[1].EndPosition;
				HeaderFrame[2].EndPosition = RowFrame[2].EndPosition;
				HeaderFrame[3].Borders = FrameTypesUnit.TBorderSet.Left;
				HeaderFrame[2].Borders = FrameTypesUnit.TBorderSet.LeftTop;
				HeaderFrame[1].Borders = FrameTypesUnit.TBorderSet.LeftTop;
				HeaderFrame[0].Borders = FrameTypesUnit.TBorderSet.Top;
				// Each group title is centered on the boundary between a pair of value columns.
				// Label 0 spans columns 1 and 2, and label 1 spans columns 3 and 4.
				Report.TextPrint(Strings.get_Strings(0), RowFrame[1].EndPosition, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Center);
				Report.TextPrint(Strings.get_Strings(1), RowFrame[3].EndPosition, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Center);
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
				// Both header texts are wrapped to one cell's width. The description goes in the
				// middle of columns 1 and 3, and the cause goes in the middle of columns 2 and 4,
				// so each pair reads description then cause.
				DescriptionText = Report.LongTextSplit(Strings.get_Strings(2), 0, CellWidth, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), false);
				CauseText = Report.LongTextSplit(Strings.get_Strings(3), 0, CellWidth, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), false);
				try
				{
					I = 0;
					// The loop runs until the longer of the two texts is used up. On rows past its
					// end, the shorter text leaves its cells empty.
					while (I < DescriptionText.Count || I < CauseText.Count)
					{
						if (I < DescriptionText.Count)
						{
							Report.TextPrint(DescriptionText[I].JustGetText(), RowFrame[0].EndPosition + CellWidth / 2, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Center);
							Report.TextPrint(DescriptionText[I].JustGetText(), RowFrame[2].EndPosition + CellWidth / 2, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Center);
						}
						if (I < CauseText.Count)
						{
							Report.TextPrint(CauseText[I].JustGetText(), RowFrame[1].EndPosition + CellWidth / 2, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Center);
							Report.TextPrint(CauseText[I].JustGetText(), RowFrame[3].EndPosition + CellWidth / 2, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Center);
						}
						Report.NewRow(ReportTypesUnit.TRowSpacing.Normal);
						I = I + 1;
					}
				}
				finally
				{
					// The two splits are freed here even when printing fails.
					DescriptionText.Free();
					CauseText.Free();
				}
				// Each of the next five rows follows the same pattern: a label at column 0, then
				// four totals right-aligned one unit left of each column end so they sit inside
				// the border. The totals are current deviation, current class, previous-years
				// deviation and previous-years class. The row is ended with RowFrame so its
				// borders are drawn.
				Report.TextPrint(Strings.get_Strings(4), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumConfirmedDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumConfirmedClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumConfirmedDevError_PrevYears . Value, RowFrame[3].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumConfirmedClassError_PrevYears . Value, RowFrame[4].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				Report.TextPrint(Strings.get_Strings(5), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumCorrectedDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumCorrectedClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumCorrectedDevError_PrevYears . Value, RowFrame[3].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumCorrectedClassError_PrevYears . Value, RowFrame[4].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				Report.TextPrint(Strings.get_Strings(6), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumValueDifferencesDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumValueDifferencesClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumValueDifferencesDevError_PrevYears . Value, RowFrame[3].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumValueDifferencesClassError_PrevYears . Value, RowFrame[4].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				Report.TextPrint(Strings.get_Strings(7), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumCorrectedValueDifferencesDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumCorrectedValueDifferencesClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumCorrectedValueDifferencesDevError_PrevYears . Value, RowFrame[3].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumCorrectedValueDifferencesClassError_PrevYears . Value, RowFrame[4].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				Report.TextPrint(Strings.get_Strings(8), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumRemainingDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumRemainingClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumRemainingDevError_PrevYears . Value, RowFrame[3].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumRemainingClassError_PrevYears . Value, RowFrame[4].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				// After the four-column rows, columns 3 and 4 keep only right borders for the
				// separator row that follows.
				RowFrame[3].Borders = FrameTypesUnit.TBorderSet.Right;
				RowFrame[4].Borders = FrameTypesUnit.TBorderSet.Right;
				Report.NewRow(ReportTypesUnit.TRowSpacing.WithLine, 9, RowFrame);
				// Only the estimated deviation error is printed, in column 1. The borders are then
				// changed before the NewRow call, so this row is ended with a top-and-left border
				// on column 1 only.
				Report.TextPrint(Strings.get_Strings(20), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumEstimatedDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				RowFrame[3].Borders = FrameTypesUnit.TBorderSet.No;
				RowFrame[4].Borders = FrameTypesUnit.TBorderSet.No;
				RowFrame[2].Borders = FrameTypesUnit.TBorderSet.No;
				RowFrame[1].Borders = FrameTypesUnit.TBorderSet.LeftTop;
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				// From here the lower rows use only value columns 1 and 2, each fully boxed on the
				// left, right and top.
				RowFrame[3].Borders = FrameTypesUnit.TBorderSet.No;
				RowFrame[4].Borders = FrameTypesUnit.TBorderSet.No;
				RowFrame[2].Borders = FrameTypesUnit.TBorderSet.LeftRightTop;
				RowFrame[1].Borders = FrameTypesUnit.TBorderSet.LeftRightTop;
				Report.TextPrint(Strings.get_Strings(21), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumDevErrorBeforeConsideringLastYear . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumClassErrorBeforeConsideringLastYear . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				Report.NewRow(ReportTypesUnit.TRowSpacing.WithLine, 9, RowFrame);
				Report.TextPrint(Strings.get_Strings(9), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumDevErrorsFromPrevYear . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumClassErrorsFromPrevYear . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				// These rows are ended with HeaderFrame instead, which at this point draws top
				// edges over columns 0 to 2 and left edges on columns 1 to 3.
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, HeaderFrame);
				Report.NewRow(ReportTypesUnit.TRowSpacing.WithLine, 9, RowFrame);
				Report.TextPrint(Strings.get_Strings(10), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.SumDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.SumClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, HeaderFrame);
				Report.TextPrint(Strings.get_Strings(11), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.AcceptedDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.AcceptedClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, RowFrame);
				Report.NewRow(ReportTypesUnit.TRowSpacing.WithLine, 9, RowFrame);
				// The margin row closes the box: bottom borders are added to columns 1 and 2 of
				// HeaderFrame, which ends that row.
				HeaderFrame[1].Borders = FrameTypesUnit.TBorderSet.LeftBottom;
				HeaderFrame[2].Borders = FrameTypesUnit.TBorderSet.LeftTopBottom;
				Report.TextPrint(Strings.get_Strings(12), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Left);
				Report.NumberPrint(ErrorOnPosts.MarginDevError . Value, RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NumberPrint(ErrorOnPosts.MarginClassError . Value, RowFrame[2].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.Formula), ReportTypesUnit.TTabAlignment.Right, FormatAlmostZeroOrInteger );
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, HeaderFrame);
				Report.NewRow(ReportTypesUnit.TRowSpacing.Normal, null);
				// The note is read from the model at BasicAddress plus "/note". It is printed with
				// label 22 only when the file has at least 23 lines and the note is not empty.
				Note = ((MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "note")).Value;
				if (Strings.Count > 22 && !string.IsNullOrEmpty(Note))
				{
					Report.PrintMemo(Strings.get_Strings(22), Note);
				}
				Report.NewRow(ReportTypesUnit.TRowSpacing.WithLine, 23);
				// The attachments of this form item end the section.
				Report.PrintAttachmentList(MvFormItemMd);
			}
			finally
			{
				// The five objects created at the top are released even when printing throws.
				FormatAlmostZeroOrInteger.Free();
				Strings.Free();
				RowFrame.Free();
				HeaderFrame.Free();
				ErrorOnPosts.Free();
			}
		}
		/// <summary>
		/// The instance entry point passes the class's meta instance to the static method, which
		/// holds all the printing logic.
		/// </summary>
		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) =>
			PrintBodyContentToReport(MetaTPrintErrorNotationSummary.Instance, BasicAddress, MvFormItemMd, Report);
		/// <summary>
		/// Forces the unit class's static constructor to run before this type is first used.
		/// </summary>
		static TPrintErrorNotationSummary() => RuntimeHelpers.RunClassConstructor(typeof(PrintErrorNotationSummaryUnit.Units.PrintErrorNotationSummaryUnit).TypeHandle);
		/// <summary>
		/// Passes everything to the base printout and adds no state of its own.
		/// </summary>
		public TPrintErrorNotationSummary(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}
}
