/*
 * Holds a paragraph as a list of lines, with text runs, tabs, bookmarks, images and page-number
 * fields appended to the last line, and formatting kept in a paragraph template. getHeightDpi
 * measures every line within the indented widths and stores the total, including spacing and
 * border lines. printToReport draws the lines and returns that stored height, so measuring must
 * come first. canSplitVert and splitVert let a layout area break the paragraph when it does not
 * fit, moving the rest into a new paragraph. Tab stops are resolved from the template's tab list,
 * a list-item indent or the report's default spacing.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;

//Class AjParagraph

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
	
	public partial class AjParagraph:AjPrintObjectInterface
	{
		public virtual AjParagraphTemplate FontTemplate
		{
			get
			{
				return pt;
			}
			
		}
		public virtual int Justify
		{
			get
			{
				return pt.Justify;
			}
			
			set
			{
				pt.Justify = value;
			}
			
		}
		public virtual System.String GenericFontFamily
		{
			get
			{
				return pt.GenericFontFamily;
			}
			
		}
		public virtual System.String FontName
		{
			get
			{
				return pt.FontName;
			}
			
		}
		public virtual int FontSize
		{
			get
			{
				return pt.FontSize;
			}
			
		}
		public virtual AjFontTemplate.FontState Italic
		{
			get
			{
				return pt.Italic;
			}
			
		}
		public virtual AjFontTemplate.FontState Bold
		{
			get
			{
				return pt.Bold;
			}
			
		}
		public virtual AjFontTemplate.FontState Underlined
		{
			get
			{
				return pt.Underlined;
			}
			
		}
		public virtual AjFontTemplate.FontState Strikethrough
		{
			get
			{
				return pt.Strikethrough;
			}
			
		}
		public virtual AjFontTemplate.FontState SubScript
		{
			get
			{
				return pt.SubScript;
			}
			
		}
		public virtual AjFontTemplate.FontState SuperScript
		{
			get
			{
				return pt.SuperScript;
			}
			
		}
		public virtual System.Drawing.Color FontColor
		{
			get
			{
				return pt.FontColor;
			}
			
		}
		public virtual bool UseBgColor
		{
			get
			{
				return pt.UseBgColor;
			}
			
		}
		public virtual System.Drawing.Color BgColor
		{
			get
			{
				return pt.BgColor;
			}
			
		}
		public virtual bool ControlOfSingleLines
		{
			get
			{
				return pt.ControlOfSingleLines == 1;
			}
			
			set
			{
				pt.ControlOfSingleLines = value?1:0;
			}
			
		}
		public virtual bool KeepTogether
		{
			get
			{
				return pt.KeepTogether == 1;
			}
			
			set
			{
				pt.KeepTogether = value?1:0;
			}
			
		}
		public virtual double IndentLeftCm
		{
			get
			{
				return pt.IndentLeftCm;
			}
			
			set
			{
				pt.IndentLeftCm = value;
			}
			
		}
		public virtual double IndentRightCm
		{
			get
			{
				return pt.IndentRightCm;
			}
			
			set
			{
				pt.IndentRightCm = value;
			}
			
		}
		public virtual double IndentSpecialCm
		{
			get
			{
				return pt.IndentSpecialCm;
			}
			
			set
			{
				pt.IndentSpecialCm = value;
			}
			
		}
		public virtual int SpaceAbovePt
		{
			get
			{
				return pt.SpaceAbovePt;
			}
			
			set
			{
				pt.SpaceAbovePt = value;
			}
			
		}
		public virtual int SpaceUnderPt
		{
			get
			{
				return pt.SpaceUnderPt;
			}
			
			set
			{
				pt.SpaceUnderPt = value;
			}
			
		}
		public virtual bool UseExactRowSpace
		{
			get
			{
				return pt.UseExactRowSpace;
			}
			
			set
			{
				pt.UseExactRowSpace = value;
			}
			
		}
		public virtual double RowSpace
		{
			get
			{
				return pt.RowSpace;
			}
			
			set
			{
				pt.RowSpace = value;
			}
			
		}
		public virtual bool HardPageBreakBeforeObject
		{
			get
			{
				return pt.HardPageBreakBeforeObject == 1;
			}
			
			set
			{
				pt.HardPageBreakBeforeObject = value?1:0;
			}
			
		}
		public virtual System.Collections.IEnumerator TabIterator
		{
			get
			{
				return pt.TabList.GetEnumerator();
			}
			
		}
		public virtual System.Collections.IEnumerator RowIterator
		{
			get
			{
				return rowList.GetEnumerator();
			}
			
		}
		/// <summary>
		/// Set by setListItemText; it makes getNextTabOffsetInCm treat the left indent as a tab
		/// stop for hanging-indent list items.
		/// </summary>
		private bool inListItem = false;
		
		/// <summary>
		/// Total height stored by getHeightDpi and returned by printToReport; splitVert compares it
		/// with the space available.
		/// </summary>
		internal double heightDpi = 0;
		
		private AjReport parentReport;
		public System.Collections.ArrayList rowList;
		internal AjParagraphTemplate pt;


		
		public AjParagraph(AjReport parentReport):this(parentReport, null)
		{
		}
		/// <summary>
		/// Starts with one empty line so the add methods always have a current line to append to.
		/// </summary>
		public AjParagraph(AjReport parentReport, AjParagraphTemplate parentParagraphTemplate)
		{
			this.parentReport = parentReport;
			rowList = new System.Collections.ArrayList();
			addNewLine();
			
			// The one-argument constructor passes a null template, and then no name is taken
			// from it.
			pt = new AjParagraphTemplate(parentParagraphTemplate, parentParagraphTemplate != null ? parentParagraphTemplate.Name : null);
		}

		//============== AjParagraph =======================================
		// General
		public virtual void setKeepWithNext(bool keepWithNext)
		{
			pt.KeepWithNext = (keepWithNext)?1:0;
		}
		
		public virtual bool getKeepWithNext()
		{
			return pt.KeepWithNext == 1;
		}
		//----------------
		//Insert
		
		private void  addToCurrentLine(System.Object o)
		{
			((AjLine) rowList[rowList.Count - 1]).Add(o);
		}
		
		public virtual void addNewLine()
		{
			rowList.Add(new AjLine(this));
		}
		
		public virtual void addBookmark(AjBookmark bookmark)
		{
			addToCurrentLine(bookmark);
		}
		
		/// <summary>
		/// Tabs are only added to left-justified paragraphs; otherwise the call does nothing.
		/// </summary>
		public virtual void addTab()
		{
			if(pt.Justify==AjEnums.AlignLeft)
				addToCurrentLine(new AjTab());
		}

		public virtual void addTabPosition(int tabJustify, double positionCm)
		{
			pt.setTabDefinition(tabJustify, positionCm);
		}

		public virtual void addText(System.String s)
		{
			addToCurrentLine(new AjText(this, s));
		}
		
		public virtual void addText(System.String s, AjFontTemplate parentFontTemplate)
		{
			addToCurrentLine(new AjText(this, s, parentFontTemplate));
		}
		
		public virtual void addText(System.String s, AjFontTemplate parentFontTemplate, AjFontTemplate linkedFontTemplate)
		{
			addToCurrentLine(new AjText(this, s, parentFontTemplate, linkedFontTemplate));
		}

		public virtual void addImageChar(AjImageChar ic)
		{
			addToCurrentLine(ic);
		}

		/// <summary>
		/// Font and background colours are applied only when their flags are set; the on bits are
		/// applied first, then the off bits.
		/// </summary>
		public virtual void addText(System.String s, System.String genericFontFamily, System.String fontName, int fontSize, int attributesOn, int attributesOff, int fontUnderlined, bool useFontColor, ref System.Drawing.Color fontColor, bool useBgColor, ref System.Drawing.Color bgColor)
		{
			AjText at = new AjText(this, s);
			at.GenericFontFamily = genericFontFamily;
			at.FontName = fontName;
			at.FontSize = fontSize;
			if (useFontColor)
				at.FontColor = fontColor;
			if (useBgColor)
				at.BgColor = bgColor;
			at.setAttributes(true, attributesOn);
			at.setAttributes(false, attributesOff);
			at.FontUnderlined = fontUnderlined;
			addToCurrentLine(at);
		}

		public virtual void  addPageNo(System.String format)
		{
			addToCurrentLine(new AjPageNo(this, format));
		}

		public virtual void  addPageNo(System.String format, AjFontTemplate parentFontTemplate)
		{
			addToCurrentLine(new AjPageNo(this, format, parentFontTemplate));
		}

		public void addTOCIndexField(string textEntry, int level)
		{
			addToCurrentLine(new AjTOCIndexField(this, textEntry, level));
		}
		
		// Calculates the height of a paragraph
		public virtual double getHeightDpi(Graphics g, double leftCm, double widthCm, int page, int noOfPages)
		{
			double height = 0;

			// The first line is also shifted by the special indent. Width 16, left 1, special -0.5
			// and right 1 cm give 14.5 cm for the first line and 14 cm for the rest. The first
			// line starts at 0.5 cm and later lines start at 1 cm.
			double firstWidthCm = widthCm - pt.IndentLeftCm - pt.IndentSpecialCm - pt.IndentRightCm;
			double restWidthCm = widthCm - pt.IndentLeftCm - pt.IndentRightCm;
			for (int i = 0; i < rowList.Count; i++)
			{
				if (i == 0)
					height += ((AjLine) rowList[i]).getHeightExtDpi(g, leftCm + pt.IndentLeftCm + pt.IndentSpecialCm, (leftCm + pt.IndentLeftCm), firstWidthCm, restWidthCm, pt.RowSpace, page, noOfPages);
				else
					height += ((AjLine) rowList[i]).getHeightExtDpi(g, leftCm + pt.IndentLeftCm, (leftCm + pt.IndentLeftCm), restWidthCm, restWidthCm, pt.RowSpace, page, noOfPages);
			}

			// Space above and below, plus the width and gap of any border line above or under, are
			// in points and added as 1/72-inch units; 6 pt above and 6 pt under with no lines add
			// 12.
			heightDpi = height + AjPaperSize.getDpiFromPt(pt.SpaceAbovePt + pt.SpaceUnderPt +
				((pt.getLines(AjEnums.LineAbove) == 1)?pt.getLineWidthPt(AjEnums.LineAbove) + (pt.getSpaceFromTextPt(AjEnums.LineAbove)):0) +
				((pt.getLines(AjEnums.LineUnder) == 1)?pt.getLineWidthPt(AjEnums.LineUnder) + (pt.getSpaceFromTextPt(AjEnums.LineUnder)):0));

			return heightDpi;
		}

		/// <summary>Checks if there is only one single line in the paragraph given the height available
		/// for it on the current area. </summary>
		private bool isSingleLine(double heightDpi)
		{
			// Counts the printed lines whose bottom stays strictly above the limit. Three lines of
			// 14 with a limit of 30 fit two (ending at 14 and 28) of three, so the method reports
			// true. It reports true when fewer than two lines would stay, or when two of three
			// stay and one would be left alone.
			double accHeightDpi = 0;
			int noOfSingleLines = 0;
			int noOfLinesPara = 0;
			AjPrnLine line;
			// find row where we have to split
			for (int i = 0; i < rowList.Count; i++)
			{
				AjLine realLine = (AjLine)rowList[i];
				for (int j = 0; j<realLine.printSplitLines.Count;j++) 
				{
					line = (AjPrnLine) realLine.printSplitLines[j];
					if ((double)accHeightDpi + line.getHeightDpi(pt.RowSpace) < (double)heightDpi)
						noOfSingleLines++;
					accHeightDpi += line.getHeightDpi(pt.RowSpace);
					noOfLinesPara++;
				}
			}
			return ((noOfSingleLines < 2) || ((noOfSingleLines == 2) && (noOfLinesPara == 3)));
		}

		// Checks, whether the paragraph may be divided between the areas
		public virtual bool canSplitVert(double heightDpi)
		{
			// A paragraph marked keep-together never splits; with single-line control on, it also
			// refuses when isSingleLine reports too few lines before the break.
			return ((pt.KeepTogether == 0) && 
				((pt.ControlOfSingleLines == 0) || (!isSingleLine(heightDpi))));
		}
	
		// Print the whole paragraph, lines with columns
		public virtual double printToReport(Graphics g, double leftCm, double topDpi, double widthCm, int page, int noOfPages)
		{
			// Starts at the space above, in points used directly as 1/72-inch units; the value
			// returned is the stored heightDpi, not this running total.
			double addvert = pt.SpaceAbovePt;
			double firstWidthCm = widthCm - pt.IndentLeftCm - pt.IndentSpecialCm - pt.IndentRightCm;
			double restWidthCm = widthCm - pt.IndentLeftCm - pt.IndentRightCm;

			double firstIndentLeftCm = leftCm + pt.IndentLeftCm + pt.IndentSpecialCm;
			double restIndentLeftCm = leftCm + pt.IndentLeftCm;
			bool first = true;
			int index = 0;

			System.Collections.IEnumerator it = rowList.GetEnumerator();
			while (it.MoveNext())
			{
				AjLine tl = (AjLine) it.Current;
				// Only the first line gets the special indent and the first-line width; later
				// lines use the plain left indent.
				if (first)
				{
					// The last argument tells the line whether another line follows.
					addvert += tl.printToReport(g, firstIndentLeftCm, restIndentLeftCm, firstWidthCm, restWidthCm, topDpi + addvert, pt.RowSpace, pt.Justify, page, noOfPages, ++index < rowList.Count);
				}
				else
				{
					addvert += tl.printToReport(g, restIndentLeftCm, restIndentLeftCm, restWidthCm, restWidthCm, topDpi + addvert, pt.RowSpace, pt.Justify, page, noOfPages, ++index < rowList.Count);
				}
				first = false;
			}
			return heightDpi;
		}

		// returns the next tab stop to the right of the given position
		protected internal virtual AjTabDefinition getNextTabOffsetInCm(double fromLeftMarginCm)
		{
			// For list items with a hanging indent (positive left, negative special), a position
			// left of the left indent tabs to the left indent, unless a defined tab stop lies
			// before it.
			if(inListItem)
			{
				bool indentLeftIsNearest = pt.TabList.Count == 0;
				double tab1 = indentLeftIsNearest? 0.0:((AjTabDefinition)pt.TabList[0]).PositionCm;
				if(indentLeftIsNearest || tab1 > fromLeftMarginCm)
				{
					if(pt.IndentLeftCm > 0 && pt.indentSpecialCm<0)
					{
						if(fromLeftMarginCm < pt.IndentLeftCm)
						{
							if(indentLeftIsNearest || pt.IndentLeftCm < tab1)
								return new AjTabDefinition(AjTabDefinition.LEFT_TAB_STOP, pt.IndentLeftCm);
						}
					}
				}
			}
			if (pt.TabList.Count != 0)
			{
				// Returns a copy of the first defined stop strictly right of the position; a
				// position at or beyond the last stop falls through to the default grid.
				if (((AjTabDefinition)pt.TabList[pt.TabList.Count-1]).PositionCm >= fromLeftMarginCm)
				{
					for (int i = 0; i<pt.TabList.Count; i++)
						if (((AjTabDefinition)pt.TabList[i]).PositionCm > fromLeftMarginCm)
							return (AjTabDefinition)((AjTabDefinition)pt.TabList[i]).Clone();
				}
			}

			// Default stops are multiples of the report's tab spacing strictly to the right: with
			// 1.25 cm, positions 2.5 and 2.6 both go to 3.75.
			return new AjTabDefinition(AjTabDefinition.LEFT_TAB_STOP, (Math.Floor(fromLeftMarginCm / parentReport.DefaultTabSpaceCm) + 1) * parentReport.DefaultTabSpaceCm);
		}

		// set into first element of first line
		internal virtual void setListItemText(int listSequence, System.String s, AjFontTemplate fontTemplate)
		{
			// The first line then begins with the bullet or number followed by a tab; other
			// sequence values insert only the tab.
			inListItem = true;
			((AjLine) rowList[0]).Insert(0, new AjTab());
			if(listSequence == AjEnums.NUM_BULLET_LIST)
			{
				AjText at = new AjText(this, s, fontTemplate);
				((AjLine) rowList[0]).Insert(0, at);
			}
			else if(listSequence == AjEnums.DASH_BULLET_LIST)
				((AjLine) rowList[0]).Insert(0, new AjImageChar(0, fontTemplate.FontSize ));
			else if(listSequence == AjEnums.DOT_BULLET_LIST)
			{
				((AjLine) rowList[0]).Insert(0, new AjImageChar(1, fontTemplate.FontSize));
			}
		}

		/// <summary>Vertical split if heightDpi &lt; we must split vertical to give the rest to the area. It is not
		/// possible that heightDpi &lt; realHeight because the run time processor checks it. </summary>
		public virtual AjPrintObjectInterface splitVert(int heightDpi)
		{
			// This paragraph keeps the lines that fit and returns a new paragraph with the rest.
			// It reads the stored heightDpi and each line's heightDpi and printSplitLines, so it
			// relies on values stored when measuring.
			if (this.heightDpi > heightDpi)
			{
				AjParagraph para = new AjParagraph(parentReport);
				para.pt = new AjParagraphTemplate(this.pt);
				// First indent must be 0.0, because it was printed in the first area
				para.IndentSpecialCm = 0.0;
				// Space between paragraphs must not be added on the new area;
				para.SpaceAbovePt = 0;
				// Line and space for paragraphs between lines is printed at the end of the line, so it
				// is the next area's problem to print it again
				para.SpaceUnderPt = 0;

				// Walks whole rows while they end strictly above the limit: rows of 20, 20 and 20
				// with 50 available stop at the third row with 40 used.
				int indexRow = 0;
				double accHeightDpi = 0;
				// find row where we have to split
				while ((double)accHeightDpi
					+ ((AjLine)rowList[indexRow]).heightDpi
					< heightDpi)
				{
					accHeightDpi += ((AjLine)rowList[indexRow]).heightDpi;
					indexRow++;
				}
				// find position in row 
				int indexCol = 0;
				AjPrnLine col;
				// Then walks that row's printed lines until one would reach the limit; indexCol
				// ends as the number of them that stay.
				while (true)
				{
					col = (AjPrnLine) ((AjLine)rowList[indexRow]).printSplitLines[indexCol];
					if ((double) accHeightDpi + col.getHeightDpi(pt.RowSpace)
						>= heightDpi) 
					{
						break;
					}
					// this column fits
					accHeightDpi += col.getHeightDpi(pt.RowSpace);
					indexCol++;
				}
				// Examine exactly next area where row would end if this paragraph would continue 
				// on this area, and check number of remaining rows paragraph would only have one row on other area
				if (pt.ControlOfSingleLines == 1)
				{
					// Counts the printed lines that would move, stopping at two. If only one would
					// move, the break steps back one printed line, into the previous row when it
					// is at a row start. With the rows above each holding a single printed line,
					// indexCol 0 steps back to the first row, so two rows move instead of one.
					int singleLines = ((AjLine)rowList[indexRow]).printSplitLines.Count - indexCol;
					for (int i = indexRow+1; (i<rowList.Count) && (singleLines<2); i++) 
					{
						singleLines += ((AjLine)rowList[i]).printSplitLines.Count;
					}
					if (singleLines == 1) 
					{
						// we must decrease something...
						if (indexCol == 0)
						{
							indexRow--;
							if (((AjLine)rowList[indexRow]).printSplitLines.Count > 1)
								indexCol = ((AjLine)rowList[indexRow]).printSplitLines.Count - 1;
							else 
							{
								indexRow--;
								indexCol = ((AjLine)rowList[indexRow]).printSplitLines.Count;
							}
						}
						else
							indexCol--;
					}
				}

				// A break inside a row splits it, and the tail goes first into the new paragraph;
				// a break at a row start moves the whole row.
				if (indexCol > 0)
				{
					// only if we need to split the current line
					if (indexCol < ((AjLine) rowList[indexRow]).printSplitLines.Count)
						para.rowList.Add(((AjLine) rowList[indexRow]).splitInPrnLine(indexCol, para));
				}
				else
				{
					indexRow--;
				}

				// Every row after the break is moved, in order, from this paragraph to the new
				// one.
				while (indexRow + 1 < rowList.Count)
				{
					AjLine t = (AjLine) rowList[indexRow + 1];
					rowList.RemoveAt(indexRow + 1);
					para.rowList.Add(t);
				}
				return para;
			}
			else
			{
				// Space between paragraphs was to much calculated, should not be a problem, but should be corrected, 
				// not implemented, because not yet necessary
				return null;
			}
		}
	}
}
