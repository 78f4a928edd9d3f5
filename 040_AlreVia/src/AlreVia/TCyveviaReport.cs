/*
 * Builds a paginated report in memory and paints its pages on request. Subclass hooks Header, Body
 * and Footer call the print methods, which either put text, number, line, picture and graph
 * objects into the open row of the current page part or, inside a loop section, record them for
 * replay once per data-provider row. NewRow closes a row, advances CurrentYPos in pixels and
 * breaks the page when the body is full, carrying open no-page-break blocks along. Saved positions
 * let line and field blocks whose fields were all empty be rolled back. InitReport runs this
 * layout once; RenderPage later draws a stored page.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace AlreVia
{
	[Borland.Delphi.TUnitName("AlreVia")]
	public partial class TCyveviaReport : RendableReportUnit.TRendableReport, ReportTypesUnit.IExportCyveviaReportData
	{
		/// <summary>
		/// Static, so the setting is shared by every report instance; when false, the misuse checks
		/// in LineBegin, LineEnd and NewPage stay silent.
		/// </summary>
		internal static bool FShowErrorMessages;
		/// <summary>
		/// Measuring canvas created by InitReport and released at its end. ShrinkToMaxWidth,
		/// FillTextPrint and LongTextSplit measure text on it, so they only work while InitReport
		/// is laying the report out.
		/// </summary>
		internal Borland.Vcl.TCanvas FSplitCanvas;
		/// <summary>
		/// One-based number of the page being built or rendered; 0 means no page exists yet, which
		/// GetCurrPage turns into null. RenderPage overwrites it with the page it paints.
		/// </summary>
		internal int FCurrentPage;
		internal ReportCommonUnit.TFontList FFontList;
		internal string FEmptyRowFont;
		/// <summary>
		/// Taken once in the constructor; DateTimePrint prints this moment, so every date it prints
		/// in one report is the same.
		/// </summary>
		internal Borland.Delphi.TDateTime FCreationDateTime;
		/// <summary>
		/// Set at the end of InitReport even when layout throws, so a second InitReport call does
		/// not lay the pages out again.
		/// </summary>
		internal bool FReportInitialized;
		internal bool FWatermark;
		internal TDrawGraph FOnDrawGraph;
		internal TGetGraph FOnGetGraph;
		/// <summary>
		/// True while print calls are recorded into FLoopSectionColl instead of being placed on the
		/// page.
		/// </summary>
		internal bool FInLoopSection;
		/// <summary>
		/// Nesting depth of loop sections; only the outermost LoopSectionEnd, at depth 1, replays
		/// the recording.
		/// </summary>
		internal int FLoopCounter;
		/// <summary>
		/// InHeader and InFooter route InsertInColl to the header or footer rows and decide
		/// GetPagePart; both false means the body.
		/// </summary>
		internal bool InHeader;
		internal bool InFooter;
		internal bool AllowShortAddr;
		internal ReportTypesUnit.TPaperSize FPaperSize;
		internal TCyveviaReport.TPageOrientationList FPageOrientationList;
		internal TCyveviaReport.TPageMarginsList FPageMarginsList;
		internal ReportLogoUnit.TReportLogo FLogo;
		internal bool FDesignedForLogo;
		internal bool fZeroWhenNothing;
		internal bool FUsePageNumberInBody;
		internal int FAskUserWhetherToExportIfNumberOfPagesIsAtLeastThisNumberWhenExportExcelOLE;
		internal bool FDontWarnEmptyExport;
		/// <summary>
		/// One TPage per built page at index page number minus 1; each page holds separate Header,
		/// Body and Footer row lists.
		/// </summary>
		internal Borland.Vcl.TObjectList FPageColl;
		/// <summary>
		/// Vertical position in pixels inside the current page part where the next row starts;
		/// header and footer count from 0, the body continues below the header length.
		/// </summary>
		public int CurrentYPos;
		/// <summary>
		/// Open no-page-break blocks, each a saved page and body row index; NoPgBreakBegin adds one
		/// and NoPgBreakEnd drops the last, so they nest like a stack.
		/// </summary>
		public TPgBreakPageList FPgBreakPage;
		/// <summary>
		/// Saved positions for empty-line suppression and for field blocks; RemoveBlock uses an
		/// entry to cut the page back to that position.
		/// </summary>
		public TSavePosStack AnythingInLineStack;
		public TSavePosStack AnythingInFldsStack;
		/// <summary>
		/// Print objects recorded inside a loop section; LoopSectionEnd plays them back once per
		/// data row.
		/// </summary>
		public Borland.Vcl.TObjectList FLoopSectionColl;
		public string IndexTxt;

		/// <summary>
		/// Bundles the page being rendered with its index and sequence id so the private drawing
		/// helpers take one argument.
		/// </summary>
		private struct TRenderPageInfo
		{
			public int PageIndex;
			public string PageSequenceId;
			public TPage P;
		}

		/// <summary>
		/// The four default margin getters read the entry for page 1 of the default sequence, the
		/// one the TPageMarginsList constructor creates.
		/// </summary>
		[return: Extended]
		internal double GetDefaultUserBottomMargin()
		{
			return FPageMarginsList.GetPageMargins("", 1).Bottom;
		}
		
		[return: Extended]
		internal double GetDefaultUserLeftMargin()
		{
			return FPageMarginsList.GetPageMargins("", 1).Left;
		}
		
		[return: Extended]
		internal double GetDefaultUserRightMargin()
		{
			return FPageMarginsList.GetPageMargins("", 1).Right;
		}
		
		[return: Extended]
		internal double GetDefaultUserTopMargin()
		{
			return FPageMarginsList.GetPageMargins("", 1).Top;
		}
		
		/// <summary>
		/// Each default margin setter reads the page-1 entry, changes one side and writes the set
		/// back, which replaces that entry in place; the other three sides keep their values.
		/// </summary>
		internal void SetDefaultUserBottomMargin([In] [Extended] double Value)
		{
			ReportTypesUnit.TPageMarginsMM PageMargins;
			PageMargins = FPageMarginsList.GetPageMargins("", 1);
			PageMargins.Bottom = Value;
			FPageMarginsList.SetPageMargins("", 1, PageMargins);
		}
		
		internal void SetDefaultUserLeftMargin([In] [Extended] double Value)
		{
			ReportTypesUnit.TPageMarginsMM PageMargins;
			PageMargins = FPageMarginsList.GetPageMargins("", 1);
			PageMargins.Left = Value;
			FPageMarginsList.SetPageMargins("", 1, PageMargins);
		}
		
		internal void SetDefaultUserRightMargin([In] [Extended] double Value)
		{
			ReportTypesUnit.TPageMarginsMM PageMargins;
			PageMargins = FPageMarginsList.GetPageMargins("", 1);
			PageMargins.Right = Value;
			FPageMarginsList.SetPageMargins("", 1, PageMargins);
		}
		
		internal void SetDefaultUserTopMargin([In] [Extended] double Value)
		{
			ReportTypesUnit.TPageMarginsMM PageMargins;
			PageMargins = FPageMarginsList.GetPageMargins("", 1);
			PageMargins.Top = Value;
			FPageMarginsList.SetPageMargins("", 1, PageMargins);
		}
		
		/// <summary>
		/// Reads and writes the orientation entry for page 1, which applies to all pages until a
		/// later entry takes over.
		/// </summary>
		internal Borland.Vcl.TPrinterOrientation GetDefaultPageOrientation()
		{
			return FPageOrientationList.GetPageOrientation("", 1);
		}
		
		internal void SetDefaultPageOrientation([In] Borland.Vcl.TPrinterOrientation Value)
		{
			FPageOrientationList.SetPageOrientation("", 1, Value);
		}
		
		internal void AngleTextOut(Borland.Vcl.TCanvas ACanvas, int Angle, int X, int Y, string Str)
		{
		}
		
		/// <summary>
		/// Single entry point for text-like output. aFromFld marks values coming from data fields
		/// and aEmpty marks blank ones; both feed the two block stacks, so that lines or field
		/// blocks whose field values were all blank can later be removed.
		/// </summary>
		internal void AnsiTxtPrint([In] string aTxt, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, bool aFromFld, [Extended] double aTextWidth, VelriVo.TCyveviaFrame aFrame, bool aEmpty, TTextObjType aTextObjType, string aUnformatedValueStr)
		{
			TPrnTextObj TextObj = default;
			// Outside a loop section the text is placed at once; inside one the object is only
			// recorded.
			if (!FInLoopSection)
			{
				// A non-blank field value while a field block is open marks that block as having
				// content, which stops AnythingInFieldsEnd from removing it.
				if (aFromFld && !aEmpty && !AnythingInFldsStack.IsEmpty())
				{
					AnythingInFldsStack.AnythingInFld = true;
				}
				// Records where the current line starts before anything is added, so a later
				// rollback can return to this point.
				SetLinePageIfNotAlreadySaved(false);
				if (aFromFld)
				{
					AnythingInFldsStack.FromFld = true;
					AnythingInLineStack.FromFld = true;
					// Each flag becomes its old value or not aEmpty: once any field gave a
					// non-blank value it stays true, and a blank value leaves it as it was.
					// Example: false with aEmpty true stays false; false with aEmpty false turns
					// true.
					AnythingInFldsStack.AnythingInFld = !AnythingInFldsStack.AnythingInFld && aEmpty != false ? false : true;
					AnythingInLineStack.AnythingInFld = !AnythingInLineStack.AnythingInFld && aEmpty != false ? false : true;
				}
				// Non-field text, non-empty text and text without a frame are added with the frame
				// as given.
				if (!aFromFld || System.String.Compare(aTxt, "") != 0 || aFrame == null)
				{
					TextObj = new TPrnTextObj(this, aTxt, aXPos, aFont, aTabAlignment, aFromFld, aTextWidth, aFrame, aEmpty, aTextObjType, aUnformatedValueStr);
					InsertInColl(TextObj, ReportTypesUnit.TRowSpacing.rs1, 0, null);
				}
				else if (System.String.Compare(aTxt, "") == 0)
				{
					// Reaching here means an empty field value that has a frame; it is added with
					// no frame.
					TextObj = new TPrnTextObj(this, aTxt, aXPos, aFont, aTabAlignment, aFromFld, aTextWidth, null, aEmpty, aTextObjType, aUnformatedValueStr);
					InsertInColl(TextObj, ReportTypesUnit.TRowSpacing.rs1, 0, null);
				}
			}
			else
			{
				TextObj = new TPrnTextObj(this, aTxt, aXPos, aFont, aTabAlignment, aFromFld, aTextWidth, aFrame, aEmpty, aTextObjType, aUnformatedValueStr);
				if (TextObj != null)
					FLoopSectionColl.Add(TextObj);
			}
		}
		
		/// <summary>
		/// Places P into the last row of the current page part or, when P is null, closes that row.
		/// A row counts as open until its height is set; adding to a closed row first starts a new
		/// row at CurrentYPos. Closing sets height and frame and moves CurrentYPos down by the row
		/// height. In the body, closing a row also checks whether the page is full and starts a new
		/// one.
		/// </summary>
		internal void InsertInColl(TPrnObj P, ReportTypesUnit.TRowSpacing RowSpacing, int Space, SelvoLia.TCyveviaRowFrame RowFrame)
		{
			if (InHeader)
			{
				// The first object in an empty header, or one after a closed row, starts a new
				// header row at the current position.
				if (GetCurrPage().Header.Count == 0)
				{
					GetCurrPage().Header.Add(new TRowObj(this, CurrentYPos));
				}
				else if (GetRow('H').HeightAlreadySet())
				{
					GetCurrPage().Header.Add(new TRowObj(this, CurrentYPos));
				}
				// A null P is the NewRow request: the row height is fixed from spacing and Space,
				// the row frame attached and CurrentYPos advanced.
				if (P == null)
				{
					GetRow('H').SetRowHeight(RowSpacing, Space);
					GetRow('H').SetRowFrame(RowFrame);
					CurrentYPos += GetRow('H').GetHeight();
				}
				else
				{
					GetRow('H').Add(P);
				}
			}
			else if (InFooter)
			{
				if (GetCurrPage().Footer.Count == 0)
				{
					GetCurrPage().Footer.Add(new TRowObj(this, CurrentYPos));
				}
				else if (GetRow('F').HeightAlreadySet())
				{
					GetCurrPage().Footer.Add(new TRowObj(this, CurrentYPos));
				}
				if (P == null)
				{
					GetRow('F').SetRowHeight(RowSpacing, Space);
					GetRow('F').SetRowFrame(RowFrame);
					CurrentYPos += GetRow('F').GetHeight();
				}
				else
				{
					GetRow('F').Add(P);
				}
			}
			else if (P != null)
			{
				// Same open-row rule for body content; adding content never moves CurrentYPos,
				// only closing the row does.
				if (GetCurrPage().Body.Count == 0)
				{
					GetCurrPage().Body.Add(new TRowObj(this, CurrentYPos));
				}
				else if (GetRow('B').HeightAlreadySet())
				{
					GetCurrPage().Body.Add(new TRowObj(this, CurrentYPos));
				}
				GetRow('B').Add(P);
			}
			else if (GetCurrPage().Body.Count != 0)
			{
				// Reached only when the body already has rows, so a NewRow on an empty body does
				// nothing and blank rows never open a page. Closing an already closed row appends
				// a fresh empty row, which becomes a blank line of the requested spacing.
				if (GetRow('B').HeightAlreadySet())
					GetCurrPage().Body.Add(new TRowObj(this, CurrentYPos));
				GetRow('B').SetRowHeight(RowSpacing, Space);
				GetRow('B').SetRowFrame(RowFrame);
				CurrentYPos += GetRow('B').GetHeight();
				int i = 0;
				TRowObj Row = default;
				// The body area ends above the footer and the frame's bottom band; with PageConst
				// 3000 px, FooterLen 200 and a 20 px band, the page is full once CurrentYPos
				// reaches 2780.
				int BottomFrameHeight = (FFrame != null ? FFrame.BodyBottomHeight() : 0);
				if (CurrentYPos >= PageConst(""
				                      , CurrentPage) - GetCurrPage().FooterLen - BottomFrameHeight)
				{
					// Inside a no-page-break block, the rows of a block that began on the page
					// just left must move to the new page.
					if (FPgBreakPage.Count > 0)
					{
						// AddPageToColl runs header and footer for the new page and leaves
						// CurrentYPos at the start of its body.
						AddPageToColl();
						// Looks for a block that began on the previous page and not at its first
						// row; a block starting at row 0 already began at the top, so moving it
						// would not help.
						for (i = 0; i < FPgBreakPage.Count; i++)
						{
							if (FPgBreakPage[i].Page + 1 == CurrentPage && FPgBreakPage[i].RowIndex != 0)
								break;
						}
						if (i < FPgBreakPage.Count && FPgBreakPage[i].Page + 1 == CurrentPage && FPgBreakPage[i].RowIndex !=
						    0)
						{
							// Saved positions pointing into the moved rows are rewritten first;
							// the block's own page and row stay unchanged because the move below
							// still reads them.
							NoPgBreakBlockDidntFitOnPage_WeHaveToMoveBlocks(FPgBreakPage[i].Page, FPgBreakPage[i].RowIndex, i);
							// Takes rows from the block's start row until the old page's body ends
							// there; each Extract shortens that list by one.
							while (FPgBreakPage[i].RowIndex != (FPageColl[FPgBreakPage[i].Page - 1] as TPage).Body.Count)
							{
								Row = (FPageColl[FPgBreakPage[i].Page - 1] as TPage).Body[FPgBreakPage[i].RowIndex] as
								      TRowObj;
								(FPageColl[FPgBreakPage[i].Page - 1] as TPage).Body.Extract(Row);
								// Moved rows get new Y positions on the new page; an empty row
								// that would become the first body row is freed instead, so the
								// new page does not start with a blank line.
								if (Row.FColumnColl.Count != 0 || GetCurrPage().Body.Count != 0)
								{
									Row.SetYPos(CurrentYPos);
									if (Row.HeightAlreadySet())
										CurrentYPos += Row.GetHeight();
									GetCurrPage().Body.Add(Row);
								}
								else
								{
									Row.Free();
								}
							}
						}
					}
					else if (GetRow('B').FColumnColl.Count != 0)
					{
						// Outside no-break blocks only the overflowing row moves: it is taken off
						// this page and put first on the new one. If it was the only body row,
						// AddPageToColl adds no page and the row goes back onto the same page.
						Row = GetCurrPage().Body[GetCurrPage().Body.Count - 1] as TRowObj;
						GetCurrPage().Body.Extract(Row);
						AddPageToColl();
						GetCurrPage().Body.Add(Row);
						GetRow('B').SetYPos(CurrentYPos);
						CurrentYPos += GetRow('B').GetHeight();
					}
					else
					{
						// An overflowing row with no columns is a blank line; it is dropped rather
						// than carried to the top of the next page.
						GetCurrPage().Body.Delete(GetCurrPage().Body.Count - 1);
						AddPageToColl();
					}
				}
			}
		}
		
		/// <summary>
		/// Returns null before the first page exists; most callers use the result directly, so they
		/// need at least one page.
		/// </summary>
		internal TPage GetCurrPage()
		{
			TPage result;
			if (CurrentPage > 0)
				result = FPageColl[CurrentPage - 1] as TPage;
			else
				result = null;
			return result;
		}
		
		/// <summary>
		/// A page is added only when none exists yet or the current body already has rows, so
		/// repeated page breaks on an empty page do not create empty pages.
		/// </summary>
		internal void AddPageToColl()
		{
			if (CurrentPage == 0 || GetCurrPage().Body.Count > 0)
			{
				FCurrentPage += 1;
				// A TPage is created only if the list does not reach this page number yet;
				// otherwise the existing page object is used.
				if (FPageColl.Count < CurrentPage)
					FPageColl.Add(new TPage());
				// Header first: it sets CurrentYPos to the header length, and RunFooter restores
				// whatever value it finds, so the body begins below the header.
				RunHeader();
				RunFooter();
			}
		}
		
		/// <summary>
		/// Stores a rollback point for empty-line suppression: page, row count, the last row's
		/// column count and metric maxima, and CurrentYPos. This happens only when suppression is
		/// active for the current page part and no point is stored yet (Page 0); later calls can
		/// only raise IsLine.
		/// </summary>
		internal void SetLinePageIfNotAlreadySaved(bool IsLine)
		{
			if (IsDontPrintEmptyLinesActive() && AnythingInLineStack.Page == 0)
			{
				TRowObj Row = null;
				if (GetRowColl(GetCurrPage()).Count > 0)
					Row = GetRowColl(GetCurrPage())[GetRowColl(GetCurrPage()).Count - 1] as TRowObj;
				AnythingInLineStack.Page = CurrentPage;
				AnythingInLineStack.RowIndex = GetRowColl(GetCurrPage()).Count;
				if (Row != null)
				{
					AnythingInLineStack.ColumnIndex = Row.FColumnColl.Count;
				}
				else
				{
					AnythingInLineStack.ColumnIndex = 0;
				}
				AnythingInLineStack.YPos = CurrentYPos;
				AnythingInLineStack.AnythingInFld = false;
				AnythingInLineStack.FromFld = false;
				AnythingInLineStack.IsLine = IsLine;
				if (Row != null)
				{
					AnythingInLineStack.MaxExtAscent = Row.MaxExtAscent;
					AnythingInLineStack.MaxDescent = Row.MaxDescent;
					AnythingInLineStack.MaxTopFrameHeight = Row.MaxTopFrameHeight;
					AnythingInLineStack.MaxBottomFrameHeight = Row.MaxBottomFrameHeight;
				}
				else
				{
					AnythingInLineStack.MaxExtAscent = 0;
					AnythingInLineStack.MaxDescent = 0;
					AnythingInLineStack.MaxTopFrameHeight = 0;
					AnythingInLineStack.MaxBottomFrameHeight = 0;
				}
			}
			else if (IsDontPrintEmptyLinesActive() && AnythingInLineStack.Page != 0)
			{
				if (IsLine)
					AnythingInLineStack.IsLine = true;
			}
		}
		
		/// <summary>
		/// Rolls the layout back to Block when the block holds field pieces and none of them had
		/// content: columns added to the row open at save time are deleted, later rows and pages
		/// removed, and CurrentYPos, the current page and that row's metric maxima restored. In
		/// every case Block.Page is set to 0, marking the saved point as used.
		/// </summary>
		internal void RemoveBlock(TSavePos Block)
		{
			if (!Block.AnythingInFld && Block.FromFld)
			{
				if (Block.RowIndex > 0)
				{
					// The row's height is recomputed after each deleted column.
					while (Block.ColumnIndex < (GetRowColl(FPageColl[Block.Page - 1] as TPage)[Block
					       .RowIndex - 1] as TRowObj).FColumnColl.Count)
					{
						(GetRowColl(FPageColl[Block.Page - 1] as TPage)[Block.RowIndex
						       - 1] as TRowObj).FColumnColl.Delete(Block.ColumnIndex);
						(GetRowColl(FPageColl[Block.Page - 1] as
						            TPage)[Block.RowIndex - 1] as
						 TRowObj).SetRowHeight(ReportTypesUnit.TRowSpacing.rs1, -1);
					}
				}
				// Rows are deleted from the saved index on; a saved RowIndex of 4 with 7 rows now
				// leaves rows 0 to 3.
				while (Block.RowIndex < GetRowColl(FPageColl[Block.Page - 1] as TPage).Count)
				{
					GetRowColl(FPageColl[Block.Page - 1] as TPage).Delete(Block.RowIndex);
				}
				// Pages begun after the saved point are removed as well, since the block may have
				// caused page breaks.
				while (FPageColl.Count > Block.Page)
				{
					FPageColl.Delete(FPageColl.Count - 1);
				}
				CurrentYPos = Block.YPos;
				FCurrentPage = Block.Page;
				if (Block.Page > 0 && Block.RowIndex > 0)
				{
					(GetRowColl(FPageColl[Block.Page - 1] as
					            TPage)[Block.RowIndex - 1] as
					 TRowObj).MaxExtAscent = Block.MaxExtAscent;
					(GetRowColl(FPageColl[Block.Page - 1] as
					            TPage)[Block.RowIndex - 1] as
					 TRowObj).MaxDescent = Block.MaxDescent;
					(GetRowColl(FPageColl[Block.Page - 1] as
					            TPage)[Block.RowIndex - 1] as
					 TRowObj).MaxTopFrameHeight = Block.MaxTopFrameHeight;
					(GetRowColl(FPageColl[Block.Page - 1] as
					            TPage)[Block.RowIndex - 1] as
					 TRowObj).MaxBottomFrameHeight = Block.MaxBottomFrameHeight;
				}
			}
			Block.Page = 0;
		}
		
		/// <summary>
		/// Draws the draft watermark on aCanvas. With Blend the text goes in black onto a
		/// page-sized bitmap, which is alpha-blended onto the canvas at constant alpha 32 of 255,
		/// about 12.5 percent; without Blend it is drawn straight onto the canvas in silver.
		/// </summary>
		internal void PrintWatermark(Borland.Vcl.TCanvas aCanvas, [DefaultParameterValue(true)] bool Blend)
		{
			int X = 0;
			int Y = 0;
			int Angle = 0;
			Borland.Vcl.TBitmap B = default;
			if (aCanvas != null)
			{
				if (Blend)
				{
					B = new Borland.Vcl.TBitmap();
					try
					{
						GetAnglePos(out X, out Y, out Angle);
						if (GetPageOrientation(""
						                , CurrentPage) == Borland.Vcl.TPrinterOrientation.poPortrait)
						{
							// The bitmap size is the A4 table entry, swapped for landscape,
							// converted to pixels at report resolution; A4 is the only size
							// SetPaperSize accepts.
							B.Width = MetricsToPixels((int)(long)System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdWidth]));
							B.Height = MetricsToPixels((int)(long)System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdHeight]));
						}
						else
						{
							B.Width =
								MetricsToPixels((int)
								                (long)
								                System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdHeight]));
							B.Height =
								MetricsToPixels((int)
								                (long)
								                System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdWidth]));
						}
						B.Canvas.Font.Name = "Ariel";
						// A negative font height sets character height in pixels: dpi * 110 / 72,
						// that is 110 point; at 300 dpi this gives 33000 / 72 = 458 after integer
						// division.
						B.Canvas.Font.Height = -(GetReportDpi() * 110 / 72);
						B.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
						B.Canvas.Font.Color = Borland.Vcl.TColor.clBlack;
						B.Canvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
						B.TransparentColor = Borland.Vcl.TColor.clWhite;
						B.Transparent = true;
						AngleTextOut(B.Canvas, Angle, X, Y, ReportGeneratorStrings.Units.ReportGeneratorStrings.rsDraft);
						Borland.Vcl._BLENDFUNCTION T = new Borland.Vcl._BLENDFUNCTION();
						T.BlendOp = 0;
						T.BlendFlags = 0;
						T.SourceConstantAlpha = 32;
						Borland.Vcl.Units.Windows.AlphaBlend(aCanvas.Handle, 0, 0, B.Width, B.Height, B.Canvas.Handle, 0, 0, B.Width, B.Height, T);
					}
					finally
					{
						B.Free();
					}
				}
				else
				{
					GetAnglePos(out X, out Y, out Angle);
					aCanvas.Font.Name = "Ariel";
					aCanvas.Font.Height = -(GetReportDpi() * 110 / 72);
					aCanvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
					aCanvas.Font.Color = Borland.Vcl.TColor.clSilver;
					aCanvas.Brush.Style = Borland.Vcl.TBrushStyle.bsClear;
					AngleTextOut(aCanvas, Angle, X, Y, ReportGeneratorStrings.Units.ReportGeneratorStrings.rsDraft);
				}
			}
		}
		
		/// <summary>
		/// Lays the header out once per page, starting at Y 0 with InHeader set, then records
		/// HeaderLen; later calls only restore CurrentYPos from HeaderLen. Either way the frame's
		/// top band is added, so body rows start below it.
		/// </summary>
		internal void RunHeader()
		{
			if (!GetCurrPage().HeaderAllreadyExec)
			{
				CurrentYPos = 0;
				InHeader = true;
				Header(CurrentPage);
				// Closes the last header row; if Header added nothing, this creates and closes one
				// empty row.
				NewRow();
				InHeader = false;
				GetCurrPage().HeaderAllreadyExec = true;
				// A logo placed in the header reserves its height plus offset when that is taller;
				// header rows ending at 120 px with a 150 px logo at offset 20 give HeaderLen 170.
				if (FLogo != null && FDesignedForLogo && ReportLogoUnit.TReportLogo.PagePart ==
				    ReportTypesUnit.TPagePart.ppHeader && FLogo.Height300Dpi + ReportLogoUnit.TReportLogo.YOffset300Dpi >
				    CurrentYPos)
					GetCurrPage().HeaderLen = FLogo.Height300Dpi + ReportLogoUnit.TReportLogo.YOffset300Dpi;else
				    GetCurrPage().HeaderLen = CurrentYPos;
				if (FFrame != null)
					CurrentYPos += FFrame.BodyTopHeight();
			}
			else
			{
				CurrentYPos = GetCurrPage().HeaderLen;
				if (FFrame != null)
					CurrentYPos += FFrame.BodyTopHeight();
			}
		}
		
		/// <summary>
		/// Runs the subclass Body, closes its last row, then drops trailing pages whose body stayed
		/// empty, such as one begun by a final page break.
		/// </summary>
		internal void RunBody()
		{
			Body();
			NewRow();
			while (FPageColl.Count > 0 && (FPageColl[FPageColl.Count - 1] as
			       TPage).Body.Count == 0)
			{
				FPageColl.Delete(FPageColl.Count - 1);
			}
		}
		
		/// <summary>
		/// Lays the footer out once per page from Y 0, then moves its rows to the bottom of the
		/// body area. The caller's CurrentYPos is saved and restored, so the footer does not
		/// disturb where the body continues.
		/// </summary>
		internal void RunFooter()
		{
			if (!GetCurrPage().FooterAllreadyExec)
			{
				int i = 0;
				int SavedCurrentYPos = 0;
				int absR = 0;
				SavedCurrentYPos = CurrentYPos;
				CurrentYPos = 0;
				InFooter = true;
				Footer(CurrentPage);
				// NewRow is needed only while the last footer row is still open; an empty footer
				// adds no row.
				if (GetCurrPage().Footer.Count > 0 && !GetRow('F').HeightAlreadySet())
					NewRow();
				InFooter = false;
				GetCurrPage().FooterAllreadyExec = true;
				if (FLogo != null && FDesignedForLogo && ReportLogoUnit.TReportLogo.PagePart == ReportTypesUnit.TPagePart.ppFooter &&
				    FLogo.Height300Dpi + ReportLogoUnit.TReportLogo.YOffset300Dpi > CurrentYPos)
					GetCurrPage().FooterLen = FLogo.Height300Dpi + ReportLogoUnit.TReportLogo.YOffset300Dpi;else
				    GetCurrPage().FooterLen = CurrentYPos;
				// Shift that puts the footer's end at the end of the usable page height: with
				// PageConst 3000 and FooterLen 200, each footer row moves down by 2800.
				absR = PageConst(""
				                 , CurrentPage) - GetCurrPage().FooterLen;
				for (i = 0; i <= GetCurrPage().Footer.Count - 1; i++)
				{
					(GetCurrPage().Footer[i] as TRowObj).SavedYPos = (GetCurrPage().Footer[i]
					        as TRowObj).SavedYPos + absR;
				}
				CurrentYPos = SavedCurrentYPos;
			}
		}
		
		/// <summary>
		/// Frees the current frame and keeps a duplicate of AFrame, so the caller still owns the
		/// frame it passed; null removes the frame.
		/// </summary>
		internal void SetFrame(FenvoNix.TCyveviaReportFrame AFrame)
		{
			FFrame.Free();
			if (AFrame != null)
			{
				FFrame = AFrame.Duplicate();
			}
			else
			{
				FFrame = null;
			}
		}
		
		/// <summary>
		/// Rectangle of the area inside the page margins, in pixels and starting at 0,0, to which
		/// the frame is drawn. Margins come from GetPageMargins, so they are already turned for
		/// landscape and exclude frame widths.
		/// </summary>
		internal Borland.Vcl.TRect GetFrameRect()
		{
			int X1 = 0;
			int Y1 = 0;
			int X2 = 0;
			int Y2 = 0;
			Borland.Vcl.TRect result;
			ReportTypesUnit.TPageMarginsMM PM = GetPageMargins("", CurrentPage);
			X1 = MetricsToPixels(0);
			Y1 = MetricsToPixels(0);
			X2 = MetricsToPixels(GetPaperSize(PaperSize, GetPageOrientation(""
			                                                         , CurrentPage), ReportTypesUnit.TPageDim.pdWidth) - PM.Left - PM.Right);
			Y2 = MetricsToPixels(GetPaperSize(PaperSize, GetPageOrientation(""
			                                                         , CurrentPage), ReportTypesUnit.TPageDim.pdHeight) - PM.Top - PM.Bottom);
			result = Borland.Vcl.Units.Types.Rect(X1, Y1, X2, Y2);
			return result;
		}
		
		internal ReportTypesUnit.TPagePart GetPagePart()
		{
			ReportTypesUnit.TPagePart Result = default;
			if (InHeader)
				Result = ReportTypesUnit.TPagePart.ppHeader;else
				if (InFooter)
					Result = ReportTypesUnit.TPagePart.ppFooter;else
					Result = ReportTypesUnit.TPagePart.ppBody;
			return Result;
		}
		
		/// <summary>
		/// Empty-line suppression applies only when the line stack has an entry, that entry belongs
		/// to the page part now being built, and the stack is enabled; LongTextPrintPrivate
		/// disables it while printing.
		/// </summary>
		internal bool IsDontPrintEmptyLinesActive()
		{
			bool Result = false;
			TSavePosStack Stack = AnythingInLineStack;
			Result = !(Stack.IsEmpty() || Stack.PagePart != GetPagePart() || !Stack.IsEnabled()) ? true : false;
			return Result;
		}
		
		/// <summary>
		/// After a page break moved body rows from AFromRow on, off AMovedPage onto the next page,
		/// rewrites saved positions that pointed into those rows: page plus one, row index minus
		/// AFromRow. Example: a point at row 7 of page 2 with AFromRow 5 becomes row 2 of page 3.
		/// </summary>
		internal void NoPgBreakBlockDidntFitOnPage_WeHaveToMoveBlocks(int AMovedPage, int AFromRow,
		                                                              int APgBreakPageIndex)
		{
			int i = 0;
			TSavePos SP = default;
			if (!AnythingInLineStack.IsEmpty() && GetPagePart() == ReportTypesUnit.TPagePart.ppBody && AnythingInLineStack.Page !=
			    0 && AnythingInLineStack.Page == AMovedPage && AnythingInLineStack.RowIndex >= AFromRow)
			{
				AnythingInLineStack.Page += 1;
				AnythingInLineStack.RowIndex -= AFromRow;
			}
			// The field stack is walked from its top down and stops at the first entry outside the
			// moved rows; entries below it were pushed earlier.
			for (i = AnythingInFldsStack.ItemsOnStack() - 1; i >= 0; i--)
			{
				SP = AnythingInFldsStack.PeekIndex(i);
				if (SP.PagePart == ReportTypesUnit.TPagePart.ppBody && SP.Page == AMovedPage && SP.RowIndex >= AFromRow)
				{
					SP.Page += 1;
					SP.RowIndex -= AFromRow;
				}
				else
				{
					break;
				}
			}
			// Only no-break entries after the one being handled are adjusted.
			for (i = APgBreakPageIndex + 1; i <= FPgBreakPage.Count - 1; i++)
			{
				if (FPgBreakPage[i].Page == AMovedPage && FPgBreakPage[i].RowIndex >= AFromRow)
				{
					FPgBreakPage[i].Page += 1;
					FPgBreakPage[i].RowIndex -= AFromRow;
				}
			}
		}
		
		/// <summary>
		/// Cuts characters off the end until the text's pixel width fits MaxWidth less the frame's
		/// side widths; MaxWidth of 0 or below, such as the -1 default, leaves the text unchanged.
		/// Example: 10 mm at 300 dpi is 118 px, minus 2 px of frame on each side leaves 114 px.
		/// </summary>
		internal string ShrinkToMaxWidth(string Text, string Font, VelriVo.TCyveviaFrame Frame, [Extended] double MaxWidth)
		{
			string Result = "";
			int MaxWidthPixels = 0;
			int TextLen = 0;
			Result = Text;
			if (MaxWidth > 0)
			{
				SetFontInCanvas(SplitCanvas, Font);
				if (Frame != null)
					MaxWidthPixels = MetricsToPixels(MaxWidth) - Frame.LeftWidth() - Frame.RightWidth();else
					MaxWidthPixels = MetricsToPixels(MaxWidth);
				// The length test ends the loop on an empty string when even one character is too
				// wide.
				while (SplitCanvas.TextWidth(Result) > MaxWidthPixels && (Result?.Length ?? 0) > 0)
				{
					TextLen = (Result?.Length ?? 0) - 1;
					Result = Result.Substring(0, TextLen);
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Splits aTxt into lines that fit between the two x positions and prints each line's text
		/// pieces as field text at their summed offsets, with NewRow between lines and after the
		/// last only when aIncludeLastNewRow is set. The line stack is disabled meanwhile, so these
		/// NewRow calls do not trigger empty-line removal.
		/// </summary>
		internal void LongTextPrintPrivate(string aTxt, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt, bool aIncludeLastNewRow)
		{
			int TotalWidth = 0;
			int i = 0;
			MemoTextSplitUnit.TMemoLines MemoLines = default;
			MemoTextSplitUnit.TMemoLine MemoLine = default;
			int J = 0;
			AnythingInLineStack.Disable();
			// Empty text still prints one empty field piece, so an enclosing field block sees an
			// empty field.
			if (System.String.Compare(aTxt, "") == 0)
				AnsiTxtPrint("", aFrXPos + PixelsToMetrics(0), aFont, ReportTypesUnit.TTabAlignment.tabLeft, true, -1, null, true, TTextObjType.totText, "");
			// Equal start and end positions let the text run to GlueToRightMargin.
			if (aFrXPos != aToXPos)
				MemoLines = LongTextSplit(aTxt, aFrXPos, aToXPos, aFont, false);else
				MemoLines = LongTextSplit(aTxt, aFrXPos, GlueToRightMargin(), aFont, false);
			try
			{
				for (i = 0; i <= MemoLines.Count - 1; i++)
				{
					TotalWidth = 0;
					MemoLine = MemoLines[i];
					for (J = 0; J <= MemoLine.Count - 1; J++)
					{
						if (MemoLine[J] is MemoTextSplitUnit.TMemoText)
						{
							AnsiTxtPrint(((MemoTextSplitUnit.TMemoText)(object)MemoLine[J]).Text, aFrXPos + PixelsToMetrics(TotalWidth), aFont, ReportTypesUnit.TTabAlignment.tabLeft, true, -1, null, System.String.Compare(Borland.Vcl.Units.SysUtils.TrimLeft(((MemoTextSplitUnit.TMemoText)
							                     (object)MemoLine[J]).Text), "") == 0, TTextObjType.totText, ((MemoTextSplitUnit.TMemoText)(object)MemoLine[J]).Text);
						}
						// Widths of all pieces, text or not, are summed, so each text piece starts
						// after everything before it on the line.
						TotalWidth += MemoLine[J].Width;
					}
					if (aIncludeLastNewRow || i < (MemoLines.Count - 1))
						NewRow(RowSpacing, SpacePt, null);
				}
			}
			finally
			{
				MemoLines.Free();
			}
			AnythingInLineStack.Enabled();
		}
		
		internal void SetPageOrientation(string PageSequenceId,
		                                 int FromPageNo,
		                                 Borland.Vcl.TPrinterOrientation PageOrientation)
		{
			// Page 0 is stored as page 1, matching the list's numbering, which starts at 1.
			if (FromPageNo == 0)
				FromPageNo = 1;
			FPageOrientationList.SetPageOrientation(PageSequenceId, FromPageNo, PageOrientation);
		}
		
		internal void SetPageMargins(string PageSequenceId,
		                             int FromPageNo,
		                             ReportTypesUnit.TPageMarginsMM PageMargins)
		{
			if (FromPageNo == 0)
				FromPageNo = 1;
			FPageMarginsList.SetPageMargins(PageSequenceId, FromPageNo, PageMargins);
		}
		
		/// <summary>
		/// Rotates the margins one step for landscape: Left takes Bottom, Bottom takes Right, Right
		/// takes Top, Top takes the old Left. Example: L10 T20 R30 B40 becomes L40 T10 R20 B30.
		/// </summary>
		internal ReportTypesUnit.TPageMarginsMM TurnMarginsToLandscape(ReportTypesUnit.TPageMarginsMM
		                                                                        Margins)
		{
			double St = 0;
			St = Margins.Left;
			Margins.Left = Margins.Bottom;
			Margins.Bottom = Margins.Right;
			Margins.Right = Margins.Top;
			Margins.Top = St;
			return Margins;
		}
		
		/// <summary>
		/// False only on the first page while its body is empty; the NewPage overloads then change
		/// the default settings instead of adding a page.
		/// </summary>
		internal bool IsCorrectToAddNewPage()
		{
			return !(CurrentPage <= 1 && GetCurrPage().Body.Count <= 0);
		}
		
		/// <summary>
		/// Chooses where new settings start: the next page when the current body has rows,
		/// otherwise the current page, which AddPageToColl will reuse instead of adding one.
		/// </summary>
		internal int AffectPageIndex()
		{
			return
				GetCurrPage().Body.Count > 0
				? 1
				: 0;
		}
		
		protected internal virtual void ExportToInternalWp()
		{
		}
		
		protected internal void GetCurrFontMetrics(Borland.Vcl.TCanvas Canvas,
		                                           out int ExternalLeading,
		                                           out int Ascent,
		                                           out int Descent)
		{
			// GetTextMetrics reports on the font selected into the canvas handle, so the caller
			// sets the font first.
			Borland.Vcl.tagTEXTMETRIC TM = default;
			Borland.Vcl.Units.Windows.GetTextMetrics(Canvas.Handle, out TM);
			ExternalLeading = TM.tmExternalLeading;
			Ascent = TM.tmAscent;
			Descent = TM.tmDescent;
		}
		
		protected internal override int GetFirstRendablePageNo()
		{
			return 1;
		}
		
		protected internal override ReportTypesUnit.IRendableReportData GetAsInterface()
		{
			return this;
		}
		
		/// <summary>
		/// Usable page height in pixels: paper height minus top and bottom margins, frame bands
		/// included. Subtracting 0.5 before Math.Round, whose default rounds halves to even, gives
		/// 3000 for both 3000 and 3001.
		/// </summary>
		public int PageConst(string PageSequenceId, int PageIndex)
		{
			return (int)
				(long)
				System.Math.Round(MetricsToPixels(GetPaperSize(PaperSize, GetPageOrientation(PageSequenceId, PageIndex), ReportTypesUnit.TPageDim.pdHeight) - TopMargin(PageSequenceId, PageIndex) - BottomMargin(PageSequenceId, PageIndex)) - 0.5);
		}
		
		/// <summary>
		/// 1440 twips and 25.4 mm per inch: 10 mm gives 566.9, rounded to 567.
		/// </summary>
		public int MetricsToTwips([Extended] double mm)
		{
			return (int)(long)System.Math.Round(mm / 25.4 * 1440);
		}
		
		/// <summary>
		/// Pixels at report resolution: at 300 dpi, 25.4 mm is 300 px and 10 mm is 118.1, rounded
		/// to 118.
		/// </summary>
		public int MetricsToPixels([Extended] double mm)
		{
			return (int)(long)System.Math.Round(GetReportDpi() * mm
			                                      / 25.4);
		}
		
		[return: Extended]
		public double PixelsToMetrics(int Pixels)
		{
			return 25.4 * Pixels / GetReportDpi();
		}
		
		/// <summary>
		/// 72 points per inch: 12 pt at 300 dpi is 50 px.
		/// </summary>
		public int PtToPixels(int Pt)
		{
			return (int)
				(long)
				System.Math.Round(GetReportDpi() * Pt / 72.0);
		}
		/// <summary>
		/// Margin in whole millimetres for the page, turned for landscape; with a frame, the side
		/// width in pixels is converted to mm and added, and the extra 0.5 shifts rounding upwards.
		/// Example: 20 mm plus a 12 px frame at 300 dpi (1.016 mm) gives 21.516, rounded to 22. The
		/// other three sides work the same way.
		/// </summary>
		[return: Extended]
		public double LeftMargin(string PageSequenceId, int PageIndex)
		{
			double Result = 0;
			ReportTypesUnit.TPageMarginsMM PageMargins = default;
			PageMargins = FPageMarginsList.GetPageMargins(PageSequenceId, PageIndex);
			if (GetPageOrientation(PageSequenceId, PageIndex) == Borland.Vcl.TPrinterOrientation.poLandscape)
				PageMargins = TurnMarginsToLandscape(PageMargins);
			if (FFrame != null)
				Result = (long)System.Math.Round(PageMargins.Left + PixelsToMetrics(FFrame.LeftWidth()) + 0.5);else
				Result = (long)System.Math.Round(PageMargins.Left);return Result;
		}
		[return: Extended]
		public double TopMargin(string PageSequenceId, int PageIndex)
		{
			double Result = 0;
			ReportTypesUnit.TPageMarginsMM PageMargins = default;
			PageMargins = FPageMarginsList.GetPageMargins(PageSequenceId, PageIndex);
			if (GetPageOrientation(PageSequenceId, PageIndex) == Borland.Vcl.TPrinterOrientation.poLandscape)
				PageMargins = TurnMarginsToLandscape(PageMargins);
			if (FFrame != null)
				Result = (long)System.Math.Round(PageMargins.Top + PixelsToMetrics(FFrame.TopHeight()) + 0.5);else
				Result = (long)System.Math.Round(PageMargins.Top);return Result;
		}
		[return: Extended]
		public double RightMargin(string PageSequenceId, int PageIndex)
		{
			double Result = 0;
			ReportTypesUnit.TPageMarginsMM PageMargins = default;
			PageMargins = FPageMarginsList.GetPageMargins(PageSequenceId, PageIndex);
			if (GetPageOrientation(PageSequenceId, PageIndex) == Borland.Vcl.TPrinterOrientation.poLandscape)
				PageMargins = TurnMarginsToLandscape(PageMargins);
			if (FFrame != null)
				Result = (long)System.Math.Round(PageMargins.Right + PixelsToMetrics(FFrame.RightWidth()) + 0.5);else
				Result = (long)System.Math.Round(PageMargins.Right);return Result;
		}
		[return: Extended]
		public double BottomMargin(string PageSequenceId, int PageIndex)
		{
			double Result = 0;
			ReportTypesUnit.TPageMarginsMM PageMargins = default;
			PageMargins = FPageMarginsList.GetPageMargins(PageSequenceId, PageIndex);
			if (GetPageOrientation(PageSequenceId, PageIndex) == Borland.Vcl.TPrinterOrientation.poLandscape)
				PageMargins = TurnMarginsToLandscape(PageMargins);
			if (FFrame != null)
				Result = (long)System.Math.Round(PageMargins.Bottom + PixelsToMetrics(FFrame.BottomHeight()) + 0.5);else
				Result = (long)System.Math.Round(PageMargins.Bottom);return Result;
		}
		
		/// <summary>
		/// Frame width in pixels on each side, 0 without a frame; GetLogoLeft and GetLogoTop use
		/// these to place the logo.
		/// </summary>
		public int AddToLeftMargin()
		{
			int Result = 0;
			if (FFrame != null)
				Result = FFrame.LeftWidth();else
				Result = 0;return Result;
		}
		
		public int AddToTopMargin()
		{
			int Result = 0;
			if (FFrame != null)
				Result = FFrame.TopHeight();else
				Result = 0;return Result;
		}
		
		public int AddToRightMargin()
		{
			int Result = 0;
			if (FFrame != null)
				Result = FFrame.RightWidth();else
				Result = 0;return Result;
		}
		
		public int AddToBottomMargin()
		{
			int Result = 0;
			if (FFrame != null)
				Result = FFrame.BottomHeight();else
				Result = 0;return Result;
		}
		
		/// <summary>
		/// A4 is the only accepted size, so SetPaperSize ignores any other and FPaperSize keeps its
		/// earlier value.
		/// </summary>
		public bool IsPaperSizeAvailable(ReportTypesUnit.TPaperSize PS)
		{
			return PS == ReportTypesUnit.TPaperSize.psA4;
		}
		
		public void SetPaperSize(ReportTypesUnit.TPaperSize PS)
		{
			if (IsPaperSizeAvailable(PS))
			{
				FPaperSize = PS;
			}
		}
		
		/// <summary>
		/// Finds the font by its key in FFontList; an unknown key or null canvas leaves the canvas
		/// unchanged. A negative height sets character height in pixels at report resolution: 9 pt
		/// at 300 dpi gives 2700 / 72 = 37.
		/// </summary>
		public void SetFontInCanvas(Borland.Vcl.TCanvas Canvas, string Font)
		{
			ReportCommonUnit.TFontItem AFontItem = null;
			AFontItem = FFontList.Find(Font);
			if (Canvas != null && AFontItem != null)
			{
				Canvas.Font.Name = AFontItem.Name;
				Canvas.Font.Height = -(GetReportDpi() * AFontItem.get_Size() / 72);
				Canvas.Font.Style = AFontItem.Style;
				Canvas.Font.Color = AFontItem.Color;
			}
		}
		
		/// <summary>
		/// Sets the point size directly, so the canvas's own resolution decides the pixel size.
		/// </summary>
		public void SetFontInScreenCanvas(Borland.Vcl.TCanvas Canvas, string Font)
		{
			ReportCommonUnit.TFontItem AFontItem = null;
			AFontItem = FFontList.Find(Font);
			if (Canvas != null && AFontItem != null)
			{
				Canvas.Font.Name = AFontItem.Name;
				Canvas.Font.Size = AFontItem.get_Size();
				Canvas.Font.Style = AFontItem.Style;
				Canvas.Font.Color = AFontItem.Color;
			}
		}
		
		/// <summary>
		/// Starts a region in which lines whose field values are all empty are dropped;
		/// PrintEmptyLines ends it. Inside a loop section both are recorded for playback.
		/// </summary>
		public void DontPrintEmptyLines()
		{
			if (!FInLoopSection)
			{
				AnythingInLineStack.Push();
			}
			else
			{
				FLoopSectionColl.Add(new TDontPrintEmptyLinesBeginObj(this, false));
			}
		}
		
		public void PrintEmptyLines()
		{
			if (!FInLoopSection)
			{
				AnythingInLineStack.Pop();
			}
			else
			{
				FLoopSectionColl.Add(new TDontPrintEmptyLinesEndObj(this, false));
			}
		}
		
		/// <summary>
		/// Saves the line start with IsLine set when suppression is active and nothing is saved
		/// yet, or when the saved line is not marked as a LineBegin line; otherwise a nested
		/// LineBegin is reported when ShowErrorMessages is on.
		/// </summary>
		public void LineBegin()
		{
			if (!FInLoopSection)
			{
				if ((IsDontPrintEmptyLinesActive() && AnythingInLineStack.Page == 0) || !AnythingInLineStack.IsLine)
				{
					SetLinePageIfNotAlreadySaved(true);
				}
				else if (FShowErrorMessages)
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emError, 3700, ReportGeneratorStrings.Units.ReportGeneratorStrings.cNestedLineBlock, "", "");
				}
			}
			else
			{
				FLoopSectionColl.Add(new TLineBeginObj(this, false));
			}
		}
		
		/// <summary>
		/// Closes a line block: RemoveBlock removes the line when it holds field pieces that were
		/// all empty, and clears the saved point either way. Without active suppression or a saved
		/// start, an error is reported when enabled.
		/// </summary>
		public void LineEnd()
		{
			if (!FInLoopSection)
			{
				if (IsDontPrintEmptyLinesActive())
				{
					if (AnythingInLineStack.Page > 0)
					{
						RemoveBlock(AnythingInLineStack.Peek());
					}
					else if (FShowErrorMessages)
					{
						CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emError,
						                  3701, ReportGeneratorStrings.Units.ReportGeneratorStrings.cLineEndWithoutLineBegin, "",
						                  "");
					}
				}
				else if (FShowErrorMessages)
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emError, 3702, ReportGeneratorStrings.Units.ReportGeneratorStrings.cUnneededLineBlock, "", "");
				}
			}
			else
			{
				FLoopSectionColl.Add(new TLineEndObj(this, false));
			}
		}
		
		/// <summary>
		/// Saves the page and body row where a block that must not be split by a page break starts;
		/// InsertInColl moves rows from that row on when the page overflows inside the block.
		/// </summary>
		public void NoPgBreakBegin()
		{
			TSavePos SP = default;
			if (!FInLoopSection)
			{
				SP = new TSavePos();
				FPgBreakPage.Add(SP);
				SP.Page = CurrentPage;
				SP.RowIndex = GetCurrPage().Body.Count;
				SP.ColumnIndex = 0;
				SP.YPos = CurrentYPos;
				SP.AnythingInFld = false;
				SP.FromFld = false;
				SP.IsLine = false;
				SP.MaxExtAscent = 0;
				SP.MaxDescent = 0;
				SP.MaxTopFrameHeight = 0;
				SP.MaxBottomFrameHeight = 0;
			}
			else
			{
				FLoopSectionColl.Add(new TNoPgBreakBeginObj(this, false));
			}
		}
		
		public void NoPgBreakEnd()
		{
			if (!FInLoopSection)
				FPgBreakPage.DeleteLast();else
				FLoopSectionColl.Add(new TNoPgBreakEndObj(this, false));
		}
		
		/// <summary>
		/// A top-level call starts recording into a cleared list; nested calls are recorded as
		/// objects. The depth counter rises in both cases.
		/// </summary>
		public void LoopSectionBegin()
		{
			if (!FInLoopSection)
			{
				FInLoopSection = true;
				FLoopSectionColl.Clear();
			}
			else
			{
				FLoopSectionColl.Add(new TLoopSectionBeginObj(this, false));
			}
			FLoopCounter += 1;
		}
		
		/// <summary>
		/// At depth 1, ends recording and plays the recorded objects once per data row of the
		/// section at LoopAddress, optionally sorted and filtered; deeper calls are recorded.
		/// Example: Begin, Begin, End, End gives depths 1 and 2, the inner End is recorded and
		/// drops to 1, the outer one replays and drops to 0.
		/// </summary>
		public void LoopSectionEnd(IxreVo.ICyveviaAddress LoopAddress, [DefaultParameterValue(null)] MideRex.TCyveviaReportExprEval SortExprEval, [DefaultParameterValue(DataProviderTypesUnit.TDataProviderSortOrder.dpsoIncreasing)] DataProviderTypesUnit.TDataProviderSortOrder SortOrder, [DefaultParameterValue(null)] MideRex.TCyveviaReportExprEval FilterExprEval)
		{
			if (FLoopCounter == 1)
			{
				int i = 0;
				Borland.Vcl.TObjectList IndexStoredColl = default;
				FInLoopSection = false;
				FDataProvider.BeginSection(LoopAddress);
				if (SortExprEval != null)
				{
					// Sort and filter evaluators without a data provider get this report's
					// provider.
					if (SortExprEval.DataProvider == null)
					{
						SortExprEval.DataProvider = FDataProvider;
					}
					FDataProvider.SetIteratorSorting(SortExprEval.CyveviaExprEval, SortOrder);
				}
				if (FilterExprEval != null)
				{
					if (FilterExprEval.DataProvider == null)
					{
						FilterExprEval.DataProvider = FDataProvider;
					}
					FDataProvider.SetIteratorFilter(FilterExprEval.CyveviaExprEval);
				}
				// The recording is set aside and a fresh list takes its place, with FLoopCounter 0
				// and FInLoopSection false, so print calls made while replaying are handled as
				// top-level calls and any new recording leaves the list being iterated untouched.
				IndexStoredColl = FLoopSectionColl;
				FLoopSectionColl = new Borland.Vcl.TObjectList();
				FLoopCounter = 0;
				while (!FDataProvider.Eol())
				{
					for (i = 0; i <= IndexStoredColl.Count - 1; i++)
					{
						(IndexStoredColl[i] as TPrnObj).Play(this);
					}
					FDataProvider.Next();
				}
				// After the replay the temporary list is freed and the recording put back, with
				// depth 1 so the decrement below brings it to 0.
				FLoopSectionColl.Free();
				FLoopSectionColl = IndexStoredColl;
				FLoopCounter = 1;
				FDataProvider.EndSection();
			}
			else
			{
				FLoopSectionColl.Add(new TLoopSectionEndObj(this, LoopAddress, SortExprEval, SortOrder, FilterExprEval));
			}
			FLoopCounter -= 1;
		}
		
		/// <summary>
		/// Starts a field block with FromFld set, so AnythingInFieldsEnd removes everything printed
		/// since then unless a non-blank field value arrives in between.
		/// </summary>
		public void AnythingInFieldsBegin()
		{
			if (!FInLoopSection)
			{
				AnythingInFldsStack.Push();
				AnythingInFldsStack.FromFld = true;
			}
			else
			{
				FLoopSectionColl.Add(new TAnythingInFieldsBeginObj(this, false));
			}
		}
		
		public void AnythingInFieldsEnd()
		{
			if (!FInLoopSection)
			{
				// An End with no open block is ignored.
				if (!AnythingInFldsStack.IsEmpty())
				{
					if (!AnythingInFldsStack.AnythingInFld)
					{
						TSavePos Pos = AnythingInFldsStack.Peek();
						RemoveBlock(Pos);
					}
					AnythingInFldsStack.Pop();
				}
			}
			else
			{
				FLoopSectionColl.Add(new TAnythingInFieldsEndObj(this, false));
			}
		}
		
		/// <summary>
		/// Outside loops a line object also marks the line start for empty-line suppression, as
		/// text does.
		/// </summary>
		public void LinePrint([Extended] double aX1, [Extended] double aY1, [Extended] double aX2, [Extended] double aY2, byte aWidth, bool aUseCurrYPos)
		{
			TPrnLineObj Line = new TPrnLineObj(this, aX1, aY1, aX2, aY2, aWidth, aUseCurrYPos);
			if (Line != null)
			{
				if (!FInLoopSection)
				{
					SetLinePageIfNotAlreadySaved(false);
					InsertInColl(Line, ReportTypesUnit.TRowSpacing.rs1, 0, null);
				}
				else
				{
					FLoopSectionColl.Add(Line);
				}
			}
		}
		
		/// <summary>
		/// The overloads fill in width -1 (no shrinking), no frame and non-field text.
		/// </summary>
		public void TextPrint(string aTxt, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment)
		{
			TextPrint(aTxt, aXPos, aFont, aTabAlignment, -1, null, false);
		}
		
		public void TextPrint(string aTxt, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, [Extended] double aTextWidth)
		{
			TextPrint(aTxt, aXPos, aFont, aTabAlignment, aTextWidth, null, false);
		}
		
		public void TextPrint(string aTxt, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, [Extended] double aTextWidth, VelriVo.TCyveviaFrame aFrame)
		{
			TextPrint(aTxt, aXPos, aFont, aTabAlignment, aTextWidth, aFrame, false);
		}
		
		/// <summary>
		/// The text is first cut to fit aTextWidth; it counts as empty when nothing is left after
		/// TrimLeft, that is, when it is only whitespace.
		/// </summary>
		public void TextPrint(string aTxt, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, [Extended] double aTextWidth, VelriVo.TCyveviaFrame aFrame, bool aFromFld)
		{
			aTxt = ShrinkToMaxWidth(aTxt, aFont, aFrame, aTextWidth);
			AnsiTxtPrint(aTxt, aXPos, aFont, aTabAlignment, aFromFld, aTextWidth, aFrame, System.String.Compare(Borland.Vcl.Units.SysUtils.TrimLeft(aTxt), "") == 0, TTextObjType.totText, aTxt);
		}
		
		public void NumberPrint(double Number, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatFloat aFormatData)
		{
			NumberPrint(Number, aXPos, aFont, aTabAlignment, aFormatData, null, false);
		}
		
		public void NumberPrint(double Number, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatFloat aFormatData, VelriVo.TCyveviaFrame aFrame)
		{
			NumberPrint(Number, aXPos, aFont, aTabAlignment, aFormatData, aFrame, false);
		}
		
		public void NumberPrint(double Number, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatFloat aFormatData, VelriVo.TCyveviaFrame aFrame, bool aFromFld)
		{
			string Txt = "";
			string UnformatedValueStr = "";
			// Number != 0 fills the argument that NumberFieldPrint fills with !NoValue, so a
			// literal zero is formatted like a field without a value.
			Txt = aFormatData.ToString(Number, Number != 0);
			UnformatedValueStr = AlreVia.Units.AlreVia.CnvToUnformatedNumber(Number, Number != 0, aFormatData);
			AnsiTxtPrint(Txt, aXPos, aFont, aTabAlignment, aFromFld, -1, aFrame, System.String.Compare(Txt, "") == 0, TTextObjType.totNumber, UnformatedValueStr);
		}
		
		/// <summary>
		/// Sets the font on the split canvas and breaks aTxt at the span width in pixels; the
		/// caller owns and frees the returned lines.
		/// </summary>
		public MemoTextSplitUnit.TMemoLines LongTextSplit(string aTxt, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, [DefaultParameterValue(false)] bool DeleteTrim)
		{
			MemoTextSplitUnit.TMemoLines Result = new MemoTextSplitUnit.TMemoLines();
			SetFontInCanvas(FSplitCanvas, aFont);
			Result.TextSplit(FSplitCanvas, aTxt, MetricsToPixels(aToXPos - aFrXPos), DeleteTrim);
			return Result;
		}
		
		public void LongTextPrint(string aTxt, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont)
		{
			// Defaults are single spacing, 12 pt space and a closing NewRow.
			LongTextPrint(aTxt, aFrXPos, aToXPos, aFont, ReportTypesUnit.TRowSpacing.rs1, 12, true);
		}
		
		public void LongTextPrint(string aTxt, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, ReportTypesUnit.TRowSpacing RowSpacing)
		{
			LongTextPrint(aTxt, aFrXPos, aToXPos, aFont, RowSpacing, 12, true);
		}
		
		public void LongTextPrint(string aTxt, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt)
		{
			LongTextPrint(aTxt, aFrXPos, aToXPos, aFont, RowSpacing, SpacePt, true);
		}
		
		/// <summary>
		/// Inside a loop section the whole call is recorded, and splitting happens at playback.
		/// </summary>
		public void LongTextPrint(string aTxt, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt, bool aIncludeLastNewRow)
		{
			if (!FInLoopSection)
			{
				LongTextPrintPrivate(aTxt, aFrXPos, aToXPos, aFont, RowSpacing, SpacePt, aIncludeLastNewRow);
			}
			else
			{
				FLoopSectionColl.Add(new TLongTextPrint(this, aTxt, aFrXPos, aToXPos, aFont, RowSpacing, SpacePt, aIncludeLastNewRow));
			}
		}
		
		public void FillTextPrint(string aTxt, char aCh, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment)
		{
			FillTextPrint(aTxt, aCh, aFrXPos, aToXPos, aFont, aTabAlignment, null);
		}
		
		/// <summary>
		/// Pads aTxt with repeated aCh to fill the span: count = (available width - text width) /
		/// width of aCh, in pixels with integer division. Example: 600 px available, text 400,
		/// character 25 gives 8 characters. Text already as wide as the span is printed alone.
		/// </summary>
		public void FillTextPrint(string aTxt, char aCh, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, VelriVo.TCyveviaFrame aFrame)
		{
			int Frames = 0;
			string FillString = "";
			SetFontInCanvas(SplitCanvas, aFont);
			if (aFrame != null)
				Frames = MetricsToPixels(aToXPos - aFrXPos) - aFrame.LeftWidth() - aFrame.RightWidth();else
				Frames = MetricsToPixels(aToXPos - aFrXPos);if (SplitCanvas.TextWidth(aTxt) < Frames)
			{
				FillString = Borland.Vcl.Units.StrUtils.DupeString(aCh.ToString(), (Frames - SplitCanvas.TextWidth(aTxt)) / SplitCanvas.TextWidth(aCh.ToString()));
			}
			else
			{
				FillString = "";
			}
			AnsiTxtPrint(aTxt + FillString, aFrXPos, aFont, aTabAlignment, false, aToXPos - aFrXPos, aFrame, System.String.Compare(Borland.Vcl.Units.SysUtils.TrimLeft(aTxt + FillString), "") == 0, TTextObjType.totText, aTxt + FillString);
		}
		
		/// <summary>
		/// Prints a string field; non-string values and a null address print as an empty field, so
		/// field blocks see them as blank. aTreatAsLabel makes the output count as plain text
		/// instead of field content.
		/// </summary>
		public void TextFieldPrint(IxreVo.ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, [DefaultParameterValue(false)] bool aTreatAsLabel, [DefaultParameterValue(-1d)] [Extended] double aTextWidth, [DefaultParameterValue(null)] VelriVo.TCyveviaFrame aFrame)
		{
			TPrnTextField TextField = default;
			if (!FInLoopSection)
			{
				if (aAddress != null)
				{
					System.String Str = "";
					if (DataProvider.ValueType(aAddress) ==
					    IxreVo.TAddressType.atString)
					{
						Str = DataProvider.ValueAsString(aAddress);
					}
					else
					{
						Str = "";
					}
					Str = ShrinkToMaxWidth(Str, aFont, aFrame, aTextWidth);
					AnsiTxtPrint(Str, aXPos, aFont, aTabAlignment, !aTreatAsLabel, aTextWidth, aFrame, System.String.Compare(Str, "") == 0, TTextObjType.totText, Str);
				}
				else
				{
					AnsiTxtPrint("", aXPos, aFont, aTabAlignment, !aTreatAsLabel, aTextWidth, aFrame, true, TTextObjType.totText, "");
				}
			}
			else if (aAddress != null)
			{
				// In a loop a null address records nothing.
				TextField = new TPrnTextField(this, aAddress, aXPos, aFont, aTabAlignment, aTreatAsLabel, aTextWidth, aFrame);
				if (TextField != null)
					FLoopSectionColl.Add(TextField);
			}
		}
		
		/// <summary>
		/// Prints an integer or float field through aFormatData; other types give empty text.
		/// Emptiness comes from AnythingIn rather than from the formatted string, so a missing
		/// value counts as empty even if the formatter returns text for it.
		/// </summary>
		public void NumberFieldPrint(IxreVo.ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatFloat aFormatData, [DefaultParameterValue(false)] bool aTreatAsLabel, [DefaultParameterValue(null)] VelriVo.TCyveviaFrame aFrame)
		{
			double Value = 0;
			bool NoValue = false;
			TPrnNumberField NumberField = default;
			if (!FInLoopSection)
			{
				if (aAddress != null)
				{
					NoValue = !DataProvider.AnythingIn(aAddress, false);
					System.String Str = "";
					IxreVo.TAddressType AddressType = DataProvider.ValueType(aAddress);
					if (AddressType == IxreVo.TAddressType.atInteger)
					{
						Value = DataProvider.ValueAsInteger(aAddress);
						Str = aFormatData.ToString(Value, !NoValue);
					}
					else if (AddressType == IxreVo.TAddressType.atFloat)
					{
						Value = DataProvider.ValueAsFloat(aAddress);
						Str = aFormatData.ToString(Value, !NoValue);
					}
					else
					{
						Str = "";
					}
					System.String UnformatedStr = AlreVia.Units.AlreVia.CnvToUnformatedNumber(Value, !NoValue, aFormatData);
					AnsiTxtPrint(Str, aXPos, aFont, aTabAlignment, !aTreatAsLabel, -1, aFrame, NoValue, TTextObjType.totNumber, UnformatedStr);
				}
				else
				{
					AnsiTxtPrint("", aXPos, aFont, aTabAlignment, !aTreatAsLabel, -1, aFrame, true, TTextObjType.totNumber, "");
				}
			}
			else if (aAddress != null)
			{
				NumberField = new TPrnNumberField(this, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, aFrame);
				if (NumberField != null)
					FLoopSectionColl.Add(NumberField);
			}
		}
		
		/// <summary>
		/// Evaluates the expression and formats its value by result type; aFormatData must be the
		/// format subclass matching that type, since it is cast directly. The text is never marked
		/// empty, so expression output always counts as field content.
		/// </summary>
		public void ExprPrint(MideRex.TCyveviaReportExprEval Expr, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatFieldData aFormatData, [Extended] double aTextWidth, VelriVo.TCyveviaFrame aFrame)
		{
			TTextObjType TO = default;
			System.String Txt = default, UnformatedValueStr = default;
			if (!FInLoopSection)
			{
				TO = TTextObjType.totText;
				if (Expr.DataProvider == null)
				{
					Expr.DataProvider = FDataProvider;
				}
				Expr.Evaluate();
				switch (Expr.ExprType)
				{
					case PsEval.TExprType.etString:
						Txt = Expr.StringValue;
						TO = TTextObjType.totText;
						UnformatedValueStr = Txt;
						break;
					case PsEval.TExprType.etFloat:
						Txt = ((FormatListUnit.TFormatFloat)aFormatData).ToString(Expr.FloatValue, true);
						TO = TTextObjType.totNumber;
						// Number results carry no unformatted string.
						UnformatedValueStr = "";
						break;
					case PsEval.TExprType.etInteger:
						Txt = ((FormatListUnit.TFormatInteger)aFormatData).ToString(Expr.IntegerValue, true);
						TO = TTextObjType.totNumber;
						UnformatedValueStr = "";
						break;
					case PsEval.TExprType.etBoolean:
						Txt = ((FormatListUnit.TFormatBoolean)aFormatData).ToString(Expr.BooleanValue);
						TO = TTextObjType.totText;
						UnformatedValueStr = Txt;
						break;
				}
				AnsiTxtPrint(Txt, aXPos, aFont, aTabAlignment, true, aTextWidth, aFrame, false, TO, UnformatedValueStr);
			}
			else if (Expr != null)
			{
				// The expression is duplicated for the recording.
				FLoopSectionColl.Add(new TPrnExprObj(this, Expr.Duplicate(), aXPos, aFont, aTabAlignment, aFormatData, aTextWidth, aFrame));
			}
		}
		
		/// <summary>
		/// Prints a string field as wrapped text; values of other types print nothing, not even an
		/// empty field piece. The address is duplicated when recorded.
		/// </summary>
		public void MemoAddrPrint(IxreVo.ICyveviaAddress aAddress, [Extended] double aFrXPos, [Extended] double aToXPos, string aFont, [DefaultParameterValue(ReportTypesUnit.TRowSpacing.rs1)] ReportTypesUnit.TRowSpacing RowSpacing, [DefaultParameterValue(12)] int SpacePt, [DefaultParameterValue(true)] bool aIncludeLastNewRow)
		{
			if (!FInLoopSection)
			{
				if (FDataProvider.ValueType(aAddress) == IxreVo.TAddressType.atString)
				{
					System.String Str = FDataProvider.ValueAsString(aAddress);
					LongTextPrintPrivate(Str, aFrXPos, aToXPos, aFont, RowSpacing, SpacePt, aIncludeLastNewRow);
				}
			}
			else
			{
				FLoopSectionColl.Add(new TMemoFieldPrint(this, aAddress.Duplicate(), aFrXPos, aToXPos, aFont, RowSpacing, SpacePt, aIncludeLastNewRow));
			}
		}
		
		/// <summary>
		/// Page numbers are placed only in header or footer, or in the body when
		/// UsePageNumberInBody is set; otherwise the call does nothing.
		/// </summary>
		public void PageNumberPrint(string aFormat, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, [DefaultParameterValue(null)] VelriVo.TCyveviaFrame aFrame)
		{
			if (InHeader || InFooter || FUsePageNumberInBody)
			{
				TPrnPageNoObj PageNo = default;
				SetLinePageIfNotAlreadySaved(false);
				PageNo = new TPrnPageNoObj(this, aFormat, aXPos, aFont, aTabAlignment, aFrame);
				if (PageNo != null)
				{
					InsertInColl(PageNo, ReportTypesUnit.TRowSpacing.rs1, 0, null);
				}
			}
		}
		
		/// <summary>
		/// Same empty rules as TextFieldPrint, for boolean values formatted by aFormatData.
		/// </summary>
		public void BooleanFieldAddrPrint(IxreVo.ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatBoolean aFormatData, [DefaultParameterValue(false)] bool aTreatAsLabel, [DefaultParameterValue(null)] VelriVo.TCyveviaFrame aFrame)
		{
			System.String Str = default(System.String);
			TPrnBooleanField BooleanField = default;
			if (!FInLoopSection)
			{
				if (aAddress != null)
				{
					if (FDataProvider.ValueType(aAddress) == IxreVo.TAddressType.atBoolean)
					{
						Str = aFormatData.ToString(FDataProvider.ValueAsBoolean(aAddress));
						AnsiTxtPrint(Str, aXPos, aFont, aTabAlignment, !aTreatAsLabel, -1, aFrame, System.String.Compare(Str, "") == 0, TTextObjType.totText, Str);
					}
					else
					{
						AnsiTxtPrint("", aXPos, aFont, aTabAlignment, !aTreatAsLabel, -1, aFrame, true, TTextObjType.totText, "");
					}
				}
				else
				{
					AnsiTxtPrint("", aXPos, aFont, aTabAlignment, !aTreatAsLabel, -1, aFrame, true, TTextObjType.totText, "");
				}
			}
			else if (aAddress != null)
			{
				BooleanField = new TPrnBooleanField(this, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, aFrame);
				if (BooleanField != null)
					FLoopSectionColl.Add(BooleanField);
			}
		}
		
		/// <summary>
		/// Prints the report's creation time; it counts as empty when the format string is blank,
		/// and the unformatted value uses a fixed date pattern.
		/// </summary>
		public void DateTimePrint([Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatDateTime aFormatData, VelriVo.TCyveviaFrame aFrame)
		{
			string Txt = aFormatData.ToString(FCreationDateTime);
			AnsiTxtPrint(Txt, aXPos, aFont, aTabAlignment, false, -1, aFrame, System.String.Compare(Borland.Vcl.Units.SysUtils.TrimLeft(aFormatData.Format), "") == 0, TTextObjType.totDateTime, CyveviaFormattingUnit.TCyveviaFormatting.GetDateTimeString(FCreationDateTime, "%C%Y-%M-%D"));
		}
		
		/// <summary>
		/// Prints the field only when it holds a date-time value with content; otherwise an empty
		/// piece of type totText is printed.
		/// </summary>
		public void DateTimeFieldPrint(IxreVo.ICyveviaAddress aAddress, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, FormatListUnit.TFormatDateTime aFormatData, [DefaultParameterValue(false)] bool aTreatAsLabel, [DefaultParameterValue(null)] VelriVo.TCyveviaFrame aFrame)
		{
			Borland.Delphi.TDateTime DateTime = default;
			System.String Txt = default;
			TPrnDateTimeField DateTimeField = default;
			if (!FInLoopSection)
			{
				if ((aAddress != null) && (FDataProvider.ValueType(aAddress) == IxreVo.TAddressType.atDateTime) && DataProvider.AnythingIn(aAddress, false))
				{
					DateTime = FDataProvider.ValueAsDateTime(aAddress);
					Txt = aFormatData.ToString(DateTime);
					AnsiTxtPrint(Txt, aXPos, aFont, aTabAlignment, !aTreatAsLabel, -1, aFrame, System.String.Compare(Borland.Vcl.Units.SysUtils.TrimLeft(Txt), "") == 0, TTextObjType.totDateTime, CyveviaFormattingUnit.TCyveviaFormatting.GetDateTimeString(DateTime, "%C%Y-%M-%D"));
				}
				else
				{
					AnsiTxtPrint("", aXPos, aFont, aTabAlignment, !aTreatAsLabel, -1, aFrame, true, TTextObjType.totText, "");
				}
			}
			else if (aAddress != null)
			{
				DateTimeField = new TPrnDateTimeField(this, aAddress, aXPos, aFont, aTabAlignment, aFormatData, aTreatAsLabel, aFrame);
				if (DateTimeField != null)
				{
					FLoopSectionColl.Add(DateTimeField);
				}
			}
		}
		
		/// <summary>
		/// Expands the parameters in aFormat through GetNextParamPart and ParameterText, then
		/// prints the result as non-field text.
		/// </summary>
		public void ParamPrint(string aFormat, [Extended] double aXPos, string aFont, ReportTypesUnit.TTabAlignment aTabAlignment, [DefaultParameterValue(null)] VelriVo.TCyveviaFrame aFrame)
		{
			System.String Txt = Borland.Vcl.Units.SysUtils.Trim(aFormat);
			aFormat = "";
			do
			{
				aFormat += GetNextParamPart(ref Txt);
			}
			while (!(System.String.Compare(Txt, "") == 0));
			AnsiTxtPrint(aFormat, aXPos, aFont, aTabAlignment, false, -1, aFrame, System.String.Compare(Borland.Vcl.Units.SysUtils.TrimLeft(aFormat), "") == 0, TTextObjType.totText, aFormat);
		}
		
		/// <summary>
		/// Width and Height are passed to the picture object as given.
		/// </summary>
		public void DrawPicture(Borland.Vcl.TPicture Picture, [Extended] double XPos, int Width, int Height)
		{
			TPrnPictureObj PictureObj = new TPrnPictureObj(this, Picture, XPos, Width, Height);
			InsertInColl(PictureObj, ReportTypesUnit.TRowSpacing.rs1, 0, null);
		}
		
		/// <summary>
		/// Width and Height are converted from millimetres to pixels first.
		/// </summary>
		public void DrawGraph(object DataCarrier, [Extended] double XPos, int Width, int Height)
		{
			TPrnGraphObj GraphObj = new TPrnGraphObj(this, DataCarrier, XPos, MetricsToPixels(Width), MetricsToPixels(Height));
			InsertInColl(GraphObj, ReportTypesUnit.TRowSpacing.rs1, 0, null);
		}
		
		/// <summary>
		/// Outside loops a page is added only when no empty-line block with a saved start and no
		/// no-break block is open; otherwise an error is reported when enabled.
		/// </summary>
		public void NewPage()
		{
			if (!FInLoopSection)
			{
				if ((!IsDontPrintEmptyLinesActive() || AnythingInLineStack.Page == 0) && FPgBreakPage.Count == 0)
				{
					AddPageToColl();
				}
				else if (FShowErrorMessages)
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emError, 3705, ReportGeneratorStrings.Units.ReportGeneratorStrings.cNewPageNotAllowedInNoPageBreakSection, "", "");
				}
			}
			else
			{
				TPrnNewPage NP = new TPrnNewPage(this, false);
				if (NP != null)
				{
					FLoopSectionColl.Add(NP);
				}
			}
		}
		
		/// <summary>
		/// Stores the orientation for the page the next content lands on, then breaks the page; on
		/// an empty first page it changes the default instead.
		/// </summary>
		public void NewPage(Borland.Vcl.TPrinterOrientation pageOrientation)
		{
			if (IsCorrectToAddNewPage())
			{
				SetPageOrientation("", CurrentPage + AffectPageIndex(), pageOrientation);
				NewPage();
			}
			else
			{
				SetDefaultPageOrientation(pageOrientation);
			}
		}
		
		/// <summary>
		/// Margins are stored for the same page before NewPage(orientation) sets the orientation
		/// and breaks the page.
		/// </summary>
		public void NewPage(Borland.Vcl.TPrinterOrientation pageOrientation,
		                    ReportTypesUnit.TPageMarginsMM pageMargins)
		{
			if (IsCorrectToAddNewPage())
			{
				SetPageMargins("", CurrentPage + AffectPageIndex(), pageMargins);
				NewPage(pageOrientation);
			}
			else
			{
				SetDefaultUserBottomMargin(pageMargins.Bottom);
				SetDefaultUserTopMargin(pageMargins.Top);
				SetDefaultUserLeftMargin(pageMargins.Left);
				SetDefaultUserRightMargin(pageMargins.Right);
			}
		}
		
		public void NewPage(ReportTypesUnit.TPageMarginsMM pageMargins)
		{
			if (IsCorrectToAddNewPage())
			{
				SetPageMargins("", CurrentPage + AffectPageIndex(), pageMargins);
				NewPage();
			}
			else
			{
				SetDefaultUserBottomMargin(pageMargins.Bottom);
				SetDefaultUserTopMargin(pageMargins.Top);
				SetDefaultUserLeftMargin(pageMargins.Left);
				SetDefaultUserRightMargin(pageMargins.Right);
			}
		}
		
		/// <summary>
		/// The overloads default to single spacing, 12 pt and no row frame.
		/// </summary>
		public void NewRow()
		{
			NewRow(ReportTypesUnit.TRowSpacing.rs1, 12, null);
		}
		
		public void NewRow(ReportTypesUnit.TRowSpacing RowSpacing)
		{
			NewRow(RowSpacing, 12, null);
		}
		
		public void NewRow(ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt)
		{
			NewRow(RowSpacing, SpacePt, null);
		}
		
		/// <summary>
		/// Ends the current row. Under empty-line suppression, a line with field pieces none of
		/// which had a non-blank value is removed, plain text on it included; LineBegin lines,
		/// lines without field pieces and lines with a non-blank field are closed normally.
		/// </summary>
		public void NewRow(ReportTypesUnit.TRowSpacing RowSpacing, int SpacePt, SelvoLia.TCyveviaRowFrame Frame)
		{
			if (!FInLoopSection)
			{
				if (!IsDontPrintEmptyLinesActive() || AnythingInLineStack.Page == 0 || AnythingInLineStack.IsLine || !AnythingInLineStack.FromFld || AnythingInLineStack.AnythingInFld)
				{
					// Closing a plain line clears its saved start so the next line saves a new
					// one; a LineBegin line keeps its start until LineEnd.
					if (AnythingInLineStack.Page != 0 && !AnythingInLineStack.IsLine)
						AnythingInLineStack.Page = 0;
					InsertInColl(null, RowSpacing, SpacePt, Frame);
				}
				else
				{
					RemoveBlock(AnythingInLineStack.Peek());
				}
			}
			else
			{
				FLoopSectionColl.Add(new TPrnNewRowObj(this, RowSpacing, SpacePt, Frame));
			}
		}
		
		public void NewRow(ReportTypesUnit.TRowSpacing RowSpacing, SelvoLia.TCyveviaRowFrame Frame)
		{
			NewRow(RowSpacing, 12, Frame);
		}
		
		public void NewRow(SelvoLia.TCyveviaRowFrame Frame)
		{
			NewRow(ReportTypesUnit.TRowSpacing.rs1, 12, Frame);
		}
		
		/// <summary>
		/// Sets up an empty report: A4, portrait and default margins as page-1 entries, empty page
		/// and loop lists, both block stacks, the logo loaded from its file and the default fonts.
		/// No page exists until InitReport.
		/// </summary>
		public TCyveviaReport(DataProviderInterfaceUnit.IDataProvider DataProvider, [DefaultParameterValue("")] string ReportName) : base(DataProvider)
		{
			this.ReportName = ReportName;
			FCreationDateTime = Borland.Vcl.Units.SysUtils.Now();
			FFontList = new ReportCommonUnit.TFontList();
			AllowShortAddr = false;
			fZeroWhenNothing = true;
			FCurrentPage = 0;
			FReportInitialized = false;
			FWatermark = false;
			FPgBreakPage = new TPgBreakPageList();
			SetPaperSize(ReportTypesUnit.TPaperSize.psA4);
			FPageOrientationList = new TCyveviaReport.TPageOrientationList(Borland.Vcl.TPrinterOrientation.poPortrait);
			FPageMarginsList = new TCyveviaReport.TPageMarginsList(ReportTypesUnit.Units.ReportTypesUnit.cDefaultMarginsMM);
			FDesignedForLogo = false;
			FInLoopSection = false;
			FLoopCounter = 0;
			FUsePageNumberInBody = true;
			FLoopSectionColl = new Borland.Vcl.TObjectList();
			FPageColl = new Borland.Vcl.TObjectList();
			AnythingInLineStack = new TSavePosStack(true, this);
			AnythingInFldsStack = new TSavePosStack(false, this);
			FLogo = new ReportLogoUnit.TReportLogo();
			FLogo.LoadFile();
			FRendableOptions = ReportTypesUnit.TRendableOptions.roAllowedToUse_SetTextAlign;
			InitDefaultFonts();
		}
		
		/// <summary>
		/// Frees owned objects once; a second call does nothing.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FPgBreakPage.Free();
				FFontList.Free();
				FLoopSectionColl.Free();
				FPageColl.Free();
				AnythingInFldsStack.Free();
				AnythingInLineStack.Free();
				FLogo.Free();
				FFrame.Free();
				FPageOrientationList.Free();
				FPageMarginsList.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Refills the font list with its fixed entries keyed by short names, lets the report
		/// generator manager adjust the list, and sets NM as font for empty rows.
		/// </summary>
		public virtual void InitDefaultFonts()
		{
			FFontList.Clear();
			FFontList.Add(new ReportCommonUnit.TFontItem("H0", "Arial", 20, Borland.Vcl.TFontStyles.fsBold, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("H1", "Arial", 17, Borland.Vcl.TFontStyles.fsBold, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("H2", "Arial", 14, Borland.Vcl.TFontStyles.fsBold, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("BL", "Arial", 12, Borland.Vcl.TFontStyles.fsBold, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("BM", "Arial", 9, Borland.Vcl.TFontStyles.fsBold, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("BS", "Arial", 8, Borland.Vcl.TFontStyles.fsBold, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("IL", "Arial", 12, Borland.Vcl.TFontStyles.fsItalic, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("IM", "Arial", 9, Borland.Vcl.TFontStyles.fsItalic, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("IS", "Arial", 8, Borland.Vcl.TFontStyles.fsItalic, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("BIL", "Arial", 12, Borland.Vcl.TFontStyles.fsBold | Borland.Vcl.TFontStyles.fsItalic, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("BIM", "Arial", 9, Borland.Vcl.TFontStyles.fsBold | Borland.Vcl.TFontStyles.fsItalic, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("BIS", "Arial", 8, Borland.Vcl.TFontStyles.fsBold | Borland.Vcl.TFontStyles.fsItalic, Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("NL", "Arial", 12, default(Borland.Vcl.TFontStyles), Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("NM", "Arial", 9, default(Borland.Vcl.TFontStyles), Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("NS", "Arial", 8, default(Borland.Vcl.TFontStyles), Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("FL", "Courier New", 12, default(Borland.Vcl.TFontStyles), Borland.Vcl.TColor.clBlack, ""));
			FFontList.Add(new ReportCommonUnit.TFontItem("FM", "Courier New", 9, default(Borland.Vcl.TFontStyles), Borland.Vcl.TColor.clBlack, ""));
			ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().DoFontListInitiatedEvent(FFontList, GetType().Name, "InitDefaultFonts");
			FEmptyRowFont = "NM";
		}
		
		/// <summary>
		/// InitializeBeforePrint and FinalizationAfterPrint wrap the layout in InitReport; Header
		/// and Footer run once per page, Body once for the whole report.
		/// </summary>
		public virtual void InitializeBeforePrint()
		{
		}
		
		public virtual void Header(int aPage)
		{
		}
		
		public virtual void Body()
		{
		}
		
		public virtual void Footer(int aPage)
		{
		}
		
		public virtual void FinalizationAfterPrint()
		{
		}
		
		/// <summary>
		/// Returning Param unchanged makes GetNextParamPart drop the parameter from the output;
		/// subclasses return replacement text.
		/// </summary>
		public virtual string ParameterText(string Param)
		{
			return Param;
		}
		
		/// <summary>
		/// Width in whole millimetres between the margins less 3 mm; 200 mm paper with 25 and 15 mm
		/// margins gives 157.
		/// </summary>
		public virtual int GlueToRightMargin()
		{
			return (int)System.Math.Truncate(GetPaperSize(PaperSize, GetPageOrientation("", CurrentPage), ReportTypesUnit.TPageDim.pdWidth) - RightMargin("", CurrentPage) - LeftMargin("", CurrentPage) - 3.0);
		}
		
		/// <summary>
		/// Lays the report out once: creates a metafile canvas at report resolution for text
		/// measurement, runs InitializeBeforePrint, creates the first page with header and footer,
		/// and runs the body. The finally block runs FinalizationAfterPrint, frees canvas and
		/// metafile and sets FReportInitialized even when layout fails.
		/// </summary>
		public override string InitReport()
		{
			string Result = "";
			Borland.Vcl.TMetafile MF = null;
			Result = base.InitReport();
			if (!FReportInitialized)
			{
				MF = new Borland.Vcl.TMetafile();
				MF.Inch = (ushort)GetReportDpi();
				MF.MMWidth = (int)(long)System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdWidth] - 50);
				MF.MMHeight = (int)(long)System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdHeight] - 50);
				// Size in pixels is the stored millimetre value times dpi divided by 25.4.
				MF.SetSize((int)(long)System.Math.Round(MF.MMWidth * MF.Inch / 25.4), (int)(long)System.Math.Round(MF.MMHeight * MF.Inch / 25.4));
				FSplitCanvas = new Borland.Vcl.TMetafileCanvas(MF, System.IntPtr.Zero, "", "Report Engine", default);
				try
				{
					InitializeBeforePrint();
					AddPageToColl();
					RunBody();
				}
				finally
				{
					FinalizationAfterPrint();
					FSplitCanvas.Font.Name = "";
					object SplitCanvasObj = FSplitCanvas;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref SplitCanvasObj);
					FSplitCanvas = SplitCanvasObj as Borland.Vcl.TCanvas;
					object MetafileObj = MF;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref MetafileObj);
					MF = MetafileObj as Borland.Vcl.TMetafile;
					FReportInitialized = true;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Paints one stored page. With a watermark that needs content under it, or with a logo,
		/// frame, logo, rows and a blended watermark are composed on a page-sized bitmap and copied
		/// to Canvas; otherwise they go straight onto Canvas. All rows are then drawn once more
		/// with the last argument false.
		/// </summary>
		public override void RenderPage(string PageSequenceId,
		                                int PageIndex,
		                                Borland.Vcl.TCanvas Canvas,
		                                int ZoomState)
		{
			TRenderPageInfo L = default;
			int PageCount = 0;
			bool NeedsToCreateBitMap = false;
			int i = 0;
			Borland.Vcl.TBitmap B = default;
			Borland.Vcl.TCanvas BitMapCanvas = default;
			L.PageIndex = PageIndex;
			L.PageSequenceId = PageSequenceId;
			// PageConst, GetPageOrientation and PrintWatermark read CurrentPage, so it is set to
			// the page being painted.
			FCurrentPage = L.PageIndex;
			PageCount = GetPageCount(L.PageSequenceId);
			// PageIndex is one-based.
			L.P = FPageColl[L.PageIndex - 1] as TPage;
			if (FWatermark)
			{
				NeedsToCreateBitMap = HasObjectsUnderWatermark(ref L);
				if (NeedsToCreateBitMap || FLogo != null && FDesignedForLogo)
				{
					B = new Borland.Vcl.TBitmap();
					try
					{
						B.Width = MetricsToPixels(GetPaperSize(PaperSize, GetPageOrientation(L.PageSequenceId, L.PageIndex), ReportTypesUnit.TPageDim.pdWidth));
						B.Height = MetricsToPixels(GetPaperSize(PaperSize, GetPageOrientation(L.PageSequenceId, L.PageIndex), ReportTypesUnit.TPageDim.pdHeight));
						BitMapCanvas = B.Canvas;
						if (Frame != null)
						{
							DrawFrame(ref L, Frame, BitMapCanvas);
						}
						if (FLogo != null && FDesignedForLogo)
							FLogo.Draw(BitMapCanvas, GetLogoLeft(ref L), GetLogoTop(ref L), GetReportDpi());
						if (NeedsToCreateBitMap)
						{
							for (i = 0; i <= L.P.Header.Count - 1; i++)
							{
								(L.P.Header[i] as TRowObj).Draw(BitMapCanvas, (ushort)FCurrentPage, (ushort)PageCount, true);
							}
							for (i = 0; i <= L.P.Body.Count - 1; i++)
							{
								(L.P.Body[i] as TRowObj).Draw(BitMapCanvas, (ushort)FCurrentPage, (ushort)PageCount, true);
							}
							for (i = 0; i <= L.P.Footer.Count - 1; i++)
							{
								(L.P.Footer[i] as TRowObj).Draw(BitMapCanvas, (ushort)FCurrentPage, (ushort)PageCount, true);
							}
						}
						PrintWatermark(BitMapCanvas, true);
						// Copies the composed bitmap onto Canvas at the same position.
						Canvas.CopyRect(B.Canvas.ClipRect, BitMapCanvas, B.Canvas.ClipRect);
					}
					finally
					{
						B.Free();
					}
				}
				else
				{
					if (Frame != null)
					{
						DrawFrame(ref L, Frame, Canvas);
					}
					PrintWatermark(Canvas, false);
				}
			}
			else
			{
				if (Frame != null)
				{
					DrawFrame(ref L, Frame, Canvas);
				}
				if (FLogo != null && FDesignedForLogo)
					FLogo.Draw(Canvas, GetLogoLeft(ref L), GetLogoTop(ref L), GetReportDpi());
				for (i = 0; i <= L.P.Header.Count - 1; i++)
				{
					(L.P.Header[i] as TRowObj).Draw(Canvas, (ushort)FCurrentPage, (ushort)PageCount, true);
				}
				for (i = 0; i <= L.P.Body.Count - 1; i++)
				{
					(L.P.Body[i] as TRowObj).Draw(Canvas, (ushort)FCurrentPage, (ushort)PageCount, true);
				}
				for (i = 0; i <= L.P.Footer.Count - 1; i++)
				{
					(L.P.Footer[i] as TRowObj).Draw(Canvas, (ushort)FCurrentPage, (ushort)PageCount, true);
				}
			}
			for (i = 0; i <= L.P.Header.Count - 1; i++)
			{
				(L.P.Header[i] as TRowObj).Draw(Canvas, (ushort)FCurrentPage, (ushort)PageCount, false);
			}
			for (i = 0; i <= L.P.Body.Count - 1; i++)
			{
				(L.P.Body[i] as TRowObj).Draw(Canvas, (ushort)FCurrentPage, (ushort)PageCount, false);
			}
			for (i = 0; i <= L.P.Footer.Count - 1; i++)
			{
				(L.P.Footer[i] as TRowObj).Draw(Canvas, (ushort)FCurrentPage, (ushort)PageCount, false);
			}
		}
		
		/// <summary>
		/// Counts all pages; PageSequenceId plays no part.
		/// </summary>
		public override int GetPageCount(string PageSequenceId)
		{
			return FPageColl.Count;
		}
		
		public override ReportTypesUnit.TPaperSize GetPageSize(string PageSequenceId,
		                                                                int PageIndex)
		{
			return FPaperSize;
		}
		
		/// <summary>
		/// Page 0 is read as page 1; margins come back turned for landscape and without frame
		/// widths.
		/// </summary>
		public override ReportTypesUnit.TPageMarginsMM GetPageMargins(string PageSequenceId,
		                                                                       int PageIndex)
		{
			ReportTypesUnit.TPageMarginsMM Result = default;
			if (PageIndex == 0)
			{
				PageIndex = 1;
			}
			Result = FPageMarginsList.GetPageMargins(PageSequenceId, PageIndex);
			if (GetPageOrientation(PageSequenceId, PageIndex) == Borland.Vcl.TPrinterOrientation.poLandscape)
				Result = TurnMarginsToLandscape(Result);
			return Result;
		}
		
		public override Borland.Vcl.TPrinterOrientation GetPageOrientation(string PageSequenceId, int PageIndex)
		{
			Borland.Vcl.TPrinterOrientation Result = default;
			if (PageIndex == 0)
			{
				PageIndex = 1;
			}
			Result =
				FPageOrientationList.GetPageOrientation(PageSequenceId, PageIndex);
			return Result;
		}
		
		public override int GetPageNumber(string PageSequenceId, int PageIndex)
		{
			return PageIndex;
		}
		
		public object GetExportedCyveviaReport()
		{
			return this;
		}
		
		public override object GetAsObject()
		{
			return this;
		}
		[Browsable(false)]
		public Borland.Vcl.TCanvas SplitCanvas
		{
			get
			{
				return FSplitCanvas;
			}
		}
		[Browsable(false)]
		public int CurrentPage
		{
			get
			{
				return FCurrentPage;
			}
		}
		/// <summary>
		/// Setting Frame stores a copy through SetFrame.
		/// </summary>
		[Browsable(false)]
		public FenvoNix.TCyveviaReportFrame Frame
		{
			get
			{
				return FFrame;
			}
			
			set
			{
				SetFrame(value);
			}
		}
		[Browsable(false)]
		public ReportCommonUnit.TFontList FontList
		{
			get
			{
				return FFontList;
			}
		}
		[Browsable(false)]
		public bool DesignedForLogo
		{
			get
			{
				return FDesignedForLogo;
			}
			
			set
			{
				FDesignedForLogo = value;
			}
		}
		[Browsable(false)]
		public bool ZeroWhenNothing
		{
			get
			{
				return fZeroWhenNothing;
			}
			
			set
			{
				fZeroWhenNothing = value;
			}
		}
		[Browsable(false)]
		public bool UsePageNumberInBody
		{
			get
			{
				return FUsePageNumberInBody;
			}
			
			set
			{
				FUsePageNumberInBody = value;
			}
		}
		[Browsable(false)]
		public int AskUserWhetherToExportIfNumberOfPagesIsAtLeastThisNumberWhenExportExcelOLE
		{
			get
			{
				return FAskUserWhetherToExportIfNumberOfPagesIsAtLeastThisNumberWhenExportExcelOLE;
			}
			
			set
			{
				FAskUserWhetherToExportIfNumberOfPagesIsAtLeastThisNumberWhenExportExcelOLE = value;
			}
		}
		[Browsable(false)]
		public ReportTypesUnit.TPaperSize PaperSize
		{
			get
			{
				return FPaperSize;
			}
		}
		[Browsable(false)]
		public bool DontWarnEmptyExport
		{
			get
			{
				return FDontWarnEmptyExport;
			}
			
			set
			{
				FDontWarnEmptyExport = value;
			}
		}
		[Browsable(false)]
		public string EmptyRowFont
		{
			get
			{
				return FEmptyRowFont;
			}
			
			set
			{
				FEmptyRowFont = value;
			}
		}
		[Browsable(false)]
		public Borland.Vcl.TObjectList PageColl
		{
			get
			{
				return FPageColl;
			}
		}
		[Browsable(false)]
		public bool Watermark
		{
			get
			{
				return FWatermark;
			}
			
			set
			{
				FWatermark = value;
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TDrawGraph get_OnDrawGraph()
		{
			return FOnDrawGraph;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)] public void set_OnDrawGraph(TDrawGraph Value)
		{
			FOnDrawGraph = Value;
		}
		
		/// <summary>
		/// add stores value as the only handler, replacing any earlier one; remove takes value out
		/// of the stored delegate. Synchronized locks the instance.
		/// </summary>
		[Browsable(false)]
		public event TDrawGraph OnDrawGraph
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnDrawGraph(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnDrawGraph(this.get_OnDrawGraph()
				                     - value);
			}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public TGetGraph get_OnGetGraph()
		{
			return FOnGetGraph;
		}
		
		[MethodImpl(MethodImplOptions.Synchronized)] public void set_OnGetGraph(TGetGraph Value)
		{
			FOnGetGraph = Value;
		}
		
		[Browsable(false)]
		public event TGetGraph OnGetGraph
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnGetGraph(value);
			}
			
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.set_OnGetGraph(this.get_OnGetGraph()
				                    - value);
			}
		}
		/// <summary>
		/// The DefaultUser margin properties pass through to the page-1 margin entry.
		/// </summary>
		[Browsable(false)]
		[Extended]
		public double DefaultUserLeftMargin
		{
			[return: Extended]
			get
			{
				return GetDefaultUserLeftMargin();
			}
			
			[param: In]
			[param: Extended]
			set
			{
				SetDefaultUserLeftMargin(value);
			}
		}
		[Extended]
		[Browsable(false)]
		public double DefaultUserTopMargin
		{
			[return: Extended]
			get
			{
				return GetDefaultUserTopMargin();
			}
			
			[param: In]
			[param: Extended]
			set
			{
				SetDefaultUserTopMargin(value);
			}
		}
		[Browsable(false)]
		[Extended]
		public double DefaultUserRightMargin
		{
			[return: Extended]
			get
			{
				return GetDefaultUserRightMargin();
			}
			
			[param: In]
			[param: Extended]
			set
			{
				SetDefaultUserRightMargin(value);
			}
		}
		[Extended]
		[Browsable(false)]
		public double DefaultUserBottomMargin
		{
			[return: Extended]
			get
			{
				return GetDefaultUserBottomMargin();
			}
			
			[param: In]
			[param: Extended]
			set
			{
				SetDefaultUserBottomMargin(value);
			}
		}
		[Browsable(false)]
		public Borland.Vcl.TPrinterOrientation DefaultPageOrientation
		{
			get
			{
				return GetDefaultPageOrientation();
			}
			
			[param: In]
			set
			{
				SetDefaultPageOrientation(value);
			}
		}
		[Browsable(false)]
		public static bool ShowErrorMessages
		{
			get
			{
				return FShowErrorMessages;
			}
			
			set
			{
				FShowErrorMessages = value;
			}
		}
		/// <summary>
		/// Landscape swaps width and height before reading the size table, so a landscape width is
		/// the portrait height.
		/// </summary>
		[return: Extended]
		public static double GetPaperSize(ReportTypesUnit.TPaperSize PageSize,
		                                  Borland.Vcl.TPrinterOrientation PageOrientation,
		                                  ReportTypesUnit.TPageDim PageDim)
		{
			double Result = 0;
			if (PageOrientation == Borland.Vcl.TPrinterOrientation.poLandscape)
			{
				switch (PageDim)
				{
					case ReportTypesUnit.TPageDim.pdWidth:
						PageDim = ReportTypesUnit.TPageDim.pdHeight;
						break;
					case ReportTypesUnit.TPageDim.pdHeight:
						PageDim = ReportTypesUnit.TPageDim.pdWidth;
						break;
				}
			}
			Result =
				ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)PageSize, (byte)PageDim];
			return Result;
		}
		
		/// <summary>
		/// Returns the next piece of Params and removes it from Params. Text before the first % is
		/// returned as is, and %% gives a literal %. Otherwise the name, including its %, runs to
		/// the next space or the end and is replaced by ParameterText, or dropped when that returns
		/// it unchanged. Example: "Total: %Sum units" yields "Total: " plus the text for %Sum, then
		/// " units".
		/// </summary>
		private string GetNextParamPart(ref string Params)
		{
			string Result = "";
			int Pos = 0;
			string ParStr = "";
			string ParText = "";
			Result = "";
			// Pos returns a one-based index and 0 when not found, hence the -1 on each index.
			if (Borland.Delphi.Units.System.Pos("%", Params) != 0)
			{
				Result =
					Params.Substring(0, Borland.Delphi.Units.System.Pos("%"
					                                                 , Params) - 1);
				Params = Params.Remove(0, Result?.Length ?? 0);
				if ((Params?.Length ?? 0) > 1 && Params[0] == '%' && Params[1] == '%')
				{
					Result = Result + "%";
					Params = Params.Remove(0, 2);
				}
				else
				{
					Pos = (Params?.Length ?? 0) + 1;
					if (Borland.Delphi.Units.System.Pos(" ", Params) > 0)
						Pos = Borland.Delphi.Units.System.Pos(" ", Params);if (Borland.Delphi.Units.System.Pos("#", Params) > 0
					    && Borland.Delphi.Units.System.Pos("#", Params) < Pos)
					{
						// A # before the next space ends the name and is removed, so text can
						// follow directly: "%Sum#kg" gives name "%Sum" and leaves "kg".
						Pos = Borland.Delphi.Units.System.Pos("#", Params);
						Params = Params.Remove(Pos - 1, 1);
					}
					ParStr = Params.Substring(0, Pos - 1);
					Params = Params.Remove(0, Pos - 1);
					ParText = ParameterText(ParStr);
					if (System.String.Compare(ParText, ParStr) != 0)
						Result = Result + ParText;
				}
			}
			else
			{
				Result = Params;
				Params = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Last row of the body, footer or header of the current page; other letters throw, and
		/// callers add a row first when the list is empty.
		/// </summary>
		private TRowObj GetRow(char C)
		{
			TRowObj Result = default;
			switch (C)
			{
				case 'B':
					Result = GetCurrPage().Body[GetCurrPage().Body.Count - 1]
					         as TRowObj;
					break;
				case 'F':
					Result = GetCurrPage().Footer[GetCurrPage().Footer.Count - 1]
					         as TRowObj;
					break;
				default:
					if (C == 'H')
					{
						Result =
							GetCurrPage().Header[GetCurrPage().Header.Count - 1] as
							TRowObj;
					}
					else
					{
						throw new System.Exception("Unknown row object");
					}
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Rows of Page for the page part now being built.
		/// </summary>
		private Borland.Vcl.TObjectList GetRowColl(TPage Page)
		{
			Borland.Vcl.TObjectList Result = default;
			switch (GetPagePart())
			{
				case ReportTypesUnit.TPagePart.ppHeader:
					Result = Page.Header;
					break;
				case ReportTypesUnit.TPagePart.ppBody:
					Result = Page.Body;
					break;
				case ReportTypesUnit.TPagePart.ppFooter:
					Result = Page.Footer;
					break;
				default:
					throw new System.Exception("Unknown page part");
			}
			return Result;
		}
		
		/// <summary>
		/// Watermark start point and angle: X at 20 mm in portrait or 50 mm in landscape, Y at half
		/// the page height, angle the diagonal's slope in degrees minus 10. Example: a
		/// height-to-width ratio of 1.5 gives arctan 56.3, rounded to 56, so 46 degrees.
		/// </summary>
		private void GetAnglePos(out int X, out int Y, out int Angle)
		{
			if (GetPageOrientation("", CurrentPage) == Borland.Vcl.TPrinterOrientation.poPortrait)
			{
				X = MetricsToPixels(20);
				Y = MetricsToPixels((int)(long)System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdHeight] / 2.0));
				Angle = (int)(long)System.Math.Round(Borland.Vcl.Units.Math.RadToDeg(Borland.Delphi.Units.System.ArcTan(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdHeight] / ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdWidth]))) - 10;
			}
			else
			{
				X = MetricsToPixels(50);
				Y = MetricsToPixels((int)(long)System.Math.Round(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdWidth] / 2.0));
				Angle = (int)(long)System.Math.Round(Borland.Vcl.Units.Math.RadToDeg(Borland.Delphi.Units.System.ArcTan(ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdWidth] / ReportTypesUnit.Units.ReportTypesUnit.cPageSizeMetricsArray[(byte)ReportTypesUnit.TPaperSize.psA4, (byte)ReportTypesUnit.TPageDim.pdHeight]))) - 10;
			}
		}
		
		/// <summary>
		/// Sets the frame's resolution to the report dpi, then draws it with the page's header and
		/// footer lengths.
		/// </summary>
		private void DrawFrame(ref TRenderPageInfo L, FenvoNix.TCyveviaReportFrame Frame, Borland.Vcl.TCanvas aCanvas)
		{
			Frame.Res = GetReportDpi();
			Frame.DrawOnCanvas(aCanvas, GetFrameRect(), L.P.HeaderLen, L.P.FooterLen);
		}
		
		/// <summary>
		/// Logo x in pixels: 0 for left, half of body width plus frame left width minus logo width
		/// for centre, the full difference for right. Example: body 2200 px, frame 10, logo 600
		/// give 805 and 1610.
		/// </summary>
		private int GetLogoLeft(ref TRenderPageInfo L)
		{
			int Result = 0;
			switch (ReportLogoUnit.TReportLogo.Alignment)
			{
				case ReportTypesUnit.TTabAlignment.tabLeft:
					Result = 0;
					break;
				case ReportTypesUnit.TTabAlignment.tabCenter:
					Result = (MetricsToPixels(GetPaperSize(PaperSize, GetPageOrientation(L.PageSequenceId, L.PageIndex), ReportTypesUnit.TPageDim.pdWidth) - LeftMargin(L.PageSequenceId, L.PageIndex) - RightMargin(L.PageSequenceId, L.PageIndex)) + AddToLeftMargin() - FLogo.Width300Dpi) / 2;
					break;
				case ReportTypesUnit.TTabAlignment.tabRight:
					Result = MetricsToPixels(GetPaperSize(PaperSize, GetPageOrientation(L.PageSequenceId, L.PageIndex), ReportTypesUnit.TPageDim.pdWidth) - LeftMargin(L.PageSequenceId, L.PageIndex) - RightMargin(L.PageSequenceId, L.PageIndex)) + AddToLeftMargin() - FLogo.Width300Dpi;
					break;
				default:
					throw new System.Exception("No valid logo tabulation.");
			}
			return Result;
		}
		
		/// <summary>
		/// A footer logo is placed so its bottom meets the end of the usable page height below the
		/// frame's top band; other logos start at 0.
		/// </summary>
		private int GetLogoTop(ref TRenderPageInfo L)
		{
			int Result = 0;
			if (ReportLogoUnit.TReportLogo.PagePart == ReportTypesUnit.TPagePart.ppFooter)
				Result = AddToTopMargin() + PageConst(L.PageSequenceId, L.PageIndex) - FLogo.Height300Dpi;else
				Result = 0;return Result;
		}
		
		/// <summary>
		/// Stops at the first row in header, body or footer that reports objects under the
		/// watermark.
		/// </summary>
		private bool HasObjectsUnderWatermark(ref TRenderPageInfo L)
		{
			int i = 0;
			bool Result = false;
			for (i = 0; i <= L.P.Header.Count - 1 && !Result; i++)
			{
				Result = (L.P.Header[i] as TRowObj).IsThereObjectsUnderWatermark();
			}
			for (i = 0; i <= L.P.Body.Count - 1 && !Result; i++)
			{
				Result = (L.P.Body[i] as TRowObj).IsThereObjectsUnderWatermark();
			}
			for (i = 0; i <= L.P.Footer.Count - 1 && !Result; i++)
			{
				Result = (L.P.Footer[i] as TRowObj).IsThereObjectsUnderWatermark();
			}
			return Result;
		}
		
		internal partial class TPageOrientationList : Borland.Vcl.TObjectList
		{
			
			/// <summary>
			/// The list owns its entries and starts with one entry for page 1.
			/// </summary>
			public TPageOrientationList(Borland.Vcl.TPrinterOrientation defaultPageOrientation)
			{
				this.OwnsObjects = true;
				this.Add(new TPageOrientationObj("", 1, defaultPageOrientation));
			}
			
			/// <summary>
			/// Keeps entries sorted by PageNo: an entry with the same PageNo is replaced, otherwise
			/// the new one goes before the first larger PageNo or at the end. PageSequenceId is
			/// stored but not compared. Setting i to Count ends the loop.
			/// </summary>
			public void SetPageOrientation(string PageSequenceId,
			                               int PageNo,
			                               Borland.Vcl.TPrinterOrientation PageOrientation)
			{
				int i = 0;
				bool Finished = false;
				for (i = 0; i <= this.Count - 1; i++)
				{
					if (((TPageOrientationObj)this[i]).PageNo == PageNo)
					{
						this.Delete(i);
						this.Insert(i, new TPageOrientationObj(PageSequenceId, PageNo, PageOrientation));
						i = this.Count;
						Finished = true;
					}
					else if (((TPageOrientationObj)this[i]).PageNo > PageNo)
					{
						this.Insert(i, new TPageOrientationObj(PageSequenceId, PageNo, PageOrientation));
						i = this.Count;
						Finished = true;
					}
				}
				if (!Finished)
					this.Add(new TPageOrientationObj(PageSequenceId, PageNo, PageOrientation));
			}
			
			/// <summary>
			/// Returns the entry with the largest PageNo not above the request: the predecessor of
			/// the first larger entry, or the last entry when none is larger. Example: entries for
			/// pages 1 and 3; page 2 gives page 1's value, page 5 gives page 3's. Page 0 returns
			/// the first entry.
			/// </summary>
			public Borland.Vcl.TPrinterOrientation GetPageOrientation(string PageSequenceId, int PageNo)
			{
				int i = 0;
				Borland.Vcl.TPrinterOrientation Result = default;
				if (PageNo == 0)
					Result = ((TPageOrientationObj)this[0]).PageOrientation;
				else
				{
					i = 0;
					Result =
						((TPageOrientationObj)this[this.Count - 1]).PageOrientation;
					for (i = 0; i <= this.Count - 1; i++)
					{
						if (((TPageOrientationObj)this[i]).PageNo > PageNo)
						{
							Result =
								((TPageOrientationObj)this[i - 1]).PageOrientation;
							i = this.Count;
						}
					}
				}
				return Result;
			}
			
			internal partial class TPageOrientationObj
			{
				
				public int PageNo;
				public Borland.Vcl.TPrinterOrientation PageOrientation;
				public string PageSequenceId;
				public TPageOrientationObj(string aPageSequenceId,
				                           int aPageNo,
				                           Borland.Vcl.TPrinterOrientation aPageOrientation)
				{
					PageNo = aPageNo;
					PageOrientation = aPageOrientation;
					PageSequenceId = aPageSequenceId;
				}
			}
		}
		
		internal partial class TPageMarginsList : Borland.Vcl.TObjectList
		{
			
			/// <summary>
			/// Same scheme as TPageOrientationList, holding margins: one page-1 entry at start,
			/// sorted insert or replace by PageNo, lookup of the last entry not above the requested
			/// page.
			/// </summary>
			public TPageMarginsList(ReportTypesUnit.TPageMarginsMM defaultMargins)
			{
				this.OwnsObjects = true;
				this.Add(new TPageMarginsMMObj("", 1, defaultMargins));
			}
			
			public void SetPageMargins(string PageSequenceId,
			                           int PageNo,
			                           ReportTypesUnit.TPageMarginsMM PageMargins)
			{
				int i = 0;
				bool Finished = false;
				for (i = 0; i <= this.Count - 1; i++)
				{
					if (((TPageMarginsMMObj)this[i]).PageNo == PageNo)
					{
						this.Delete(i);
						this.Insert(i, new TPageMarginsMMObj(PageSequenceId, PageNo, PageMargins));
						i = this.Count;
						Finished = true;
					}
					else if (((TPageMarginsMMObj)this[i]).PageNo > PageNo)
					{
						this.Insert(i, new TPageMarginsMMObj(PageSequenceId, PageNo, PageMargins));
						i = this.Count;
						Finished = true;
					}
				}
				if (!Finished)
					this.Add(new TPageMarginsMMObj(PageSequenceId, PageNo, PageMargins));
			}
			
			public ReportTypesUnit.TPageMarginsMM GetPageMargins(string PageSequenceId, int PageNo)
			{
				int i = 0;
				ReportTypesUnit.TPageMarginsMM Result = default;
				if (PageNo == 0)
					Result = ((TPageMarginsMMObj)this[0]).PageMargins;
				else
				{
					i = 0;
					Result =
						((TPageMarginsMMObj)this[this.Count - 1]).PageMargins;
					for (i = 0; i <= this.Count - 1; i++)
					{
						if (((TPageMarginsMMObj)this[i]).PageNo > PageNo)
						{
							Result =
								((TPageMarginsMMObj)this[i - 1]).PageMargins;
							i = this.Count;
						}
					}
				}
				return Result;
			}
			
			internal partial class TPageMarginsMMObj
			{
				
				public int PageNo;
				public ReportTypesUnit.TPageMarginsMM PageMargins;
				public string PageSequenceId;
				public TPageMarginsMMObj(string aPageSequenceId,
				                         int aPageNo,
				                         ReportTypesUnit.TPageMarginsMM aPageMargins)
				{
					PageNo = aPageNo;
					PageMargins = aPageMargins;
					PageSequenceId = aPageSequenceId;
				}
			}
		}
	}
}
