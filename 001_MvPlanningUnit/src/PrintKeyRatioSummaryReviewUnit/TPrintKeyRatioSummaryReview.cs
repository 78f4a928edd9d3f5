/*
 * Prints a key ratio summary. First comes a table with one row per ratio in the audit key ratio
 * manager's grid and one value column for each of four financial years. Then come an annotations
 * memo and the attachment list and, when the graph setting is on, one graph per ratio laid out two
 * across. Captions are taken by index from a text file: 0 is the table heading, 1 the memo title
 * and 2 the graph heading. The override delegates to a static method, and the string list and
 * number format it creates are freed in its outer finally.
 */
namespace PrintKeyRatioSummaryReviewUnit
{
	using System;
	using AuditKeyRatioUnit;
	using FormatListUnit;
	using Borland.Delphi;
	using ReportTypesUnit;
	using Borland.Vcl.Units;
	using RePaths.Units;
	using Borland.Vcl;
	using AuditPrint;
	using PrintKeyRatioSummaryReviewUnit.Units;
	using VelriVo;
	using SelvoLia;
	using CyveviaFormattingUnit;
	using GraphDotNetImplementationAssembly;
	using MvNavigationTreeUnit;
	using MvModelUnit;
	using BaseAppStorageUnit;
	using AuditStorageUnit;
	using CompDataUnit;
	using GraphModuleBaseUnit;
	using GraphDataCarrierBaseUnit;
	using AuditBasicUnit;
	
	public partial class TPrintKeyRatioSummaryReview : TAuditMvPrintout
	{
		[TMethod(0x4)]
		internal static void PrintBodyContentToReport(TPrintKeyRatioSummaryReview.MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TAuditKeyRatioManager AuditKeyRatioManager = ((TAuditStorageUnit)(Report.AppStorageUnit)).AuditKeyRatioManager;
			TGridMd KeyRatioGrid = AuditKeyRatioManager.GetGrid(AuditKeyRatioManager.GetKeyRatioParentModel(true));
			TStringList LocalStringList = new TStringList();
			// One number format is shared by every value cell and is freed together with the
			// string list in the outer finally.
			FormatListUnit.TFormatFloat LocalFormatFloat = new FormatListUnit.TFormatFloat(0, ((CyveviaFormattingUnit.TShowThousandOptions)(2)), " ", false, 0, 0, 0);
			try
			{
				AuditPrint.Units.AuditPrint.FillStringListFromFile(LocalStringList, "KeyRatioSummaryReview.txt");
				TCyveviaRowFrame LocalRowFrame = new TCyveviaRowFrame();
				try
				{
					TPrintKeyRatioSummaryReview.InitRowFrame(Self, ref LocalRowFrame, 5);
					// Column 0 takes 40% of the width to the right margin and the last column ends
					// exactly at the margin; the space between is split into equal integer widths.
					// Example: margin 1003 gives column 0 ending at 401 and width (1003-401)/4 =
					// 150, so the ends are 551, 701, 851 and 1003, and the last column absorbs the
					// 2-unit remainder.
					LocalRowFrame[(0)].EndPosition = (int)(System.Math.Round(Report.GlueToRightMargin() * 0.4));
					LocalRowFrame[(4)].EndPosition = Report.GlueToRightMargin();
					int ColumnWidth = (LocalRowFrame[(4)].EndPosition - LocalRowFrame[(0)].EndPosition) / 4;
					LocalRowFrame[(1)].EndPosition = LocalRowFrame[(0)].EndPosition + ColumnWidth;
					LocalRowFrame[(2)].EndPosition = LocalRowFrame[(1)].EndPosition + ColumnWidth;
					LocalRowFrame[(3)].EndPosition = LocalRowFrame[(2)].EndPosition + ColumnWidth;
					if (LocalStringList.Count > 0)
					{
						// The heading caption is printed twice, once on its own row and once at
						// offset 1 on the next row, each with its own font alias.
						Report.TextPrint(LocalStringList[(0)], 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(3))), 0);
						Report.NewRow(0);
						Report.TextPrint(LocalStringList[(0)], 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(8))), 0);
					}
					// Year headers start one unit to the right of each boundary; year n heads the
					// column filled from GetValue index n-1.
					Report.TextPrint(TCompData.GetEndFinancialYear(Report.AppStorageUnit, 1), (LocalRowFrame[(0)].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(8))), 0);
					Report.TextPrint(TCompData.GetEndFinancialYear(Report.AppStorageUnit, 2), (LocalRowFrame[(1)].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(8))), 0);
					Report.TextPrint(TCompData.GetEndFinancialYear(Report.AppStorageUnit, 3), (LocalRowFrame[(2)].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(8))), 0);
					Report.TextPrint(TCompData.GetEndFinancialYear(Report.AppStorageUnit, 4), (LocalRowFrame[(3)].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(8))), 0);
					Report.NewRow(0, LocalRowFrame);
					int j = (0);
					// Rows run from 0 to RowCount-1; an empty grid skips the loop and prints only
					// the header row.
					int stop1 = (KeyRatioGrid.RowCount() - 1);
					if (j <= stop1)
					{
						int stop2 = (stop1 + 1);
						do
						{
							Report.TextPrint(AuditKeyRatioManager.GetName(KeyRatioGrid, j).Value, 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(0))), 0, LocalRowFrame[(0)].EndPosition - 1, null);
							for (int i = (0); i <= (3); i++)
							{
								// A zero value leaves its cell blank instead of printing 0.
								if (AuditKeyRatioManager.GetValue(KeyRatioGrid, j, i).Value != 0)
									Report.NumberPrint(AuditKeyRatioManager.GetValue(KeyRatioGrid, j, i).Value, LocalRowFrame[i + 1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(0))), ((TTabAlignment)(2)), LocalFormatFloat, null);
							}
							// On the last row only, the frame goes through LastRowRowFrame before
							// NewRow, so that row is emitted with whatever that call sets.
							if (j == KeyRatioGrid.RowCount() - 1)
								TPrintKeyRatioSummaryReview.LastRowRowFrame(Self, ref LocalRowFrame, 5);
							Report.NewRow(0, LocalRowFrame);
							j++;
						}
						while (j != stop2);
					}
					Report.NewRow(((TRowSpacing)(3)), 6, null);
				}
				finally
				{
					LocalRowFrame.Free();
				}
				string LocalString = ((TStrMd)((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + "/" + "annotations")).Value;
				// The annotations memo needs a second caption line and non-empty text.
				if (LocalStringList.Count > 1 && !string.IsNullOrEmpty(LocalString))
					Report.PrintMemo(LocalStringList[(1)], LocalString);
				Report.PrintAttachmentList(MvFormItemMd);
				// The page break and the graph section both depend on print settings; the
				// attachment list above prints regardless.
				if (RePaths.GetIfPageBreaks())
					Report.NewPage();
				if (RePaths.GetIfGraphs())
				{
					if (LocalStringList.Count > 2)
						Report.TextPrint(LocalStringList[(2)], 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((TAuditFontAlias)(3))), 0);
					Report.NewRow(0);
					// IsEvenLoop alternates each graph between x = 0 and half the right margin, so
					// graphs sit in pairs. A NewRow follows every second graph and also the last
					// one; with 3 ratios, the first two share a row and the third sits alone on
					// the left.
					bool IsEvenLoop = true;
					int j = (0);
					int stop1 = (KeyRatioGrid.RowCount() - 1);
					if (j <= stop1)
					{
						int stop2 = (stop1 + 1);
						GraphDotNetImplementationAssembly.GraphModule GraphModule;
						do
						{
							GraphModule = new GraphDotNetImplementationAssembly.GraphModule();
							GraphModule.Init();
							try
							{
								GraphModule.GraphTitle = AuditKeyRatioManager.GetName(KeyRatioGrid, j).Value;
								// The arrays are sized by CountFinancialYears, which counts the
								// same non-empty short year labels this loop keeps, so k ends at
								// exactly their length.
								string[] LocalString2 = new string[CountFinancialYears(Report)];
								double[] LocalDouble = new double[CountFinancialYears(Report)];
								int k = (0);
								// Years are walked from index 4 down to 1, so the x axis lists
								// them in that order; any year without a label is skipped along
								// with its value.
								int i = (3);
								string temp1;
								double temp2;
								do
								{
									temp1 = TCompData.GetEndFinancialYearShortFormat(Report.AppStorageUnit, i + 1);
									if (!string.IsNullOrEmpty(temp1))
									{
										temp2 = AuditKeyRatioManager.GetValue(KeyRatioGrid, j, i).Value;
										LocalString2[k] = temp1;
										LocalDouble[k] = temp2;
										k++;
									}
									i--;
								}
								while (i != -1);
								GraphModule.AddDataSerie(AuditKeyRatioManager.GetName(KeyRatioGrid, j).Value, " ", LocalDouble);
								GraphModule.GetDataCarrier().Dpi = 300;
								GraphModule.GetDataCarrier().UseGradient = false;
								GraphModule.GetDataCarrier().TitleColor = System.Drawing.Color.Black;
								GraphModule.GetDataCarrier().TitleColorTo = System.Drawing.Color.Black;
								GraphModule.GetDataCarrier().TitlePosition = 0;
								GraphModule.GetDataCarrier().TitleTitleFont = new System.Drawing.Font("Times New Roman", 12f);
								GraphModule.ShowLegend = false;
								GraphModule.GetDataCarrier().ShowLegend = false;
								GraphModule.GetDataCarrier().XAxisValues = LocalString2;
								GraphModule.GetDataCarrier().SetDataSerie(AuditKeyRatioManager.GetName(KeyRatioGrid, j).Value, " ", LocalDouble);
								GraphModule.GraphWidth = 285;
								GraphModule.GraphHeight = 285;
								TImage LocalImage = new TImage(null);
								try
								{
									// The graph is rendered to a uniquely named PNG in the temp
									// folder and loaded into the image; the file is deleted in the
									// finally even if loading fails.
									string TempFileName = Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(CyveviaSystemUtils.TFileUtils.GetTempPath()) + TAuditBasic.CreateGUID(true) + ".png";
									try
									{
										GraphModule.GetGraphAsFile(TempFileName);
										LocalImage.Picture.LoadFromFile(TempFileName);
									}
									finally
									{
										Borland.Vcl.Units.SysUtils.DeleteFile(TempFileName);
									}
									int temp3;
									if (IsEvenLoop)
										temp3 = 0;
									else
										temp3 = ((Report.GlueToRightMargin()) / 2);
									// The printed size is the image size scaled by 300 over the
									// carrier's Dpi, which was set to 300 above, so changing
									// either number changes the printed size.
									Report.DrawPicture(LocalImage.Picture, temp3, (int)(System.Math.Round(LocalImage.Picture.Width / GraphModule.GetDataCarrier().Dpi * 300)), (int)(System.Math.Round(LocalImage.Picture.Height / GraphModule.GetDataCarrier().Dpi * 300)));
								}
								finally
								{
									LocalImage.Free();
								}
							}
							finally
							{
								GraphModule.Free();
							}
							if (!IsEvenLoop || j == KeyRatioGrid.RowCount() - 1)
								Report.NewRow(0);
							IsEvenLoop = !IsEvenLoop;
							j++;
						}
						while (j != stop2);
					}
				}
			}
			finally
			{
				LocalStringList.Free();
				LocalFormatFloat.Free();
			}
		}
		
		public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
		{
			TPrintKeyRatioSummaryReview.PrintBodyContentToReport(TPrintKeyRatioSummaryReview.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
		}
		
		public TPrintKeyRatioSummaryReview(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}
		
		/// <summary>
		/// Counts which of financial years 1 to 4 have a non-empty short label, giving a result
		/// from 0 to 4; this count sets the length of each graph's data arrays.
		/// </summary>
		private static int CountFinancialYears(TAuditMvPrintout Report)
		{
			int i;
			int Result = (0);
			i = (0);
			do
			{
				if (!string.IsNullOrEmpty(TCompData.GetEndFinancialYearShortFormat(Report.AppStorageUnit, i + 1)))
					Result++;
				i++;
			}
			while (i != 4);
			return Result;
		}
	}
	
}
