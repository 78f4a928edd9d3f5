namespace Cyvevia.Engines.ReportCompiler.AjReport
{
  public abstract partial class AjReport
  {
    public virtual void header(bool firstPage) { }
    public virtual void header(string sectionId) { }
    public virtual void footer(bool firstPage) { }
    public virtual void footer(string sectionId) { }
    public virtual void body() { }
  }
  public partial class AjBook { }
  public partial class AjParagraphTemplate { }
  public partial class AjRowData { }
  public partial class AjPrnLine { }
  public partial class TableTemplate { }
  public partial class TableRowTemplate { }
  public partial class TableColumnTemplate { }
  public partial class TableCellTemplate { }
  public partial class PageContent { }
  public partial class ListInfo { }
}
