/*
 * Holds the paragraphs and nested lists of one list entry. It passes height measurement and
 * printing to each of them in order, adding up the vertical position as it goes.
 */
using System;
using System.Collections;

namespace Cyvevia.Engines.ReportCompiler {
 namespace AjReport {
  using Graphics = System.Drawing.Graphics; 

  public class AjListItem {
      internal ArrayList items;
      public virtual ArrayList Items
      {
          get
          {
              return items;
          }
      }

	  internal double heightDpi = 0;
	  /// <summary>
	  /// Makes indents and labels apply only on the first measurement; later calls are ignored even
	  /// if their arguments differ.
	  /// </summary>
	  internal bool firstTimeIndentAndFormats = true;
	  internal AjList parentList;
	  
	  public AjListItem() {
      items = new ArrayList();
	  }
	  
	  public virtual void addParagraph(AjParagraph paragraph) {
		  items.Add(paragraph);
	  }
	  
	  public virtual void addList(AjList list) {
		  items.Add(list);
	  }

	  internal virtual void setIndentAndFormats(double indentLeftCm, double spaceToTextCm, int sequence, int heightOfImagePt,
		  string numberText, int level, System.String[] prevLevelNumbers) {

		  if (firstTimeIndentAndFormats) {
			  object o;
			  for (int i = 0; i < items.Count; i++) {
				  o = items[i];
				  if (o is AjParagraph) {
					  AjParagraph p = (AjParagraph) o;
					  if (i == 0) {
						  // Hanging indent: the text starts at indent plus space, and the first
						  // line is pulled back to the indent for the label. E.g. 0 and 0.7 cm put
						  // the label at 0 cm and the text at 0.7 cm.
						  p.IndentLeftCm = indentLeftCm + spaceToTextCm;
						  p.IndentSpecialCm = -spaceToTextCm;
						  if (sequence == AjList.NUMBER_SEQUENCE)
							  p.setListItemText(sequence, numberText, parentList.FontTemplate);
						  else 
						      p.setListItemText(sequence, "", parentList.FontTemplate);
					  } else {
						  // Later paragraphs align with the first paragraph's text, with no
						  // first-line offset.
						  p.IndentLeftCm = indentLeftCm + spaceToTextCm;
						  p.IndentSpecialCm = 0;
					  }
				  } else
					  if (o is AjList) {
						  AjList l = (AjList) o;
						  // Nested lists go one level deeper and copy the current labels.
						  l.setListLevels(level + 1, prevLevelNumbers);
					  }
			  }
			  firstTimeIndentAndFormats = false;
		  }
	  }
	  
	  public virtual double getHeightDpi(Graphics g, double leftCm, double widthCm, int page, int noOfPages)	{
	      heightDpi=0;
	      for(int i=0;i<items.Count;i++)
			  heightDpi += ((AjPrintObjectInterface)items[i]).getHeightDpi(g, leftCm, widthCm, page, noOfPages);
		  return heightDpi;
	  }
	
	  public virtual double printToReport(Graphics g, double leftCm, double topDpi, double widthCm, int page, int noOfPages) {
	      for(int i=0;i<items.Count;i++)
			  topDpi += ((AjPrintObjectInterface)items[i]).printToReport(g, leftCm, topDpi, widthCm, page, noOfPages);
          // Returns the height cached by the last getHeightDpi call.
          return heightDpi;
	  }
  } // public class AjListItem	
 } // namespace AjReport
} // namespace Cyvevia.Engines.ReportCompiler
