using SysUtils;
using CustomTemplateVisualRows;
using AccountVisualRows;
using AccountRowManagerBoolUnit;
using AccountRowManagerTypes;
namespace TemplateVisualRowManager
{
  using CustomRuntimeVisualRows;
  using CustomVisualRows;
  using CompanyTypes;
  using CustomDataRows;
  using CustomVisualDataRows;
  using ApplicationLog;
  using RowAttributeUnit;
  using AccountRowAttributeFormUnit;
  using AccountRowSplitFormUnit;
  using AccountTypes;
  using SLQTUndoCommandQueueUnit;
  using AccountRowManagerCommonUnit;
  using AccountRowDisplayUnit;
  using VisualCommandUnit;
  using TemplateAccountVisualRows;
  using AccountFunctionTypes;
  using CustomTemplateRows;
  using AccountRowDataUnit;
  using SelectRowManagerRoundRowFormUnit;
  using AccountRowDataTypes;
}
