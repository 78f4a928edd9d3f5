using AccountVisualRows;
using AccountRowManagerTypes;
namespace CustomTemplateVisualRows
{
  using CustomDataRows;
  using CustomRuntimeRows;
  using CustomTemplateRows;
  using CustomVisualRows;
  using RowAttributeUnit;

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
