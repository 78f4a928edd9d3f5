using MvModelUnit;
using Borland.Vcl;
using AccountRowManagerTypes;
using AccountRowManagerImagesUnit;
using AccountRowManagerCommonUnit;
using Borland.Vcl.Menus;
namespace AccountRowManagerTreeFrameUnit
{
  using CheckLst;
  using ClipBrd;
  using CompanyTypes;
  using CustomRuntimeRows;
  using CustomVisualRows;
  using Classes;
  using ComCtrls;
  using Controls;
  using ExtCtrls;
  using Forms;
  using Menus;
  using Qt;
  using SLMainForm;
  using StdCtrls;
  using SysConst;
  using AccountRowManagerAttributeFormUnit;
  using AccountRowManagerAttributeFactoryUnit;
  using SLRoundRowFormUnit;
  using AccountRowFactoryUnit;
  using AccountRowSplitFormUnit;
  using SLTestRunnerFormUnit;
  using DataModuleUnit;
  using RowAttributeUnit;
  using RowUnit;
  using AccountTypes;
  using AccountRowAttributeUnit;
  using AccountRowDisplayUnit;
  using AccountRowManagerTreeAttributeFormUnit;
  using AccountRowManagerBoolUnit;
  using ApplicationLog;
  using AccountTreeRowManagerUnit;
  using MvControlBar;
  using AccountRowDataUnit;
  using CustomDataRows;
  using Windows;
  using RowMetaDataUnit;
  using AccountFunctionTypes;
  using AccountRowDataTypes;

  /// <summary>
  /// Column available for viewing in the template rowmanager
  /// </summary>
  public class TAvailableColumnInfo
  {
  }

  /// <summary>
  /// A tree grid node used by the account row manager tree frame.
  /// </summary>
  public class TARMTreeGridNode : TTreeGridNode
  {

    /// <summary>
    /// Per-column data that is nested in the node and visible only inside this assembly.
    /// </summary>
    internal class TRowColumnData
    {
    }
  }

  /// <summary>
  /// The frame that shows account rows as a tree. It derives directly from TFrame.
  /// </summary>
  public class TAccountRowManagerTreeFrame : TFrame
  {
  }

  /// <summary>
  /// A menu item tied to a column, used in the tree frame's column menus.
  /// </summary>
  class TColumnMenuItem : TMenuItem
  {
  }
}
