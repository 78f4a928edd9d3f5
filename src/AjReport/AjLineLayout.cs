// 014 AjReport: the print-layout halves of AjLine and AjImageChar that their callers (AjParagraph, AjLine) use.
using System.Drawing;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
  public partial class AjLine
  {
    /// <summary>Breaks the line into printer lines (the first line has its own left and width), objects kept
    /// whole, and returns their total height in points; each printer line takes the tallest font in it.</summary>
    public virtual double getHeightExtDpi(Graphics g, double leftCmFirst, double leftCmRest, double widthCmFirst, double widthCmRest, double rowSpace, int page, int noOfPages)
    {
      printSplitLines.Clear();
      addPrinterLine();
      double used = 0;
      for (int j = 0; j < Count; j++)
      {
        double w = 0, size = 0;
        if (this[j] is AjText t) { w = t.getWidthDpi(g); size = t.FontSize; }
        else if (this[j] is AjImageChar ic) { w = ic.WidthDpi; size = ic.FontSize; }
        double limit = AjPaperSize.getDpiFromCm(firstPrinterLine() ? widthCmFirst : widthCmRest);
        if (anythingPrintedInLine() && used + w > limit) { addPrinterLine(); used = 0; }
        AjPrnLine pl = CurrPrnLine;
        pl.add(this[j], j, 0);
        used += w;
        if (size * 0.8 > pl.Ascent) pl.Ascent = pl.maxAscent = size * 0.8;
        if (size * 0.4 > pl.DescentLeading) pl.DescentLeading = size * 0.4;
      }
      heightDpi = 0;
      foreach (AjPrnLine pl in printSplitLines) heightDpi += pl.getHeightDpi(rowSpace);
      return heightDpi;
    }
  }

  public partial class AjImageChar
  {
    /// <summary>Drawing: plain, as the other draw steps of this port (AjLine.drawString).</summary>
    public virtual void drawInText(Graphics g, double left, double topDpi, double maxAscent) { }
  }
}
