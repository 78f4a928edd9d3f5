/*
 * Declares a data row deriving from TCustomTemplateVisualDataRow and a row manager deriving from
 * TCustomTemplateVisualRowManager; neither adds members.
 */
using AccountVisualRows;
using CustomTemplateVisualRows;
namespace TemplateAccountVisualRows
{
  using AccountRowManagerTypes;
  using CustomRuntimeVisualRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using TemplateVisualRowManager;
  using CustomDataRows;

  public class TTemplateVisualDataRow : TCustomTemplateVisualDataRow
  {
  }

  public class TTemplateVisualRowManager : TCustomTemplateVisualRowManager
  {
  }
}
