// The AjReport layout library's core (014, namespace Cyvevia.Engines.ReportCompiler.AjReport): the report that
// XmlToAjReport fills and the RTF/HTML outputers write, its paragraph/table/page templates, row and print-line
// containers, and the shared codes. Written from the callers in 014; only the members they use.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Xml;

namespace Cyvevia.Engines.ReportCompiler.AjReport
{
  /// <summary>The report: page geometry, borders and the flow of printable objects. generateOutput builds the
  /// header, footer and body through the abstract callbacks (add* puts each object in the part being built).</summary>
  public abstract class AjReport
  {
    public enum DoctypeEnum { WORD97 = 0 }
    public enum BorderUseEnum { NO = 0, YES_ON_HEADFOOT = 1, YES_NOT_ON_HEADFOOT = 2 }
    public double MarginLeftCm = 2, MarginTopCm = 2, MarginRightCm = 2, MarginBottomCm = 2;
    public double HeaderBottomMarginCm = 0.5, HeaderHeightCm = 1, FooterTopMarginCm = 0.5, FooterHeightCm = 1;
    public double DefaultTabSpaceCm = 1.25, BorderSizePt = 1;
    public int UseBordersOn = (int)BorderUseEnum.NO;
    public AjPaperSize PaperSize = new AjPaperSize(AjPaperSize.A4);
    internal double[] borderOffsetTextPt = { 4, 4, 4, 4 };
    ArrayList target;

    public abstract void header(bool firstPage);
    public abstract void header(string sectionId);
    public abstract void footer(bool firstPage);
    public abstract void footer(string sectionId);
    public abstract void body();

    public virtual double getBorderOffsetTextPt(int side) { return borderOffsetTextPt[side]; }
    public virtual void addParagraph(AjParagraph p) { target.Add(p); }
    public virtual void addTable(AjTable t) { target.Add(t); }
    public virtual void addBookmark(AjBookmark b) { target.Add(b); }
    public virtual void addTableOfContent(AjTableOfContent toc) { target.Add(toc); }
    /// <summary>A section starts in the body flow; its own page keeps the section's header and footer.</summary>
    public virtual AjDocumentSection addDocumentSection(string sectionId)
    {
      AjDocumentSection s = new AjDocumentSection(sectionId, this);
      target.Add(s);
      return s;
    }

    /// <summary>Builds the whole report as one page (header, footer, body, then each section's header and
    /// footer) and hands it to the outputer: the outputers flow the text themselves, so the report is not split
    /// into printed pages first unless the outputer asks for the book.</summary>
    public virtual void generateOutput(AjOutputerInterface outputer)
    {
      AjPage page = new AjPage(this);
      page.HeaderHeightCm = HeaderHeightCm; page.HeaderBottomMarginCm = HeaderBottomMarginCm;
      page.FooterHeightCm = FooterHeightCm; page.FooterTopMarginCm = FooterTopMarginCm;
      target = page.Header; header(false);
      target = page.Footer; footer(false);
      target = page.Body; body();
      if (page.Body.Count == 0 || !(page.Body[0] is AjDocumentSection)) page.Body.Insert(0, leadingSection());
      foreach (object o in page.Body.ToArray())
        if (o is AjDocumentSection s)
        {
          target = s.Page.Header; header(s.SectionId);
          target = s.Page.Footer; footer(s.SectionId);
        }
      target = page.Body;
      AjBook book = new AjBook();
      book.Add(page);
      if (outputer.splitReportBeforeOutput()) outputer.outputReport(book);
      else outputer.outputReport(page, new PageSettings { Landscape = PaperSize.Landscape });
    }

    /// <summary>The report's own page geometry as the body's leading section: the outputers take the page size
    /// and margins from a leading section, and else from the printer's PageSettings (which needs an installed
    /// printer).</summary>
    AjDocumentSection leadingSection()
    {
      AjDocumentSection s = new AjDocumentSection("Standard", this);
      s.PageWidthCm = PaperSize.WidthCm; s.PageHeightCm = PaperSize.HeightCm;
      s.PageLeftMarginCm = MarginLeftCm; s.PageRightMarginCm = MarginRightCm; s.PageTopMarginCm = MarginTopCm; s.PageBottomMarginCm = MarginBottomCm;
      s.Page.HeaderHeightCm = HeaderHeightCm; s.Page.HeaderBottomMarginCm = HeaderBottomMarginCm;
      s.Page.FooterHeightCm = FooterHeightCm; s.Page.FooterTopMarginCm = FooterTopMarginCm;
      return s;
    }

    /// <summary>Drawing works in points (the library's "Dpi" is 1/72 inch).</summary>
    public virtual void initGraphicDevice(Graphics g) { g.PageUnit = GraphicsUnit.Point; }
    public virtual void drawBorders(Graphics g, PageSettings pageFormat, AjPage page)
    {
      if (UseBordersOn == (int)BorderUseEnum.NO) return;
      Rectangle b = pageFormat.Bounds;
      using (Pen pen = new Pen(Color.Black, (float)BorderSizePt))
        g.DrawRectangle(pen, b.X * 72 / 100, b.Y * 72 / 100, b.Width * 72 / 100, b.Height * 72 / 100);
    }
    public virtual void background(Graphics g, PageSettings pageFormat, int pageNo, int noOfPages) { }
  }

  /// <summary>The pages of a report, for outputers that take the whole book.</summary>
  public class AjBook : ArrayList { }

  /// <summary>A paragraph style: the font settings of AjFontTemplate plus layout. A new template starts from its
  /// parent's layout values (the parent is read before its children).</summary>
  public class AjParagraphTemplate : AjFontTemplate
  {
    public int Justify, KeepTogether, KeepWithNext, HardPageBreakBeforeObject, ControlOfSingleLines, SpaceAbovePt, SpaceUnderPt;
    public double IndentLeftCm, IndentRightCm, indentSpecialCm, RowSpace = 1;
    public bool UseExactRowSpace;
    public string MasterPageStyle = "";
    public ArrayList tabList = new ArrayList();
    internal int[] lines = new int[2];
    internal double[] lineWidthPt = new double[2], spaceFromTextPt = new double[2];

    public AjParagraphTemplate(AjParagraphTemplate parent) : this(parent, parent == null ? "" : parent.Name) { }
    public AjParagraphTemplate(AjParagraphTemplate parent, string name) : base(parent, name)
    {
      if (parent == null) return;
      Justify = parent.Justify; KeepTogether = parent.KeepTogether; KeepWithNext = parent.KeepWithNext;
      HardPageBreakBeforeObject = parent.HardPageBreakBeforeObject; ControlOfSingleLines = parent.ControlOfSingleLines;
      IndentLeftCm = parent.IndentLeftCm; IndentRightCm = parent.IndentRightCm; indentSpecialCm = parent.indentSpecialCm;
      SpaceAbovePt = parent.SpaceAbovePt; SpaceUnderPt = parent.SpaceUnderPt; RowSpace = parent.RowSpace;
      UseExactRowSpace = parent.UseExactRowSpace;
      foreach (AjTabDefinition t in parent.tabList) tabList.Add(t.Clone());
      lines = (int[])parent.lines.Clone(); lineWidthPt = (double[])parent.lineWidthPt.Clone();
      spaceFromTextPt = (double[])parent.spaceFromTextPt.Clone();
    }
    public virtual double IndentSpecialCm { get { return indentSpecialCm; } set { indentSpecialCm = value; } }
    public virtual ArrayList TabList { get { return tabList; } }
    /// <summary>Tab stops are kept sorted by position; a stop at an existing position replaces it.</summary>
    public virtual void setTabDefinition(int tabType, double positionCm)
    {
      int i = 0;
      while (i < tabList.Count && ((AjTabDefinition)tabList[i]).PositionCm < positionCm) i++;
      if (i < tabList.Count && ((AjTabDefinition)tabList[i]).PositionCm == positionCm) tabList.RemoveAt(i);
      tabList.Insert(i, new AjTabDefinition(tabType, positionCm));
    }
    /// <summary>Paragraph rules (AjEnums.LineAbove / LineUnder): 1 when drawn.</summary>
    public virtual int getLines(int line) { return lines[line]; }
    public virtual double getLineWidthPt(int line) { return lineWidthPt[line]; }
    public virtual double getSpaceFromTextPt(int line) { return spaceFromTextPt[line]; }
  }

  /// <summary>The cell definitions of one table row.</summary>
  public class AjRowDefinition
  {
    public ArrayList ColumnDefinitionList = new ArrayList();
    public double CellSpacingCm = 0.2;
    public virtual IEnumerator ColumnDefinitionListIterator { get { return ColumnDefinitionList.GetEnumerator(); } }
    public virtual void add(AjCellDefinition d) { ColumnDefinitionList.Add(d); }
    public virtual AjCellDefinition get_Renamed(int i) { return (AjCellDefinition)ColumnDefinitionList[i]; }
  }

  /// <summary>The cells of one table row and the index of the row definition that lays them out.</summary>
  public class AjRowData
  {
    public ArrayList cellDataList = new ArrayList();
    public int indexOfRowDefinition;
    public double MaxTopSpaceInRowDpi, MaxCellHeightInRowDpi, MaxBottomSpaceInRowDpi;
    public AjRowData(int indexOfRowDefinition) { this.indexOfRowDefinition = indexOfRowDefinition; }
    public virtual int IndexOfRowDefinition { get { return indexOfRowDefinition; } }
    public virtual IEnumerator CellDataListIterator { get { return cellDataList.GetEnumerator(); } }
    public virtual void addCellData(AjCellData c) { cellDataList.Add(c); }
    public virtual AjCellData getCellData(int i) { return (AjCellData)cellDataList[i]; }
    public virtual int size() { return cellDataList.Count; }
  }

  /// <summary>One printer line of a wrapped AjLine: its objects, where each starts in the line (object number
  /// and string index) and its font metrics in points.</summary>
  public class AjPrnLine
  {
    ArrayList items = new ArrayList(), objectNo = new ArrayList(), stringIndex = new ArrayList();
    public double Ascent, DescentLeading, maxAscent;
    public virtual void add(object o, int objNo, int strIndex) { items.Add(o); objectNo.Add(objNo); stringIndex.Add(strIndex); }
    public virtual int size() { return items.Count; }
    public virtual object get_Renamed(int i) { return items[i]; }
    public virtual int getObjectNo(int i) { return (int)objectNo[i]; }
    public virtual int getStringIndex(int i) { return (int)stringIndex[i]; }
    /// <summary>A row space up to 3 is a factor of the line height, above that an exact height in points.</summary>
    public virtual double getHeightDpi(double rowSpace) { return rowSpace > 3 ? rowSpace : (Ascent + DescentLeading) * rowSpace; }
  }

  /// <summary>Table style (style:family="table").</summary>
  public class TableTemplate : AjBaseTemplate
  {
    public string masterPageStyle = "";
    public bool breakBefore, keepWithNext, breakBetweenRows = true;
    public double width, leftMargin;
    public TableTemplate(string name) : base(name) { }
  }
  public class TableRowTemplate : AjBaseTemplate { public TableRowTemplate(string name) : base(name) { } }
  public class TableColumnTemplate : AjBaseTemplate
  {
    public double width;
    public TableColumnTemplate(string name) : base(name) { }
  }

  /// <summary>Table cell style: padding and border width per side in points, -1 when off; vertical justify
  /// 0 top, 1 middle, 2 bottom.</summary>
  public class TableCellTemplate : AjBaseTemplate
  {
    public double leftPadPt = -1, topPadPt = -1, rightPadPt = -1, bottomPadPt = -1;
    public double leftBorderPt = -1, topBorderPt = -1, rightBorderPt = -1, bottomBorderPt = -1;
    public int verticalJustify;
    public TableCellTemplate(string name) : base(name) { }
    public virtual void setLeftValues(string padding, string border) { leftPadPt = toPt(padding); leftBorderPt = toPt(border); }
    public virtual void setTopValues(string padding, string border) { topPadPt = toPt(padding); topBorderPt = toPt(border); }
    public virtual void setRightValues(string padding, string border) { rightPadPt = toPt(padding); rightBorderPt = toPt(border); }
    public virtual void setBottomValues(string padding, string border) { bottomPadPt = toPt(padding); bottomBorderPt = toPt(border); }
    /// <summary>The first word of a length ("0.1cm", "0.002cm solid #000000") in points; -1 for none.</summary>
    static double toPt(string s)
    {
      if (s == null || s.Trim().Length == 0 || s.Trim() == "none") return -1;
      s = s.Trim().Split(' ')[0];
      NumberFormatInfo nf = AjNumberFormatInfo.INSTANCE.NumberFormatInfo;
      if (s.EndsWith("cm")) return AjPaperSize.getPtFromCm(double.Parse(s.Substring(0, s.Length - 2), nf));
      if (s.EndsWith("mm")) return AjPaperSize.getPtFromMm(double.Parse(s.Substring(0, s.Length - 2), nf));
      if (s.EndsWith("inch")) return AjPaperSize.getPtFromInch(double.Parse(s.Substring(0, s.Length - 4), nf));
      if (s.EndsWith("pt")) return double.Parse(s.Substring(0, s.Length - 2), nf);
      return -1;
    }
  }

  /// <summary>A master page: its page layout and its header and footer XML, walked when the report asks.</summary>
  public class PageContent
  {
    public string Name;
    public XmlElement Header, Footer;
    public PageFormatTemplate PageFormatTemplate;
    public PageContent(string name) { Name = name; }
  }

  /// <summary>An RTF list being written: the list, its RTF list id and the number of the current item.</summary>
  public class ListInfo
  {
    public AjList List;
    public int Listid, ListItemNo = 1;
    public ListInfo(AjList list) { List = list; }
    public virtual void incListItemNo() { ListItemNo++; }
  }

  /// <summary>Shared codes of the templates and outputers (the values XmlToAjReport stores).</summary>
  public static class AjAttributes
  {
    public const int JUSTIFY_LEFT = 0, JUSTIFY_CENTER = 1, JUSTIFY_RIGHT = 2, JUSTIFY_BOTH = 3;
    public const int UNDERLINE_NONE = AjFontTemplate.UNDERLINED_NOT_USED;
    public const int TAB_LEFT = AjTabDefinition.LEFT_TAB, TAB_CENTER = AjTabDefinition.CENTER_TAB, TAB_RIGHT = AjTabDefinition.RIGHT_TAB;
    public const int VERTICAL_JUSTIFY_MIDDLE = 1, VERTICAL_JUSTIFY_BOTTOM = 2;
  }
  public static class AjEnums
  {
    public const int AlignLeft = AjAttributes.JUSTIFY_LEFT;
    public const int LineAbove = 0, LineUnder = 1;
    public const int NUM_BULLET_LIST = AjList.NUMBER_SEQUENCE, DOT_BULLET_LIST = AjList.CIRCLE_SEQUENCE, DASH_BULLET_LIST = AjList.SQUARE_SEQUENCE;
  }
  public static class AjBorderDefinition { public const int TOP = 0, BOTTOM = 1, LEFT = 2, RIGHT = 3; }
  /// <summary>Lengths in the OpenOffice XML use '.' whatever the machine's culture.</summary>
  public class AjNumberFormatInfo
  {
    public static readonly AjNumberFormatInfo INSTANCE = new AjNumberFormatInfo();
    public NumberFormatInfo NumberFormatInfo = CultureInfo.InvariantCulture.NumberFormat;
  }
  /// <summary>Message texts; a missing text returns its key.</summary>
  public static class Translator { public static string getString(string key) { return key; } }
  public static class AjReportServer { public const int FILETYPE_JPG = AjImageChar.IMAGE_FILE_TYPE_JPG, FILETYPE_GIF = 2; }

  // Codes the outputers name on the model classes.
  public partial class AjParagraph { public enum JustifyEnum { LEFT = 0, CENTER = 1, RIGHT = 2, BLOCK = 3 } }
  public partial class AjList { public enum ListSequenceEnum { NUMERIC = NUMBER_SEQUENCE, DOTLIST = CIRCLE_SEQUENCE, BULLET_LIST = SQUARE_SEQUENCE } }
  public partial class AjBookmark
  {
    public const int Start = START, End = END;
    public enum BookmarkType { BEGIN = AjBookmark.START }
  }
  public partial class AjImageChar { public enum ImagelCharTypeEnum { PICTURE = IMAGE_IMAGE } }
  public partial class AjImage { public const int IMAGE_AS_PNG = AjImageChar.IMAGE_FILE_TYPE_PNG, IMAGE_AS_JPG = AjImageChar.IMAGE_FILE_TYPE_JPG; }
  public partial class AjCellFormat
  {
    public const int LEFT = LEFT_LINE, TOP = TOP_LINE, RIGHT = RIGHT_LINE, BOTTOM = BOTTOM_LINE;
    public enum VerticalJustifyEnum { TOP = TOP_JUSTIFY, CENTER = CENTER_JUSTIFY, BOTTOM = BOTTOM_JUSTIFY }
  }
  public partial class AjTabDefinition { public const int TAB_LEFT = LEFT_TAB, TAB_CENTER = CENTER_TAB, TAB_RIGHT = RIGHT_TAB, TAB_SEPARATOR = DEC_TAB, LEFT_TAB_STOP = LEFT_TAB; }
  public partial class AjFontTemplate
  {
    public partial class FontState { public const int LINE = UNDERLINED_SINGLE, DOUBLELINE = UNDERLINED_DOUBLE, DOTTEDLINE = UNDERLINED_DOT, HEAVYLINE = UNDERLINED_WORDS_ONLY, NOLINE = UNDERLINED_NOT_USED; }
  }
}
