/*
 * Prints the body of two audit planning forms into a TAuditMvPrintout report. Each class's
 * PrintBodyContent override forwards to a static PrintBodyContentToReport with the class's Meta
 * instance. Both methods load their captions by index from a text file into a TStringList, and
 * read form values from Report.MM by slash-separated addresses. The first prints either the user's
 * own notes or seven last-year summary boxes, then an observations memo. The second lays out a
 * budget table with one column per assignment staff member, followed by totals and an annotations
 * memo. In both, the attachment list is printed after the string list is freed, even when
 * FillStringListFromFile returns false.
 */
using Borland.Delphi;
using Borland.Vcl;
using AuditPrint;
using BaseAppStorageUnit;
using FrameTypesUnit;
using SelvoLia;
using MvAssignmentEntryUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvSummaryReviewUnit;
using MvUtilsUnit;
using ReportTypesUnit;
using ReTypes;
using SignatureFrameUnit;
using static AuditPrint.Units.AuditPrint;
using static Borland.Vcl.Units.SysUtils;

namespace PrintPlanningUnit
{
	/// <summary>
	/// TPrintEventsAndObservationsPlanning = TAuditMvPrintout
	/// </summary>
	[TUnitName("PrintPlanningUnit")]
	public partial class TPrintEventsAndObservationsPlanning : TAuditMvPrintout
	{
		[TMethod(0x4)]
		internal static void PrintBodyContentToReport(TPrintEventsAndObservationsPlanning.Meta Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TCaptionValueBox Box;
			// The string list is owned here and freed in the finally block. Its captions are only
			// read while it is alive.
			TStringList l = new TStringList();
			try
			{
				if (FillStringListFromFile(l, "EventsAndObservationsPlanning.txt"))
				{
					string s;
					// When the editnotes flag is true, the free text under own-text replaces all
					// seven last-year boxes.
					if (((TBoolMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "editnotes")).Value)
					{
						s = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "own-text")).Value;
						Report.PrintMemo(l.get_Strings(0), s);
					}
					else
					{
						Report.TextPrint(l.get_Strings(0), 0.0, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
						Report.NewRow(TRowSpacing.rsNormal);
						// Each box is fetched from TMvSummaryReviewModel's shared instance for the
						// report's storage unit. It is printed as caption, line break and value,
						// from the left edge to the right margin, with a row after it. The seven
						// boxes follow in this fixed order.
						Box = TMvSummaryReviewModel.GetSummationLastYear(TMvSummaryReviewModel.Meta.Instance, Report.AppStorageUnit);
						Report.LongTextPrint(Box.Caption + "\r\n" + Box.StrValue, 0.0, Report.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.aufNormal));
						Report.NewRow(TRowSpacing.rsNormal);
						Box = TMvSummaryReviewModel.GetConclusionOfRiskMemoLastYear(TMvSummaryReviewModel.Meta.Instance, Report.AppStorageUnit);
						Report.LongTextPrint(Box.Caption + "\r\n" + Box.StrValue, 0.0, Report.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.aufNormal));
						Report.NewRow(TRowSpacing.rsNormal);
						Box = TMvSummaryReviewModel.GetMinutesLastYear(TMvSummaryReviewModel.Meta.Instance, Report.AppStorageUnit);
						Report.LongTextPrint(Box.Caption + "\r\n" + Box.StrValue, 0.0, Report.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.aufNormal));
						Report.NewRow(TRowSpacing.rsNormal);
						Box = TMvSummaryReviewModel.GetUpdateLastYear(TMvSummaryReviewModel.Meta.Instance, Report.AppStorageUnit);
						Report.LongTextPrint(Box.Caption + "\r\n" + Box.StrValue, 0.0, Report.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.aufNormal));
						Report.NewRow(TRowSpacing.rsNormal);
						Box = TMvSummaryReviewModel.GetMeetingNotesLastYear(TMvSummaryReviewModel.Meta.Instance, Report.AppStorageUnit);
						Report.LongTextPrint(Box.Caption + "\r\n" + Box.StrValue, 0.0, Report.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.aufNormal));
						Report.NewRow(TRowSpacing.rsNormal);
						Box = TMvSummaryReviewModel.GetSummaryMemoLastYear(TMvSummaryReviewModel.Meta.Instance, Report.AppStorageUnit);
						Report.LongTextPrint(Box.Caption + "\r\n" + Box.StrValue, 0.0, Report.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.aufNormal));
						Report.NewRow(TRowSpacing.rsNormal);
						Box = TMvSummaryReviewModel.GetConclusionLastYear(TMvSummaryReviewModel.Meta.Instance, Report.AppStorageUnit);
						Report.LongTextPrint(Box.Caption + "\r\n" + Box.StrValue, 0.0, Report.GlueToRightMargin(), CnvFontAlias(TAuditFontAlias.aufNormal));
						Report.NewRow(TRowSpacing.rsNormal);
					}
					// This row runs in both branches, so after the boxes it adds a second row of
					// spacing.
					Report.NewRow(TRowSpacing.rsNormal);
					s = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "observations-previous-audits-text")).Value;
					if (l.Count > 1 && !string.IsNullOrEmpty(s))
						Report.PrintMemo(l.get_Strings(1), s);
				}
			}
			finally
			{
				l.Free();
			}

			// Runs outside the try block, so attachments print whether or not the caption file
			// loaded.
			Report.PrintAttachmentList(MvFormItemMd);
		}

		/// <summary>
		/// Forwards to the static method with this class's Meta instance.
		/// </summary>
		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(TPrintEventsAndObservationsPlanning.Meta.Instance, BasicAddress, MvFormItemMd, Report);

		public TPrintEventsAndObservationsPlanning(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}

	/// <summary>
	/// TPrintBudgetPlanning = TAuditMvPrintout
	/// </summary>
	[TUnitName("PrintPlanningUnit")]
	public partial class TPrintBudgetPlanning : TAuditMvPrintout
	{
		[TMethod(0x4)]
		internal static void PrintBodyContentToReport(TPrintBudgetPlanning.Meta Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			int i = 0;
			int MaxColumn = 0;
			TGridMd Grid = default;
			TGridMd BudgetGrid = default;
			TStringList l = new TStringList();
			string Txt = default;
			TCyveviaRowFrame TheRow = default;
			// Width unit in report positions for the table columns, computed once from the right
			// margin.
			int d = 0;
			TStringList Guids = default;
			string Guid = default;
			TAssignmentPerson Person = default;
			string Position = default;
			// Grand totals, summed over every budget grid row.
			double TotCost = 0.0;
			double TotLastYearCost = 0.0;
			double TotHours = 0.0;
			// These arrays run parallel to the staff grid: entry i-1 belongs to staff row i.
			double[] Tariffs = default;
			double[] TotaltHours = default;
			try
			{
				if (FillStringListFromFile(l, "BudgetPlanning.txt"))
				{
					TotCost = 0.0;
					TotLastYearCost = 0.0;
					TotHours = 0.0;
					// TheRow and Guids are freed in the inner finally, before the annotations memo
					// is printed.
					TheRow = new TCyveviaRowFrame();
					Guids = new TStringList();
					try
					{
						Report.TextPrint(l.get_Strings(15), 0.0, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
						Report.NewRow(TRowSpacing.rsNormal);
						// The staff grid comes from a fixed address under years[1], built from
						// TMvAssignmentEntryModel's group string and form id, not from
						// BasicAddress. A null result skips the whole table, but the annotations
						// memo still prints.
						Grid = (TGridMd)Report.MM.GetModelWithAddress("/root/years[1]/" + TMvAssignmentEntryModel.Meta.Instance.GroupString() + "/" + TMvAssignmentEntryModel.Meta.Instance.HardCodedFormId() + "/" + "assignmentstaff-model-endless");
						if (Grid != null)
						{
							TotaltHours = new double[Grid.RowCount()];
							Tariffs = new double[Grid.RowCount()];
							try
							{
								// Column layout: column 0 holds the code, column 1 holds the text
								// at double width, and columns 2 to n+1 hold one staff member
								// each. Columns n+2 to n+4 are single width, n+5 is double width,
								// and there are 6+n columns in all.
								TheRow.Columns = 6 + Grid.RowCount();
								TheRow[0].EndPosition = 15;
								// The widths add up to (n+7)·d, hence the divisor. With a margin
								// of 190 and n=3, d=175/10=17, giving ends 15, 49, 66, 83, 100,
								// 117, 134, 151 and 185. The 5 units left over by the integer
								// division stay unused at the right.
								d = (Report.GlueToRightMargin() - TheRow[0].EndPosition) / (2 + Grid.RowCount() + 5);
								TheRow[1].EndPosition = TheRow[0].EndPosition + (d << 1);
								for (i = 1; i <= Grid.RowCount(); i++)
								{
									// Staff column i+1 ends d after column i. The last staff
									// column gets a bold border that closes the staff block.
									TheRow[i + 1].EndPosition = TheRow[i].EndPosition + d;
									TheRow[i + 1].Borders = TBorderSet.bsRight | TBorderSet.bsLeft;
									if (i == Grid.RowCount())
										TheRow[i + 1].Borders = TBorderSet.bsRight | TBorderSet.bsLeft | TBorderSet.bsBold;
								}
								TheRow[2 + Grid.RowCount()].EndPosition = TheRow[1 + Grid.RowCount()].EndPosition + d;
								TheRow[3 + Grid.RowCount()].EndPosition = TheRow[2 + Grid.RowCount()].EndPosition + d;
								TheRow[4 + Grid.RowCount()].EndPosition = TheRow[3 + Grid.RowCount()].EndPosition + d;
								TheRow[5 + Grid.RowCount()].EndPosition = TheRow[4 + Grid.RowCount()].EndPosition + (d << 1);
								for (i = 1; i <= Grid.RowCount(); i++)
								{
									// First header line: the short position of each staff member,
									// resolved from the row's guid. TheRow[i].EndPosition + 1 is
									// the left edge of column i+1, the column of staff row i.
									Guid = TMvUtil.GetGridCellStrValue(Grid, "guid", i);
									TSignatureFrame.AssignmentstaffSignersFromGuid(Report.AppStorageUnit, Guid, out Person);
									Position = TSignatureFrame.ShortPosition(Person, false);
									Report.TextPrint(Position, TheRow[i].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
								}
								Report.NewRow(TRowSpacing.rsNormal, TheRow);
								for (i = 1; i <= Grid.RowCount(); i++)
								{
									// From the second header line on, staff columns keep only a
									// right border, bold on the last one.
									TheRow[i + 1].Borders = TBorderSet.bsRight;
									if (i == Grid.RowCount())
										TheRow[i + 1].Borders = TBorderSet.bsRight | TBorderSet.bsBold;
								}
								TheRow[TheRow.Columns - 1].Borders = TBorderSet.bsRight | TBorderSet.bsLeft | TBorderSet.bsBold;
								for (i = 1; i <= Grid.RowCount(); i++)
								{
									// The tariff is printed in currency format and kept in Tariffs
									// for the cost line below.
									Report.TextPrint(FloatToStrF(TMvUtil.GetGridCellFloatValue(Grid, "tariff-floatedit", i), TFloatFormat.ffCurrency, 10, 0), TheRow[i].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Tariffs[i - 1] = TMvUtil.GetGridCellFloatValue(Grid, "tariff-floatedit", i);
								}
								if (l.Count > 8)
									Report.TextPrint(l.get_Strings(8), TheRow[4 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
								Report.NewRow(TRowSpacing.rsNormal, TheRow);
								// Guids keep staff row order. Each guid is also the name of the
								// budget grid column holding that person's hours.
								for (i = 1; i <= Grid.RowCount(); i++)
								{
									Guids.Add(TMvUtil.GetGridCellStrValue(Grid, "guid", i));
								}
								// The frame is rebuilt with one more column. The new last column
								// takes the end of its neighbour, and that neighbour is moved
								// halfway back. With ends 151 and 185 this gives 168 and 185, so
								// the double-width column is split in two for cost and last-year
								// cost.
								TAuditPrintout.InitRowFrame(Self, ref TheRow, TheRow.Columns + 1);
								TheRow[TheRow.Columns - 1].EndPosition = TheRow[TheRow.Columns - 2].EndPosition;
								TheRow[TheRow.Columns - 2].EndPosition = TheRow[TheRow.Columns - 3].EndPosition + (TheRow[TheRow.Columns - 1].EndPosition - TheRow[TheRow.Columns - 3].EndPosition) / 2;
								for (i = 1; i <= Grid.RowCount() - 1; i++)
								{
									TheRow[i + 1].Borders = TBorderSet.bsRight;
								}
								TheRow[Grid.RowCount() + 1].Borders = TBorderSet.bsRight | TBorderSet.bsBold;
								// The Count > 9 check covers every caption index used here.
								// Caption 9 heads both halves of the split column.
								if (l.Count > 9)
								{
									Report.TextPrint(l.get_Strings(0), 1.0, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(1), TheRow[0].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(3), TheRow[1 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(5), TheRow[2 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(6), TheRow[3 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(9), TheRow[4 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(9), TheRow[5 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
								}
								for (i = 1; i <= Grid.RowCount(); i++)
								{
									Report.TextPrint(TMvUtil.GetGridCellStrValue(Grid, "initials-edit", i), TheRow[i].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
								}
								Report.NewRow(TRowSpacing.rsNormal, TheRow);
								// The captions printed next form the second line of the header,
								// under those of the line just emitted.
								TAuditPrintout.SecondRowOfCellRowFrame(Self, ref TheRow, TheRow.Columns);
								if (l.Count > 11)
								{
									Report.TextPrint(l.get_Strings(4), TheRow[1 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(7), TheRow[2 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(7), TheRow[3 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(10), TheRow[4 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
									Report.TextPrint(l.get_Strings(11), TheRow[5 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
								}
								Report.NewRow(TRowSpacing.rsNormal, TheRow);
								TAuditPrintout.InitRowFrame(Self, ref TheRow, TheRow.Columns);
								// The budget grid is read from the form's own address. MaxColumn
								// serves as its 1-based row index.
								BudgetGrid = (TGridMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "budget-grid");
								for (MaxColumn = 1; MaxColumn <= BudgetGrid.RowCount(); MaxColumn++)
								{
									Report.TextPrint(TMvUtil.GetGridCellStrValue(BudgetGrid, "code", MaxColumn), 1.0, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taLeftAdjust);
									Report.TextPrint(TMvUtil.GetGridCellStrValue(BudgetGrid, "text", MaxColumn), TheRow[0].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taLeftAdjust);
									// For each staff member, the hours in the column named by
									// their guid are printed right-aligned one unit inside the end
									// of their column. The same hours are added to that person's
									// total.
									for (i = 0; i <= Grid.RowCount() - 1; i++)
									{
										Report.TextPrint(FloatToStrF(TMvUtil.GetGridCellFloatValue(BudgetGrid, Guids.get_Strings(i), MaxColumn), TFloatFormat.ffNumber, 10, 0), TheRow[2 + i].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
										TotaltHours[i] = TotaltHours[i] + TMvUtil.GetGridCellFloatValue(BudgetGrid, Guids.get_Strings(i), MaxColumn);
									}
									Report.TextPrint(FloatToStrF(TMvUtil.GetGridCellFloatValue(BudgetGrid, "tot-operation-hours", MaxColumn), TFloatFormat.ffNumber, 10, 0), TheRow[2 + Grid.RowCount()].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
									Report.TextPrint(TMvUtil.GetGridCellStrValue(BudgetGrid, "start", MaxColumn), TheRow[3 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
									Report.TextPrint(TMvUtil.GetGridCellStrValue(BudgetGrid, "end", MaxColumn), TheRow[4 + Grid.RowCount()].EndPosition + 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
									Report.TextPrint(FloatToStrF(TMvUtil.GetGridCellFloatValue(BudgetGrid, "cost", MaxColumn), TFloatFormat.ffNumber, 10, 0), TheRow[5 + Grid.RowCount()].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
									Report.TextPrint(FloatToStrF(TMvUtil.GetGridCellFloatValue(BudgetGrid, "cost-last-year", MaxColumn), TFloatFormat.ffNumber, 10, 0), TheRow[6 + Grid.RowCount()].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
									// On the last budget row the frame is switched with
									// LastRowRowFrame before the row is emitted, so the change
									// applies to that row.
									if (MaxColumn == BudgetGrid.RowCount())
										TAuditPrintout.LastRowRowFrame(Self, ref TheRow, TheRow.Columns);
									Report.NewRow(TRowSpacing.rsNormal, TheRow);
									// These totals come from the grid's own tot-operation-hours,
									// cost and cost-last-year cells, not from the per-person
									// figures.
									TotHours = TotHours + TMvUtil.GetGridCellFloatValue(BudgetGrid, "tot-operation-hours", MaxColumn);
									TotCost = TotCost + TMvUtil.GetGridCellFloatValue(BudgetGrid, "cost", MaxColumn);
									TotLastYearCost = TotLastYearCost + TMvUtil.GetGridCellFloatValue(BudgetGrid, "cost-last-year", MaxColumn);
								}
								if (l.Count > 12)
									Report.TextPrint(l.get_Strings(12), 0.0, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
								// Hours line: each person's summed hours under their column, then
								// the grand total of operation hours.
								for (i = 0; i <= Grid.RowCount() - 1; i++)
								{
									Report.TextPrint(FloatToStrF(TotaltHours[i], TFloatFormat.ffNumber, 10, 0), TheRow[2 + i].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
								}
								Report.TextPrint(FloatToStrF(TotHours, TFloatFormat.ffNumber, 10, 0), TheRow[2 + Grid.RowCount()].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
								Report.NewRow(TRowSpacing.rsNormal);
								if (l.Count > 13)
									Report.TextPrint(l.get_Strings(13), 0.0, CnvFontAlias(TAuditFontAlias.aufBold), TTabAlignment.taLeftAdjust);
								// Cost line: each person's hours times their tariff, for example
								// 12 hours at a tariff of 850 gives 10 200. TotCost is still the
								// sum of the grid's cost cells, so the two can differ.
								for (i = 0; i <= Grid.RowCount() - 1; i++)
								{
									Report.TextPrint(FloatToStrF(TotaltHours[i] * Tariffs[i], TFloatFormat.ffNumber, 10, 0), TheRow[2 + i].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
								}
								Report.TextPrint(FloatToStrF(TotCost, TFloatFormat.ffNumber, 10, 0), TheRow[5 + Grid.RowCount()].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
								Report.TextPrint(FloatToStrF(TotLastYearCost, TFloatFormat.ffNumber, 10, 0), TheRow[6 + Grid.RowCount()].EndPosition - 1, CnvFontAlias(TAuditFontAlias.aufNormal), TTabAlignment.taRightAdjust);
								// Ends the table with a row that stretches toward the page break.
								Report.NewRow(TRowSpacing.rsStrecthToPageBreak, 23);
							}
							finally
							{
								// Releases the per-staff arrays even if printing the table throws.
								TotaltHours = null;
								Tariffs = null;
							}
						}
					}
					finally
					{
						TheRow.Free();
						Guids.Free();
					}

					// The annotations memo prints after the table objects are freed, and only when
					// the text is non-empty and caption 14 exists.
					Txt = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "annotations")).Value;
					if (l.Count > 14 && !string.IsNullOrEmpty(Txt))
						Report.PrintMemo(l.get_Strings(14), Txt);
				}
			}
			finally
			{
				l.Free();
			}

			// Printed regardless of whether the caption file or the staff grid was found.
			Report.PrintAttachmentList(MvFormItemMd);
		}

		/// <summary>
		/// Forwards to the static method with this class's Meta instance.
		/// </summary>
		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(TPrintBudgetPlanning.Meta.Instance, BasicAddress, MvFormItemMd, Report);

		public TPrintBudgetPlanning(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
	}
}
