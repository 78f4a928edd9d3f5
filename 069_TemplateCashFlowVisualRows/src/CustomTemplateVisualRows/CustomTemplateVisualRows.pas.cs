using AccountVisualRows;
using AccountRowManagerTypes;
namespace CustomTemplateVisualRows
{
  using Classes;
  using CompanyTypes;
  using CustomDataRows;
  using CustomRuntimeRows;
  using CustomTemplateRows;
  using CustomVisualDataRows;
  using CustomVisualRows;
  using Graphics;
  using RowAttributeUnit;
  using VisualCommandUnit;

  /// <summary>
  /// An abstract base class shared by the template visual row managers. The cash flow and account
  /// template managers both derive from it.
  /// </summary>
  public abstract class TCustomTemplateVisualRowManager : TCustomVisualRowManager
  {

    /// <summary>
    /// Container row that holds the selected rows
    /// </summary>
    public class TSelectedRowContainer : TCustomVisualRow
    {
    }
  }
}
