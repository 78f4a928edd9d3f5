using CustomVisualRows;
using Borland.Vcl;
using AccountRowManagerCommonUnit;
using AccountRowManagerTypes;
using AccountVisualRows;
namespace TemplateAccountRowDataFrameUnit
{
  using AccountRowDataUnit;
  using ApplicationLog;
  using AccountRowManagerBoolUnit;
  using RowAttributeUnit;
  using RowUnit;
  using CustomDataRows;
  using TemplateAccountRowAttributeFormUnit;
  using AccountRowSplitFormUnit;
  using ClipBrd;
  using RowMetaDataUnit;
  using AddressFactoryUnit;
  using MvModel;
  using EkstraFormUnit;
  using Classes;
  using Graphics;
  using CellSelectUnit;
  using Controls;
  using Grids;
  using MvGridDrawGrid;
  using MvGridCommonUnit;
  using MvGridTypes;
  using LookUpTableUnit;
  using MvLookupTable;
  using CustomDataRowsInterfaces;
  using QueryTransformUnit;
  using ExtCtrls;
  using AccountFunctionTypes;
  using StorageModuleUnit;
  using AssociationCommandDataUnit;
  using VisualCommandUnit;
  using ControlBarUnit;
  using AccountTypes;
  using ImageListIdentifiers;
  using IOUtils;
  using Templates;
  using SLQTUndoCommandQueueUnit;
  using CompanyTypes;
  using AddressRowDataTypes;
  using AddressTypes;
  using RowTyp;
  using StringWordLists;
  using Windows;
  using Types;
  using CoordinateTransformUnit;

  /// <summary>
  /// The template variant of the account row data grid frame. It derives from TFrame, not from
  /// TAccountRowDataFrame.
  /// </summary>
  public class TTemplateAccountRowDataFrame : TFrame
  {
  }
}
