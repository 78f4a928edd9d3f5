/*
 * Prints the body of a routine-description form into an audit printout. `PrintBodyContent`
 * forwards to the static `PrintBodyContentToReport`, which loads the routine-description model and
 * section captions from a text file. It then prints panel after panel, each gated by a panel-on
 * check: description, applications table, connected posts with sums, special risks, WCGW table or
 * text, internal controls, four trailing memos and the attachment list. A `PrintState` value
 * carries the report and a temporary post-sum list into the two private helpers, which look up a
 * post's sum and account-type set while post rows are printed.
 */
using System;

namespace PrintRoutineDescriptionUnit
{
	
	[Borland.Delphi.TUnitNameAttribute("PrintRoutineDescriptionUnit")]
	public partial class TPrintRoutineDescription : AuditPrint.TAuditMvPrintout
	{
		/// <summary>
		/// Bundles the report and the post-sum list so the static helpers can reach them by ref
		/// without instance fields.
		/// </summary>
		private struct PrintState
		{
			internal AuditPrint.TAuditMvPrintout Report;
			/// <summary>
			/// Holds the sums from `FillListWithAllPostSums`. It is assigned and freed only inside
			/// the post-connections section, so `GetPostSum` may only be called there.
			/// </summary>
			internal Borland.Vcl.TObjectList PostGridList;
		}
		
		/// <summary>
		/// Prints every enabled section in a fixed order. One row frame is reused and reconfigured
		/// for each table section. Captions are addressed by index into the loaded caption file, so
		/// the file's line order must match the indices used here.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4u)]
		internal static void PrintBodyContentToReport(global::PrintRoutineDescriptionUnit.TPrintRoutineDescription.aau Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			PrintState state = new PrintState();
			state.Report = Report;
			int lineIndex = default(int);
			MvRoutineDescriptionUnit.TMvRoutineDescriptionModel model = default(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel);
			Borland.Vcl.TStringList captions = default(Borland.Vcl.TStringList);
			string text = default(string);
			SelvoLia.TCyveviaRowFrame rowFrame = default(SelvoLia.TCyveviaRowFrame);
			MvModelUnit.TGridMd grid = default(MvModelUnit.TGridMd);
			MemoTextSplitUnit.TMemoLines leftLines = default(MemoTextSplitUnit.TMemoLines), rightLines = default(MemoTextSplitUnit.TMemoLines);
			string applicationText = default(string);
			int rowIndex = default(int);
			MvAuditStepModelsUnit.TProcessMd process = default(MvAuditStepModelsUnit.TProcessMd);
			int wcgwIndex = default(int);
			MvAuditStepModelsUnit.TWcgwMd wcgw = default(MvAuditStepModelsUnit.TWcgwMd);
			Borland.Vcl.TStringList controlRefs = default(Borland.Vcl.TStringList);
			int itemIndex = default(int);
			MvAuditStepModelsUnit.TCtrlMd control = default(MvAuditStepModelsUnit.TCtrlMd);
			PostConnectionUnit.IPostConnections postConnections = default(PostConnectionUnit.IPostConnections);
			string postId = default(string);
			Borland.Vcl.TStringList risks = default(Borland.Vcl.TStringList);
			bool hasData = default(bool);
			string captionFile = default(string);
			MvRoutineDescriptionUnit.IApplicationProcessList applicationList = default(MvRoutineDescriptionUnit.IApplicationProcessList);
			FormatListUnit.TFormatFloat numberFormat = default(FormatListUnit.TFormatFloat);
			// The storage unit's model manager is used only for the `controls-use-action-list`
			// lookup below. Every memo text is read through `state.Report.MM` instead.
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(MvFormItemMd));
			MvModelUnit.TModelManager modelManager = storageUnit.ModelManager;
			// Number format for the post sums and period-start sums. It is created on every call
			// and freed at the very end, whether or not anything was printed.
			numberFormat = new FormatListUnit.TFormatFloat(0, ((CyveviaFormattingUnit.TShowThousandOptions)(2)), "", false, 0, 0, 0, FormatListUnit.TFormatFloat.__nee0afb030fe0274152779b8c.fmFloat);
			model = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, MvFormItemMd);
			// May be null. The WCGW table and the normal-risk control table both depend on it.
			process = (MvAuditStepModelsUnit.TAuditStepHandler.FindAuditProcessModel(state.Report.AppStorageUnit, MvFormItemMd.FormId, 1));
			// When there is no data, nothing is printed, not even the attachment list. Only the
			// number format is freed.
			hasData = (MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, MvFormItemMd).GetHasData(state.Report.AppStorageUnit));
			if (hasData)
			{
				captions = new Borland.Vcl.TStringList();
				controlRefs = new Borland.Vcl.TStringList();
				try
				{
					// IT processes take their section captions from a separate file.
					if (model.IsItProcess())
					{
						captionFile = "RoutineDescription_IT_PROCESS.txt";
					}
					else
					{
						captionFile = "RoutineDescription.txt";
					}
					// If the caption file cannot be loaded, every section is skipped, but the
					// attachment list is still printed after the finally block.
					if (AuditPrint.Units.AuditPrint.FillStringListFromFile(captions, captionFile))
					{
						if (MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsDescriptionPanelOn(null, state.Report.AppStorageUnit, model))
						{
							text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "descriptiontext-memo")))).Value;
							if (!string.IsNullOrEmpty(text))
							{
								// `captions[0]` is the heading of the description memo. The memo
								// is printed only when its text is non-empty.
								state.Report.PrintMemo(captions.get_Strings(0), text);
							}
						}
						// A single frame is shared by all table sections below and freed in the
						// finally block after the last of them.
						rowFrame = new SelvoLia.TCyveviaRowFrame();
						try
						{
							MvModelUnit.TMd useActionListModel, accountGridModel;
							if (MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsApplicationPanelOn(null, state.Report.AppStorageUnit, model))
							{
								applicationList = ((MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, MvFormItemMd).GetApplicationProcessList(state.Report.AppStorageUnit)));
								grid = (applicationList.Grid);
								if (grid != null)
								{
									// A grid with zero rows prints neither heading nor table, but
									// the spacing row after this block still runs.
									if (grid.RowCount() > 0)
									{
										state.Report.TextPrint(captions.get_Strings(1), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(3))), 0);
										state.Report.NewRow(0, rowFrame);
										AuditPrint.TAuditPrintout.InitRowFrame(Self, ref rowFrame, 2);
										// Two columns whose right edge is glued to the margin.
										// With a margin of 180, column 1 ends at 180 and column 0
										// at 150, so the second header starts at 151.
										rowFrame[1].EndPosition = state.Report.GlueToRightMargin();
										rowFrame[0].EndPosition = rowFrame[1].EndPosition - 30;
										state.Report.TextPrint(captions.get_Strings(2), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
										state.Report.TextPrint(captions.get_Strings(3), (rowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
										state.Report.NewRow(0, rowFrame);
										int rowCount = grid.RowCount();
										// Grid rows are read 1-based, from 1 up to and including
										// `RowCount`.
										for (rowIndex = 1; rowIndex <= rowCount; rowIndex = rowIndex + 1)
										{
											if (MvUtilsUnit.TMvUtil.GetGridCellBoolValue(grid, "effective", rowIndex))
											{
												// The mark sits 13 units into the second column, at
												// 164 with the margin of 180. A blank is printed for
												// rows that are not effective, so the cell is still
												// emitted.
												state.Report.TextPrint("X", (rowFrame[0].EndPosition + 1 + 13), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0);
											}
											else
											{
												state.Report.TextPrint(" ", (rowFrame[0].EndPosition + 1 + 13), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0);
											}
											applicationText = (MvUtilsUnit.TMvUtil.GetGridCellStrValue(grid, "application", rowIndex));
											// The application text wraps to the width of the first
											// column, ending one unit before its border.
											leftLines = (state.Report.LongTextSplit(applicationText, 1d, (rowFrame[0].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), false));
											try
											{
												for (lineIndex = 0; lineIndex < leftLines.Count; lineIndex = lineIndex + 1)
												{
													state.Report.TextPrint(leftLines[lineIndex].JustGetText(), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0);
													if (lineIndex > 0)
													{
														AuditPrint.TAuditPrintout.SecondRowOfCellRowFrame(Self, ref rowFrame, 2);
													}
													if (lineIndex < leftLines.Count - 1)
													{
														state.Report.NewRow(0, rowFrame);
													}
												}
												// The last grid row gets closing borders. Wrapped
												// text gets the variant without a top line, so no
												// rule is drawn through the cell.
												if (rowIndex == grid.RowCount())
												{
													if (leftLines.Count > 1)
													{
														AuditPrint.TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref rowFrame, 2);
													}
													else
													{
														AuditPrint.TAuditPrintout.LastRowRowFrame(Self, ref rowFrame, 2);
													}
												}
												state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 14, rowFrame);
												// The frame is reset after each grid row, so the
												// next row starts from fresh two-column borders.
												AuditPrint.TAuditPrintout.InitRowFrame(Self, ref rowFrame, 2);
											}
											finally
											{
												// `FreeAndNil` takes an object by ref, so the lines
												// go through an object local. `leftLines` ends up
												// null after the row.
												object linesToFree = leftLines;
												Borland.Vcl.Units.SysUtils.FreeAndNil(ref linesToFree);
												leftLines = linesToFree as MemoTextSplitUnit.TMemoLines;
											}
										}
									}
									// Spacing after the applications panel. It is skipped entirely
									// when the list has no grid.
									state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 14, default(SelvoLia.TCyveviaRowFrame));
								}
							}
							if (MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsPostConnectionsPanelOn(null, state.Report.AppStorageUnit, model))
							{
								state.Report.TextPrint(captions.get_Strings(15), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(3))), 0);
								state.Report.NewRow(0);
								// Switches the shared frame to three columns for the posts table,
								// using explicit border sets.
								rowFrame.Columns = 3;
								rowFrame[0].Borders = FrameTypesUnit.TBorderSet.LeftTopBottom;
								rowFrame[1].Borders = (FrameTypesUnit.TBorderSet)13;
								rowFrame[2].Borders = (FrameTypesUnit.TBorderSet)15;
								rowFrame[2].EndPosition = state.Report.GlueToRightMargin();
								rowFrame[1].EndPosition = ((int)(System.Math.Round((rowFrame[2].EndPosition * 0.6))));
								// With a margin of 180, column 2 ends at 180, column 1 at
								// round(108) = 108 and column 0 at 147. The headers print at 1,
								// 148 and 109.
								rowFrame[0].EndPosition = rowFrame[2].EndPosition - 33;
								state.Report.TextPrint(captions.get_Strings(17), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
								state.Report.TextPrint(captions.get_Strings(26), (rowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
								state.Report.TextPrint(captions.get_Strings(27), (rowFrame[1].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
								state.Report.NewRow(0, rowFrame);
								// The list must exist before the `GetPostSum` calls below, which
								// search it, and is freed right after the loop.
								state.PostGridList = new Borland.Vcl.TObjectList();
								try
								{
									MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, MvFormItemMd).FillListWithAllPostSums(state.Report.AppStorageUnit, state.PostGridList);
									postConnections = new PostConnectionUnit.TPostConnections(state.Report.AppStorageUnit, (MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, MvFormItemMd).GetPostsConnectedToProcess()));
									int postCount = postConnections.PostConnectionCount;
									for (itemIndex = 0; itemIndex < postCount; itemIndex = itemIndex + 1)
									{
										postId = (postConnections[itemIndex].Post);
										// Only checked post connections are printed. Unchecked
										// ones are skipped without a row.
										if (postConnections[itemIndex].Checked)
										{
											state.Report.TextPrint(CompDataUnit.TAccountConnections.GetVisualPostAndName(state.Report.AppStorageUnit, postId), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0);
											// The process sum is right-aligned 35 units left of
											// the last column's inner edge, at 144 with a margin
											// of 180. A post missing from the list prints 0.
											state.Report.NumberPrint(GetPostSum(ref state, postId), (rowFrame[2].EndPosition - 1 - 35), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), ((ReportTypesUnit.TTabAlignment)(2)), numberFormat);
											// An account grid model is built per post, using the
											// account-type set derived from that post.
											accountGridModel = (AccountRowModelCollectUnit.TAccountRowModelCollect.CreateAccountGridModel(AccountRowModelCollectUnit.TAccountRowModelCollect.hx.bpd, state.Report.AppStorageUnit, GetPostAccountTypeSet(ref state, postId), postId));
											// The period-start value is rounded to a whole number.
											// The checked cast throws `OverflowException` if it
											// does not fit in a long.
											state.Report.NumberPrint(checked((long)(System.Math.Round(((MvModelUnit.TFloatMd)(accountGridModel.GetModelWithAddress("periodstartsum-floatedit"))).Value))), (rowFrame[2].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), ((ReportTypesUnit.TTabAlignment)(2)), numberFormat);
											state.Report.NewRow(0, rowFrame);
										}
									}
								}
								finally
								{
									state.PostGridList.Free();
								}
								// Spacing after the posts panel, printed even when no post was
								// checked.
								state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 23, default(SelvoLia.TCyveviaRowFrame));
							}
							if (MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsPrevSpecialRiskPanelOn(null, state.Report.AppStorageUnit, model))
							{
								risks = new Borland.Vcl.TStringList();
								try
								{
									// Fills `risks` with inherent special-risk lines for the posts
									// connected to this process, across the group-sorted form
									// list.
									RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(state.Report.AppStorageUnit, ReTypes.TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, state.Report.AppStorageUnit), MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, MvFormItemMd).GetPostsConnectedToProcess(), false, "").FillControl(state.Report.AppStorageUnit, risks, false, false, true, true, false);
									if (risks.Count > 0)
									{
										state.Report.TextPrint(captions.get_Strings(19), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(3))), 0);
										state.Report.NewRow(0);
										int riskCount = risks.Count;
										for (rowIndex = 0; rowIndex < riskCount; rowIndex = rowIndex + 1)
										{
											// Lines starting with "** " act as group headings; all
											// other lines are risk text.
											if (Borland.Delphi.Units.System.Pos("** ", risks.get_Strings(rowIndex)) == 1)
											{
												// Every heading but the first gets a 6-unit gap
												// before it, so the panel caption and the first
												// heading stay together.
												if (rowIndex != 0)
												{
													state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 6, default(SelvoLia.TCyveviaRowFrame));
												}
												text = (risks.get_Strings(rowIndex));
												// Drops the three-character "** " prefix, so "**
												// Sales" prints as "Sales".
												text = text.Substring(3);
												state.Report.TextPrint(text, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
												state.Report.NewRow(0);
											}
											else
											{
												// Risk lines wrap from the left margin to the right
												// margin.
												state.Report.LongTextPrint((risks.get_Strings(rowIndex)), 0d, state.Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0, 0);
											}
										}
										state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 23, default(SelvoLia.TCyveviaRowFrame));
									}
									else
									{
										// With no risks, empty placeholder lines are printed under
										// no caption.
										state.Report.PrintEmptyLines();
										state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 23, default(SelvoLia.TCyveviaRowFrame));
									}
								}
								finally
								{
									risks.Free();
								}
							}
							if (MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsWcgwPanelOn(null, state.Report.AppStorageUnit, model))
							{
								// Begin and end bracket this panel; the finally block guarantees
								// the end call even if printing throws.
								state.Report.AnythingInFieldsBegin();
								try
								{
									state.Report.TextPrint(captions.get_Strings(4), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(3))), 0);
									state.Report.NewRow(0);
									// The flag chooses between the WCGW table built from the
									// process model and the free-text `wcgw-text` memo.
									if (((MvModelUnit.TBoolMd)(model.FindModel("wcgw-use-action-list", false))).Value)
									{
										if (process != null)
										{
											rowFrame.Columns = 3;
											rowFrame[0].Borders = FrameTypesUnit.TBorderSet.LeftTopBottom;
											rowFrame[1].Borders = FrameTypesUnit.TBorderSet.LeftTopBottom;
											rowFrame[2].Borders = (FrameTypesUnit.TBorderSet)15;
											rowFrame[2].EndPosition = state.Report.GlueToRightMargin();
											rowFrame[0].EndPosition = ((int)(System.Math.Round((rowFrame[2].EndPosition * 0.6))));
											// With a margin of 180, column 0 ends at 108, column 1
											// at 160 and column 2 at 180. The mark is printed at
											// 169.
											rowFrame[1].EndPosition = rowFrame[2].EndPosition - 20;
											state.Report.TextPrint(captions.get_Strings(5), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
											state.Report.TextPrint(captions.get_Strings(6), (rowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
											state.Report.TextPrint(captions.get_Strings(7), (rowFrame[1].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
											state.Report.NewRow(0, rowFrame);
											int wcgwCount = process.WcgwCount;
											for (wcgwIndex = 0; wcgwIndex < wcgwCount; wcgwIndex = wcgwIndex + 1)
											{
												// The frame is reset before each entry is tested, so
												// entries that are off leave no row and leave the
												// frame unchanged.
												AuditPrint.TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref rowFrame, 3);
												wcgw = (process.get_Wcgws(wcgwIndex));
												if (wcgw.IsOn)
												{
													// The mark column shows whether the process has
													// controls in the company for this WCGW entry.
													if (process.HasWcgwControlsInCompany(wcgw))
													{
														state.Report.TextPrint("X", (rowFrame[1].EndPosition + 1 + 8), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0, -1d, null, true);
													}
													else
													{
														state.Report.TextPrint(" ", (rowFrame[1].EndPosition + 1 + 8), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0, -1d, null, true);
													}
													leftLines = (state.Report.LongTextSplit(wcgw.Text, 1d, (rowFrame[0].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), false));
													// The right cell lists post types for the entry's
													// account claim refs, wrapped to the second column's
													// width.
													rightLines = (state.Report.LongTextSplit((MvAuditStepModelsUnit.TAuditStepHandler.GetPostTypeListText(state.Report.AppStorageUnit, process.PostTypeRef, wcgw.AccountClaimRefs)), (rowFrame[0].EndPosition + 1), (rowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), false));
													try
													{
														// Runs as many times as the longer of the two
														// wrapped texts. The shorter side stops printing
														// once its lines run out.
														for (lineIndex = 0; lineIndex < leftLines.Count || lineIndex < rightLines.Count; lineIndex = lineIndex + 1)
														{
															if (lineIndex < leftLines.Count)
															{
																state.Report.TextPrint(leftLines[lineIndex].JustGetText(), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0, -1d, null, true);
															}
															if (lineIndex < rightLines.Count)
															{
																state.Report.TextPrint(rightLines[lineIndex].JustGetText(), (rowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0, -1d, null, true);
															}
															// If either side wraps, every line uses continuation
															// borders, so both cells stay joined across rows.
															if (leftLines.Count > 1 || rightLines.Count > 1)
															{
																AuditPrint.TAuditPrintout.SecondRowOfCellRowFrame(Self, ref rowFrame, 3);
															}
															if (lineIndex < leftLines.Count - 1 || lineIndex < rightLines.Count - 1)
															{
																state.Report.NewRow(0, rowFrame);
															}
														}
														AuditPrint.TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref rowFrame, 3);
														// The entry closes with bottom borders and a 14-unit
														// spacing row.
														state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 14, rowFrame);
													}
													finally
													{
														object leftToFree = leftLines;
														Borland.Vcl.Units.SysUtils.FreeAndNil(ref leftToFree);
														leftLines = leftToFree as MemoTextSplitUnit.TMemoLines;
														object rightToFree = rightLines;
														Borland.Vcl.Units.SysUtils.FreeAndNil(ref rightToFree);
														rightLines = rightToFree as MemoTextSplitUnit.TMemoLines;
													}
												}
											}
										}
										else
										{
											// The action-list mode is on but no process model was
											// found, so empty lines are reprinted.
											state.Report.RePrintEmptyLines();
										}
									}
									else
									{
										text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "wcgw-text")))).Value;
										if (!string.IsNullOrEmpty(text))
										{
											state.Report.PrintMemo("", text);
										}
									}
									state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 23, default(SelvoLia.TCyveviaRowFrame));
								}
								finally
								{
									state.Report.AnythingInFieldsEnd();
								}
							}
							// This begin has no try block; it is matched by the end call after the
							// spacing row below.
							state.Report.AnythingInFieldsBegin();
							state.Report.TextPrint(captions.get_Strings(8), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(3))), 0);
							state.Report.NewRow(0);
							// Bit 32 of the printout options gates the whole internal-controls
							// section. When it is clear, empty lines are printed instead.
							if ((((byte)(state.Report.Settings.Options)) & 32) != 0)
							{
								if (MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsInternalControlForSrPanelOn(null, state.Report.AppStorageUnit, model))
								{
									state.Report.AnythingInFieldsBegin();
									try
									{
										if (((MvModelUnit.TBoolMd)(model.FindModel("controls-use-action-list", false))).Value)
										{
											text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "ctrls-with-special-risk-memo")))).Value;
											if (!string.IsNullOrEmpty(text))
											{
												// `captions[23]` is printed only if the file has
												// that many lines. The row break that follows runs
												// either way.
												if (captions.Count > 23)
												{
													state.Report.TextPrint(captions.get_Strings(23), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
												}
												state.Report.NewRow(0);
												if (!string.IsNullOrEmpty(text))
												{
													state.Report.PrintMemo("", text);
												}
												state.Report.NewRow(0);
											}
										}
									}
									finally
									{
										state.Report.AnythingInFieldsEnd();
									}
								}
								// These exact, case-sensitive ids get the free-text special-risk
								// controls memo when the action list is not used.
								if (model.Id == "SALE" || model.Id == "STOCK" || model.Id == "OTHER")
								{
									useActionListModel = (modelManager.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "controls-use-action-list")));
									if (!useActionListModel.ValueAsBoolean())
									{
										// Same guard as above, for caption 24.
										if (captions.Count > 24)
										{
											state.Report.TextPrint(captions.get_Strings(24), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
										}
										state.Report.NewRow(0);
										text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "ctrls-with-special-risk-text")))).Value;
										if (!string.IsNullOrEmpty(text))
										{
											state.Report.PrintMemo("", text);
										}
										state.Report.NewRow(0);
									}
								}
								if (MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsInternalControlForNormalRiskPanelOn(null, state.Report.AppStorageUnit, model))
								{
									// Collects control refs from every enabled WCGW entry.
									// `IndexOf` keeps each ref only once, even when entries share
									// controls.
									if (process != null)
									{
										int wcgwCount = process.WcgwCount;
										for (wcgwIndex = 0; wcgwIndex < wcgwCount; wcgwIndex = wcgwIndex + 1)
										{
											wcgw = (process.get_Wcgws(wcgwIndex));
											if (wcgw.IsOn)
											{
												int ctrlRefCount = wcgw.CtrlRefs.Count;
												for (itemIndex = 0; itemIndex < ctrlRefCount; itemIndex = itemIndex + 1)
												{
													if (controlRefs.IndexOf(wcgw.CtrlRefs.get_Strings(itemIndex)) == -1)
													{
														controlRefs.Add(wcgw.CtrlRefs.get_Strings(itemIndex));
													}
												}
											}
										}
									}
									// When `process` is null, `controlRefs` stays empty, so the
									// loop below never calls `FindCtrlRef` on it.
									state.Report.AnythingInFieldsBegin();
									try
									{
										rowFrame.Columns = 2;
										rowFrame[0].Borders = FrameTypesUnit.TBorderSet.LeftTopBottom;
										rowFrame[1].Borders = (FrameTypesUnit.TBorderSet)15;
										rowFrame[1].EndPosition = state.Report.GlueToRightMargin();
										// With a margin of 200, column 0 ends at round(140) = 140
										// and column 1 at 200.
										rowFrame[0].EndPosition = ((int)(System.Math.Round((rowFrame[1].EndPosition * 0.7))));
										state.Report.TextPrint(captions.get_Strings(9), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
										state.Report.TextPrint(captions.get_Strings(10), (rowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(8))), 0);
										state.Report.NewRow(0, rowFrame);
										int controlRefCount = controlRefs.Count;
										for (itemIndex = 0; itemIndex < controlRefCount; itemIndex = itemIndex + 1)
										{
											AuditPrint.TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref rowFrame, 2);
											control = (process.FindCtrlRef(controlRefs.get_Strings(itemIndex)));
											// Refs that resolve to nothing, controls that are off,
											// and special-risk controls are skipped. Special-risk
											// controls belong to the section above.
											if (control != null && control.IsOn && !control.SpecialRisk)
											{
												leftLines = (state.Report.LongTextSplit(control.Text, 1d, (rowFrame[0].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), false));
												// The right cell holds the control's type as text,
												// wrapped to the second column.
												rightLines = (state.Report.LongTextSplit((MvAuditStepModelsUnit.TCtrlMd.TypeOfControlStr(control.TypeOfControl, false)), (rowFrame[0].EndPosition + 1), (rowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), false));
												try
												{
													for (lineIndex = 0; lineIndex < leftLines.Count || lineIndex < rightLines.Count; lineIndex = lineIndex + 1)
													{
														if (lineIndex < leftLines.Count)
														{
															state.Report.TextPrint(leftLines[lineIndex].JustGetText(), 1d, AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0, -1d, null, true);
														}
														if (lineIndex < rightLines.Count)
														{
															state.Report.TextPrint(rightLines[lineIndex].JustGetText(), (rowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(((AuditPrint.TAuditFontAlias)(0))), 0, -1d, null, true);
														}
														if (leftLines.Count > 1 || rightLines.Count > 1)
														{
															AuditPrint.TAuditPrintout.SecondRowOfCellRowFrame(Self, ref rowFrame, 2);
														}
														if (lineIndex < leftLines.Count - 1 || lineIndex < rightLines.Count - 1)
														{
															state.Report.NewRow(0, rowFrame);
														}
													}
													AuditPrint.TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref rowFrame, 2);
													// Each printed control closes with bottom borders
													// and a 14-unit spacing row, as in the WCGW table.
													state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 14, rowFrame);
												}
												finally
												{
													object leftToFree = leftLines;
													Borland.Vcl.Units.SysUtils.FreeAndNil(ref leftToFree);
													leftLines = leftToFree as MemoTextSplitUnit.TMemoLines;
													object rightToFree = rightLines;
													Borland.Vcl.Units.SysUtils.FreeAndNil(ref rightToFree);
													rightLines = rightToFree as MemoTextSplitUnit.TMemoLines;
												}
											}
										}
									}
									finally
									{
										state.Report.AnythingInFieldsEnd();
									}
								}
							}
							else
							{
								state.Report.PrintEmptyLines();
							}
							state.Report.NewRow(((ReportTypesUnit.TRowSpacing)(3)), 23, default(SelvoLia.TCyveviaRowFrame));
							// Closes the section opened before the internal-controls caption.
							state.Report.AnythingInFieldsEnd();
						}
						finally
						{
							rowFrame.Free();
						}
						// The remaining memos are read before their panel check. Each is printed
						// under its caption only when its text is non-empty and its panel is on.
						text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "walk-through-text")))).Value;
						if (!string.IsNullOrEmpty(text) && MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsWalkThroughPanelOn(null, state.Report.AppStorageUnit, model))
						{
							state.Report.PrintMemo(captions.get_Strings(11), text);
						}
						text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "test-plan-ic")))).Value;
						if (!string.IsNullOrEmpty(text) && MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsTestOfControlsPanelOn(null, state.Report.AppStorageUnit, model))
						{
							state.Report.PrintMemo(captions.get_Strings(12), text);
						}
						text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "conclusion-of-tests")))).Value;
						if (!string.IsNullOrEmpty(text) && MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsConclusionOfMadeTestsPanelOn(null, state.Report.AppStorageUnit, model))
						{
							state.Report.PrintMemo(captions.get_Strings(13), text);
						}
						text = ((MvModelUnit.TStrMd)(state.Report.MM.GetModelWithAddress(global::System.String.Concat(BasicAddress, "/", "observations")))).Value;
						if (!string.IsNullOrEmpty(text) && MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.IsConnectObservationPanelOn(null, state.Report.AppStorageUnit, model))
						{
							state.Report.PrintMemo(captions.get_Strings(14), text);
						}
					}
				}
				finally
				{
					// Both lists are freed here on every path once the caption file has been
					// tried, loaded or not.
					captions.Free();
					controlRefs.Free();
				}
				// The attachment list is printed whenever data exists, even when the caption file
				// failed to load.
				state.Report.PrintAttachmentList(MvFormItemMd);
			}
			numberFormat.Free();
		}
		
		public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
		{
			// Delegates to the static printer, passing `aau.chs` as `Self`.
			PrintBodyContentToReport(global::PrintRoutineDescriptionUnit.TPrintRoutineDescription.aau.chs, BasicAddress, MvFormItemMd, Report);
		}
		
		static TPrintRoutineDescription()
		{
			// Forces the unit-level class constructor to run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintRoutineDescriptionUnit.Units.PrintRoutineDescriptionUnit).TypeHandle);
		}
		public TPrintRoutineDescription(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : 
				base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
		{
		}

		/// <summary>
		/// Maps a post's account type to a set. An account type of 0 gives `pacBalance` and
		/// `pacIncome` gives `pacIncome`; any other type leaves the default set. The type is
		/// fetched again for the second comparison.
		/// </summary>
		private static ReTypes.TPostAccountTypeSet GetPostAccountTypeSet([System.Runtime.InteropServices.In] ref PrintState state, string PostId)
		{
			ReTypes.TPostAccountTypeSet accountTypes = default(ReTypes.TPostAccountTypeSet);
			if (MvWorkPaperUnit.TMvWorkPaperModel.GetPostAccountType(state.Report.AppStorageUnit, PostId) == 0) accountTypes = ReTypes.TPostAccountTypeSet.pacBalance; else if (MvWorkPaperUnit.TMvWorkPaperModel.GetPostAccountType(state.Report.AppStorageUnit, PostId) == ReTypes.TPostAccountType.pacIncome) accountTypes = ReTypes.TPostAccountTypeSet.pacIncome;
			return accountTypes;
		}

		
		/// <summary>
		/// Linear, case-insensitive search of `PostGridList` for the post. It returns the first
		/// match's sum, or 0 when the post is absent or the list is empty.
		/// </summary>
		private static double GetPostSum([System.Runtime.InteropServices.In] ref PrintState state, [System.Runtime.InteropServices.In] string PostStr)
		{
			double sum = 0;
			int itemCount = state.PostGridList.Count;
			for (int index = 0; index < itemCount; index++)
			{
				if (Borland.Vcl.Units.SysUtils.AnsiSameText((state.PostGridList.get_Items(index) as MvRoutineDescriptionUnit.TPostSum).Post, PostStr))
				{
					sum = (state.PostGridList.get_Items(index) as MvRoutineDescriptionUnit.TPostSum).Sum;
					break;
				}
			}
			return (sum);
		}
	}
}
