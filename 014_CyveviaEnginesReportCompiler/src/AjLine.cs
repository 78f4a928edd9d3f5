/*
 * Holds one logical line of a paragraph as a list of text, page-number, tab and image-character
 * elements, plus the printer lines (AjPrnLine) it was wrapped into. printToReport walks
 * printSplitLines in order, places each element according to the justify mode, and moves the
 * vertical cursor down by each printer line's height. The width helpers measure runs of text up to
 * the next non-text element. splitInPrnLine moves everything from a given printer line onward into
 * a new AjLine, so the remainder can be printed elsewhere.
 */
using System;

namespace Cyvevia.Engines.ReportCompiler {
 namespace AjReport { 
  using System.Drawing;
  using System.Collections;

  [Serializable()]
  public partial class AjLine : System.Collections.ArrayList {

	  public AjLine(AjParagraph p):base() {
		  this.parent = p;
		  this.printSplitLines = new ArrayList();
	  }
	  
	  /// <summary>
	  /// Needs at least one printer line; on an empty list the index -1 throws.
	  /// </summary>
	  private AjPrnLine CurrPrnLine {
		  get {
			  return (AjPrnLine)printSplitLines[printSplitLines.Count - 1];
		  }
		  
	  }
	
      internal AjParagraph parent;
      internal double heightDpi = 0;
	  internal System.Collections.ArrayList printSplitLines;

      private bool firstPrinterLine() {
		  return printSplitLines.Count == 1;
	  }
	  
      private void addPrinterLine() {
		  printSplitLines.Add(new AjPrnLine());
	  }
	  
      private bool anythingPrintedInLine() {
		  // The count check comes first, so an empty printSplitLines returns false instead of
		  // indexing at -1.
		  return printSplitLines.Count != 0 && ((AjPrnLine) printSplitLines[printSplitLines.Count - 1]).size() > 0;
	  }
	  
	  /// <summary>
	  /// Page numbers, text and image characters are counted; any other element in the printer line fails the
	  /// cast to AjText.
	  /// </summary>
	  public virtual double getLineTotalWidthDpi(Graphics g, AjPrnLine pl) {
		  double width = 0;
		  for (int i = 0; i < pl.size(); i++)
			  if (pl.get_Renamed(i) is AjPageNo)
				  width += ((AjPageNo) pl.get_Renamed(i)).getWidthDpi(g);
			  else if (pl.get_Renamed(i) is AjImageChar)
				  width += ((AjImageChar) pl.get_Renamed(i)).WidthDpi;
			  else
				  width += ((AjText) pl.get_Renamed(i)).getWidthDpi();
		  return width;
	  }
	  
	  private void drawStrikethrough(Graphics g, AjText at, float x, float y) {
	  }

	  private void drawString(Graphics g, float x, float y, AjText at, double maxAscent, double maxDescent) {
	  }

	  /// <summary>
	  /// Returns the total height used. Justify 0 left-aligns, 1 centres, 2 right-aligns and 3
	  /// spreads the gaps evenly. Only mode 0 moves the cursor for AjTab elements.
	  /// </summary>
	  public virtual double printToReport(Graphics g, double leftCm_FirstLine, double leftCm_restOfLines, double widthFirstLineCm, double widthRestOfLinesCm, double topDpi, double rowSpace, int justify, int page, int noOfPages, bool moreLinesInParagraph) {
		  double topDpi1 = topDpi;
		  double d = 0;
		  for (int i = 0; i < printSplitLines.Count; i++) {
			  double maxAscent;
			  double maxDescent;
			  AjPrnLine pl = (AjPrnLine) printSplitLines[i];
			  if (justify == 2) {
				  // Right alignment starts at the right edge of the rest-of-lines area minus the
				  // line width, e.g. edge 700 dpi and width 250 give left 450. The first printer
				  // line uses the same edge.
				  double left = AjPaperSize.getDpiFromCm(leftCm_restOfLines + widthRestOfLinesCm) - getLineTotalWidthDpi(g, pl);
				  for (int j = 0; j < pl.size(); j++) {
					  if (pl.get_Renamed(j) is AjText) {
						  AjText at = (AjText) pl.get_Renamed(j);
						  if (at is AjPageNo) {
							  AjPageNo pn = (AjPageNo) at;
							  // Page-number elements get the current page and page count just
							  // before they are drawn.
							  pn.Page = page;
							  pn.MaxPage = noOfPages;
						  }
						  drawString(g, (float) left, (float) (topDpi1 + pl.Ascent), at, pl.Ascent, pl.DescentLeading);
						  left += at.getWidthDpi();
					  } else
					  if (pl.get_Renamed(j) is AjImageChar) {
                          ((AjImageChar)pl.get_Renamed(j)).drawInText(g, left, topDpi1, pl.maxAscent);
                          left += ((AjImageChar)pl.get_Renamed(j)).WidthDpi;
					  }
				  }
			  } else
			  if (justify == 1) {
				  double left;
				  if (i == 0 && leftCm_FirstLine != leftCm_restOfLines) {
					  // First line is not in the same position as the rest of the lines!
					  double currentLineWidthDpi = getLineTotalWidthDpi(g, pl);
					  if (leftCm_FirstLine < leftCm_restOfLines) {
						  // First line is left of the rest
						  if (currentLineWidthDpi > AjPaperSize.getDpiFromCm(widthRestOfLinesCm))
							  // Too wide line start at the right pos position
							  left = AjPaperSize.getDpiFromCm(leftCm_restOfLines + widthRestOfLinesCm) - currentLineWidthDpi;
						  else
							  // Line not too wide. Keep the center pos
							  left = AjPaperSize.getDpiFromCm(leftCm_restOfLines) + AjPaperSize.getDpiFromCm(widthRestOfLinesCm) / 2 - (double) currentLineWidthDpi / 2;
					  } else {
						  // First line is to the right of the rest
						  if (AjPaperSize.getDpiFromCm(widthRestOfLinesCm - 2 * (leftCm_FirstLine - leftCm_restOfLines)) < currentLineWidthDpi)
							  // Too wide line start at the left pos position
							  left = AjPaperSize.getDpiFromCm(leftCm_FirstLine);
						  else
							  // Line not too wide. Keep the center pos
							  left = AjPaperSize.getDpiFromCm(leftCm_restOfLines) + AjPaperSize.getDpiFromCm(widthRestOfLinesCm) / 2 - (double) currentLineWidthDpi / 2;
					  }
				  } else {
					  // No spec. indent for first line. center all lines equal
					  left = AjPaperSize.getDpiFromCm(leftCm_restOfLines) + AjPaperSize.getDpiFromCm(widthRestOfLinesCm) / 2 - (double) getLineTotalWidthDpi(g, pl) / 2;
				  }
				  for (int j = 0; j < pl.size(); j++) {
					  if (pl.get_Renamed(j) is AjText) {
						  AjText at = (AjText) pl.get_Renamed(j);
						  if (at is AjPageNo) {
							  AjPageNo pn = (AjPageNo) at;
							  pn.Page = page;
							  pn.MaxPage = noOfPages;
						  }
						  drawString(g, (float) left, (float) (topDpi1 + pl.Ascent), at, pl.Ascent, pl.DescentLeading);
						  left += at.getWidthDpi();
					  } else
					  if (pl.get_Renamed(j) is AjImageChar) {
                          ((AjImageChar)pl.get_Renamed(j)).drawInText(g, left, topDpi1, pl.maxAscent);
                          left += ((AjImageChar)pl.get_Renamed(j)).WidthDpi;
                      }
				  }
			  } else
			  if (justify == 3) {
				  double left;
				  double sep;
				  // Only printer lines followed by more text are stretched; the paragraph's final
				  // printer line keeps natural spacing (sep 0).
				  if (i < printSplitLines.Count - 1 || moreLinesInParagraph) {
					  double widthDpi = AjPaperSize.getDpiFromCm(i == 0 ? widthFirstLineCm : widthRestOfLinesCm);
					  double totwidth = getLineTotalWidthDpi(g, pl);
					  double space = widthDpi - totwidth;
					  // Spare width is shared among the gaps between elements. E.g. 1000 dpi
					  // available, 800 used and 5 elements give sep = 200 / 4 = 50. A single
					  // element gets no gap.
					  if (pl.size() > 1)
						  sep = space / (pl.size() - 1);
					  else
						  sep = 0;
				  } else {
					  sep = 0;
				  }
				  left = AjPaperSize.getDpiFromCm(i == 0 ? leftCm_FirstLine : leftCm_restOfLines);
				  for (int j = 0; j < pl.size(); j++) {
					  if (pl.get_Renamed(j) is AjText) {
						  AjText at = (AjText) pl.get_Renamed(j);
						  if (at is AjPageNo) {
							  AjPageNo pn = (AjPageNo) at;
							  pn.Page = page;
							  pn.MaxPage = noOfPages;
						  }
						  drawString(g, (float) left, (float) (topDpi1 + pl.Ascent), at, pl.Ascent, pl.DescentLeading);
						  left += at.getWidthDpi() + sep;
					  } else
					  if (pl.get_Renamed(j) is AjImageChar) {
                          ((AjImageChar)pl.get_Renamed(j)).drawInText(g, left, topDpi1, pl.maxAscent);
                          left += ((AjImageChar)pl.get_Renamed(j)).WidthDpi + sep;
                      }
				  }
			  } else
			  if (justify == 0) {
				  double left = AjPaperSize.getDpiFromCm(i == 0 ? leftCm_FirstLine : leftCm_restOfLines);
				  for (int j = 0; j < pl.size(); j++) {
					  Object o = pl.get_Renamed(j);
					  if (o is AjPageNo) {
						  AjPageNo pn = (AjPageNo) o;
						  pn.Page = page;
						  pn.MaxPage = noOfPages;
					  }
					  if (o is AjText) {
						  AjText at = (AjText) o;
						  drawString(g, (float) left, (float) (topDpi1 + pl.Ascent), at, pl.Ascent, pl.DescentLeading);
						  left += at.getWidthDpi();
					  } else
					  if (o is AjTab) {
						  AjTab at = (AjTab) o;
						  // Tabs draw nothing; they only move the cursor by the space already
						  // worked out for them.
						  left += at.PrinterLeftSpaceDpi;
					  } else
					  if (pl.get_Renamed(j) is AjImageChar) {
                          ((AjImageChar)pl.get_Renamed(j)).drawInText(g, left, topDpi1, pl.maxAscent);
                          left += ((AjImageChar)pl.get_Renamed(j)).WidthDpi;
                      }
				  }
			  }
			  // The drawing cursor and the returned total both grow by the same printer-line
			  // height, which AjPrnLine derives from rowSpace.
			  topDpi1 += pl.getHeightDpi(rowSpace);
			  d += pl.getHeightDpi(rowSpace);
		  }
		  return d;
	  }
	  
	  /// <summary>
	  /// Sums text widths from index until a non-text element or the first comma, counting only the
	  /// part before the comma. E.g. the texts "12" then "3,45" measure "12" plus "3".
	  /// </summary>
	  internal virtual double getTextWidthToNextTabOrDecSeparatorCm(Graphics g, int index) {
		  double d = 0;
		  for (int i = index; i < Count; i++) {
			  if (this[i] is AjText) {
				  AjText at = (AjText) this[i];
				  int sepIndex = at.getText().IndexOf(System.Convert.ToString(','));
				  if (sepIndex < 0)
					  d += at.getWidthCm(g);
				  else {
					  d += at.getWidthOnTextCm(g, at.getText().Substring(0, sepIndex));
					  return d;
				  }
			  } else {
				  return d;
			  }
		  }

		  return d;
	  }

	  /// <summary>
	  /// Widths of consecutive text elements from index up to the next non-text element or the end,
	  /// with no comma stop.
	  /// </summary>
	  internal virtual double getTextWidthToNextTabCm(Graphics g, int index) {
		  double d = 0;
		  for (int i = index; i < Count; i++) {
			  if (this[i] is AjText)
				  d += ((AjText) this[i]).getWidthCm(g);
			  else
				  return d;
		  }

		  return d;
	  }

	  /// <summary>
	  /// Everything from printer line prnLine onward moves into a new AjLine owned by pargraph;
	  /// this line keeps only what came before.
	  /// </summary>
	  internal virtual AjLine splitInPrnLine(int prnLine, AjParagraph pargraph) {
		  AjPrnLine printerLine = (AjPrnLine) printSplitLines[prnLine];
		  AjLine newLine = new AjLine(pargraph);
		  int objectNo = printerLine.getObjectNo(0);
		  int strIndex = printerLine.getStringIndex(0);
		  // When the printer line starts mid-text, the text element is cloned and split at
		  // strIndex. The head stays here and the tail leads the new line, e.g. "abcdef" at index
		  // 4 leaves "abcd" and moves "ef".
		  if (strIndex > 0) {
			  if (this[objectNo] is AjText) {
				  AjText temp = (AjText) this[objectNo];
				  AjText temp2 = (AjText)temp.Clone();
				  temp2.setText(temp2.getText().Substring(strIndex));
				  temp.setText(temp.getText().Substring(0, strIndex));
				  newLine.Add(temp2);
				  objectNo++;
			  }
		  }

		  while (objectNo < Count) {
			  Object obj = this[objectNo];
			  // RemoveAt shifts the next element into this slot, so objectNo stays fixed until the
			  // tail is emptied.
			  RemoveAt(objectNo);
			  newLine.Add(obj);
		  }

        return newLine;
	  }
	  
		/// <summary>
		/// True as soon as any element is an AjTab; an empty line gives false.
		/// </summary>
		public bool containsTab() {
			System.Collections.IEnumerator enumerator = this.GetEnumerator();
			while (enumerator.MoveNext()) {
				if (enumerator.Current is AjTab) {
					return true;
				}
			}
			return false;
		}
	} // class AjLine    
 } //namespace AjReport  
} //namespace Cyvevia.Engines.ReportCompiler 
