// 015 MvEndlessControlUnit: the grid's cell editor, fields, class references and two helpers of TMvEndless that the
// first commit names without declaring (written from their callers).
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

namespace MvEndlessControlUnit
{
  /// <summary>The endless grid's in-place editor (CreateEditor). Shown on a cell, it shows the cell's column control there
  /// instead, bound to the cell and focused (ActivateFlyweight, which the grid's MouseDown prepares the click for).</summary>
  public class TMvInplaceEdit : TInplaceEdit
  {
    public TMvInplaceEdit(System.ComponentModel.Component AOwner) : base(AOwner) { }
    protected internal override void UpdateContents() { var Grid = (TMvEndless)TComponentHelper.get_Owner(this); Grid.ActivateFlyweight(Grid.Col, Grid.Row, true); }
  }
  public partial class TMvEndless
  {
    internal MvViewUnit.TView FView;
    internal TMvEndlessColumns FColumns;
    internal bool FSaveCellExtents;
    public class MetaClass : __na21253d601aa31a4612b438b { public static readonly MetaClass Instance = new MetaClass(); public MetaClass() : base(typeof(TMvEndless)) { } }
    /// <summary>Tree lines of a node: indent by its level, a line up when it has a parent, down when a sibling follows,
    /// a button when it has children.</summary>
    internal void GetNodeDrawOptions(TTreeGridNode Node, ref int DrawWidthIndent, ref TNodeDrawOptions Options, ref int DrawWidth)
    {
      DrawWidth = (int)System.Math.Round(16.0 * FScale);
      DrawWidthIndent = Node.Level * DrawWidth;
      Options = TNodeDrawOptions.ndoRight;
      if (Node.Parent != null) Options |= TNodeDrawOptions.ndoTop;
      if (Node.GetNextSibling() != null) Options |= TNodeDrawOptions.ndoBottom;
      if (Node.ChildCount > 0) Options |= Node.Expanded ? TNodeDrawOptions.ndoOpen : TNodeDrawOptions.ndoClosed;
    }
    /// <summary>True when each field of the grid's last row still holds its column's default (so no further row is added).</summary>
    internal bool IsLastRowDefault() => FCustomGridMd is TGridMd Grid && Grid.RowCount() > 0 && Grid.EmptyRow(Grid.RowCount() - 1);
  }
  public partial class TMvEndlessColumns { internal TObjectList FList; internal TMvEndless FEndless; internal bool Disposed_; }
  public partial class TMvEndlessColumn
  {
    internal string FCaption; internal TAlignment FAlignment; internal TControl FControl; internal int FWidth, FTag;
    internal bool FSplitTextInLines, FSizing, Disposed_; internal TMvEndless FEndless; internal string FLoadedControlName;
  }
  public partial class TRegisteredEndlessColumnHandlers
  {
    public class MetaClass : __na21253d601aa31a4612b438b { public static readonly MetaClass Instance = new MetaClass(); public MetaClass() : base(typeof(TRegisteredEndlessColumnHandlers)) { } }
    public class Meta : MetaClass { public static new readonly Meta Instance = new Meta(); }
    public class TRegisteredEndlessColumnHandlersClass : MetaClass { public static new readonly TRegisteredEndlessColumnHandlersClass Instance = new TRegisteredEndlessColumnHandlersClass(); }
    public static TRegisteredEndlessColumnHandlers GetInstance(__na21253d601aa31a4612b438b Self) { return GetInstance(); }
  }
}
namespace MvEndlessControlUnit.Units
{
  public sealed partial class MvEndlessControlUnit
  {
    /// <summary>DrawText flags by TAlignment (left, right, center).</summary>
    internal static readonly uint[] Alignments = { Borland.Vcl.Units.Windows.DT_LEFT, Borland.Vcl.Units.Windows.DT_RIGHT, Borland.Vcl.Units.Windows.DT_CENTER };
  }
}
