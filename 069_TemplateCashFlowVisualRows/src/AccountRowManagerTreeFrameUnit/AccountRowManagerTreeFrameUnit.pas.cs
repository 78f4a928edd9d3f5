/*
 * Declares a column info class, a TTreeGridNode subclass with a nested TRowColumnData class, a
 * TFrame subclass and a TMenuItem subclass. None of these types adds members.
 */
using MvModelUnit;
using Borland.Vcl;
using AccountRowManagerTypes;
using AccountRowManagerImagesUnit;
using Borland.Vcl.Menus;
namespace AccountRowManagerTreeFrameUnit
{
  using CustomRuntimeRows;
  using CustomVisualRows;
  using RowAttributeUnit;
  using RowUnit;
  using CustomDataRows;

  /// <summary>
  /// Column available for viewing in the template rowmanager
  /// </summary>
  public class TAvailableColumnInfo
  {
  }

  public class TARMTreeGridNode : TTreeGridNode
  {

    internal class TRowColumnData
    {
    }
  }

  public class TAccountRowManagerTreeFrame : TFrame
  {
  }

  /// <summary>
  /// With no access modifier, this menu item class is internal to its assembly.
  /// </summary>
  class TColumnMenuItem : TMenuItem
  {
  }
}
