// MvModelUnit: the plain grid model TGridMd (columns of TColMd, one field model per row) that 001 and the unit
// registration name, and the tree grid's node bookkeeping (row indexes, reading the saved node tree) that
// MvModelUnit.TreeGrid.cs calls and does not declare.
using Borland.Delphi;
using Borland.Vcl;
using RowUnit;

namespace MvModelUnit
{
  [TUnitName("MvModelUnit")]
  public partial class TGridMd : TCustomGridMd
  {
    public TGridMd(string Id) : base(Id) { }
    public TGridMd(string Id, string Caption) : base(Id, Caption) { }
    public TGridMd(IXMLNode ModelElement, string FileVersion, __n61fe8b8c67aa6043a72eb7fa v = 0) : base(ModelElement, FileVersion, v) { }
    public TGridMd() { }
    /// <summary>The rows: those of the first column (every column holds one field per row).</summary>
    public override int RowCount() => ModelCount() > 0 ? ((TColMd)GetModel(0)).RowCount() : 0;
    protected internal override int TotalRowCount() => RowCount();
    public void AddRow() => DoAddRow();
    public void InsertRow(int Index) => DoInsertRow(Index);
    public void DeleteRow(int Index) => DoDeleteRow(Index, true);
    public void DeleteAllRows() => DoDeleteAllRows();
    /// <summary>The field model of a cell: row Row of column Col.</summary>
    public TMd GetCell(int Col, int Row) => GetModel(Col).GetModel(Row);
    /// <summary>The same by column id.</summary>
    public TMd GetCell(string Col, int Row) => FindModel(Col, false).GetModel(Row);
    /// <summary>True when every field of the row equals its column's default value.</summary>
    public bool EmptyRow(int Row)
    {
      for (int I = 0; I < ModelCount(); I++)
        if (!((TColMd)GetModel(I)).FDefaultValue.IsEqual((TFldMd)GetModel(I).GetModel(Row))) return false;
      return true;
    }
    public static class x { public static readonly TMd.MetaClass ed = new MetaClass(); }
    public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TGridMd)) { } }
  }

  public partial class TTreeGridMd
  {
    public static class ab { public static readonly TMd.MetaClass eh = new MetaClass(); }
    public new class MetaClass : TMd.MetaClass { public MetaClass() : base(typeof(TTreeGridMd)) { } }

    internal partial class TNodeManager
    {
      /// <summary>Numbers the nodes in tree order: the grid row of each (the root's is 0) and its level (the root's -1).</summary>
      internal void UpdateIndex()
      {
        int Row = 0;
        void Walk(TTreeGridNode N, int Level) { N.FRowIndex = Row++; N.FLevel = Level; for (int I = 0; I < N.ChildCount; I++) Walk(N[I], Level + 1); }
        if (GetRootExists()) Walk(Root, -1);
      }

      /// <summary>Reads what Save wrote (show-root, selection-option, the root's node tree); the grid rows
      /// of the nodes were read with the columns.</summary>
      internal void Load(IXMLNode Node)
      {
        FShowRootNode = Node.GetAttribute("show-root")?.ToString() == "1";
        string Option = Node.GetAttribute("selection-option")?.ToString();
        int O = System.Array.IndexOf(MvModelUnit.Units.MvModelUnit.TreeGridSelectionOptionStrArr, Option);
        if (O >= 0) FSelectedNodes.FSelectionOption = (TTreeGridSelectionOption)O;
        IXMLNode RootNode = Node.GetChildNodes().FindNode("root");
        if (RootNode == null) return;
        TTreeGridNode RootRow = DoCreateNode();
        FRoot = RootRow;
        LoadNode(RootRow, RootNode);
      }
      void LoadNode(TTreeGridNode N, IXMLNode X)
      {
        N.FExpanded = X.GetAttribute("x")?.ToString() != "0";
        object I = X.GetAttribute("i");
        if (I != null && I.ToString() != "") N.FImageIndex = int.Parse(I.ToString());
        for (int C = 0; C < X.GetChildNodes().GetCount(); C++)
        {
          IXMLNode CX = X.GetChildNodes().GetNode(C);
          if (CX.GetNodeName() != "c") continue;
          TTreeGridNode Child = DoCreateNode();
          N.AddChild(Child);
          LoadNode(Child, CX);
        }
      }
    }
  }
}

namespace RowUnit
{
  public partial class TCustomRow
  {
    protected internal void DoAddChild(TCustomRow aRow) => AddChild(aRow);
    /// <summary>False when the row can't go there (onto itself or below itself).</summary>
    protected internal bool DoMoveTo(TCustomRow aDest, TRMAttachMode aAttachMode)
    {
      for (var p = aDest; p != null; p = p.Parent) if (p == this) return false;
      MoveTo(aDest, aAttachMode);
      return true;
    }
    protected internal void DoDelete() => Delete();
    /// <summary>Sorts the children (and, Deep, their children) with Compare.</summary>
    protected internal void DoSortChildren(Borland.Vcl.TListSortCompare Compare, bool Deep)
    {
      FChildren.Sort((a, b) => Compare(a, b));
      if (Deep) foreach (var c in FChildren) c.DoSortChildren(Compare, true);
    }
  }

  public static class TRowListHelper
  {
    public static TCustomRow get_Items(this System.Collections.Generic.List<TCustomRow> List, int Index) => List[Index];
    public static void set_Items(this System.Collections.Generic.List<TCustomRow> List, int Index, TCustomRow Value) => List[Index] = Value;
  }
}
