using CustomTemplateVisualRows;
using SplitRowUnit;
using AccountRowManagerTypes;
namespace TemplateCashFlowVisualRows
{
  using Classes;
  using CompanyTypes;
  using CustomRuntimeVisualRows;
  using CustomTemplateRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using SLConstants;
  using TemplateAccountVisualRows;
  using ApplicationLog;
  using Math;
  using AccountRowManagerCommonUnit;

  /// <summary>
  /// The visual row manager for cash flow templates. It takes the shared template behaviour from
  /// TCustomTemplateVisualRowManager.
  /// </summary>
  public class TTemplateCashFlowVisualRowManager : TCustomTemplateVisualRowManager
  {
  }
}
