using AccountTypes;
using Borland.Vcl;
using AccountRowManagerCommonUnit;
using AccountRowManagerTypes;
using ExportQuestionUnit;
using SLQTUndoCommandQueueUnit;
using StorageInterface;
using Templates;
namespace AccountRowDataFrameUnit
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
  using MvParserTypes;
  using CustomDataRowsInterfaces;
  using ImageListIdentifiers;
  using LookUpTableUnit;
  using Forms;
  using MvControlBar;
  using YearLookUpUnit;
  using MvLookupTable;
  using SLRoundRowFormUnit;
  using GridExportUnit;
  using ClipBrd;
  using MvModel;
  using ExtCtrls;
  using AccountValue;
  using StorageModuleUnit;
  using StringGridFormUnit;
  using Menus;
  using DataModuleUnit;
  using ExportTypes;
  using QueryTransformUnit;

  /// <summary>
  /// The frame that shows account row data in a grid. It derives directly from TFrame.
  /// </summary>
  public class TAccountRowDataFrame : TFrame
  {
  }
}
