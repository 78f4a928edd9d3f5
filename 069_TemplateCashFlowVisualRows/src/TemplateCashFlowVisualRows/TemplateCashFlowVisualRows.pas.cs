/*
 * Declares TTemplateCashFlowVisualRowManager, a subclass of TCustomTemplateVisualRowManager that
 * adds no members of its own.
 */
using CustomTemplateVisualRows;
using AccountRowManagerTypes;
namespace TemplateCashFlowVisualRows
{
  using CustomRuntimeVisualRows;
  using CustomTemplateRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using TemplateAccountVisualRows;

  public class TTemplateCashFlowVisualRowManager : TCustomTemplateVisualRowManager
  {
  }
}
