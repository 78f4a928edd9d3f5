using Borland.Vcl;
using AccountRowManagerTypes;
using AccountRowManagerCommonUnit;
namespace SelectRowManagerRoundRowFormUnit
{
  using Graphics;
  using Classes;
  using CompanyTypes;
  using CustomDataRows;
  using CustomVisualRows;
  using AccountRowDataUnit;
  using CellSelectUnit;
  using Controls;
  using Grids;
  using MvGridDrawGrid;
  using MvGridCommonUnit;
  using MvGridTypes;
  using Messages;
  using AccountRowDataTypes;
  using AccountRowManagerBoolUnit;
  using RowAttributeUnit;
  using RowUnit;
  using ApplicationLog;
  using CustomRuntimeRows;
  using ControlBarUnit;
  using AddressTypes;
  using AccountRowManagerDataUnit;
  using AccountFunctionTypes;
  using EkstraFormUnit;
  using RowMetaDataUnit;
  using QueryTransformUnit;
  using MvControlBar;
  using SelectAccountsFormUnit;

  /// <summary>
  /// The form for rounding rows that are chosen through the select row manager. It is a plain
  /// TForm.
  /// </summary>
  public class TSelectRowManagerRoundRowForm : TForm
  {
  }
}
