using CustomTemplateVisualRows;
using AccountVisualRows;
using AccountRowManagerTypes;
namespace TemplateVisualRowManager
{
  using CustomRuntimeVisualRows;
  using CustomVisualRows;
  using CustomDataRows;
  using RowAttributeUnit;
  using TemplateAccountVisualRows;
  using CustomTemplateRows;
  using SelectRowManagerRoundRowFormUnit;
}
