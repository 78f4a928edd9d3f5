/*
 * Keeps a grid model whose rows form a tree of TTreeGridNode objects, so that a view sees only the
 * rows under expanded parents. TNodeManager owns the node tree, the selection list and the XML
 * load and save of nodes, while TTreeGridMd keeps the cell data per column and rebuilds
 * FSynchList, the flat list of visible nodes, after each change. Node operations such as AddChild,
 * MoveTo, Delete and SortChildren first change the tree, then call UpdateIndex to renumber
 * RowIndex, then move the matching column rows, and last call SyncOutline. BeginUpdate and
 * EndUpdate hold off that rebuild while many changes are made. TTreeGridSelectedNodes keeps
 * selected nodes sorted by RowIndex and decides what may be selected.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit.Units;
using SimpleObjects;
using SortedObjectListUnit;
using RowUnit;

namespace MvModelUnit
{
    [Borland.Delphi.TUnitName("MvModelUnit")]
    public partial class TTreeGridMd : TCustomGridMd
    {
        /// <summary>
        /// Visible nodes in depth-first order; built by TObjectList(false), so the list does not
        /// own the nodes and clearing it frees nothing.
        /// </summary>
        internal TObjectList FSynchList;
        /// <summary>
        /// Number of entries added to FSynchList by the last rebuild; RowCount reports this, not
        /// the total row count.
        /// </summary>
        internal int FVisibleRows;
        internal TNodeManager FNodeManager;
        /// <summary>
        /// Nesting depth of BeginUpdate calls; SyncOutline does nothing while it is above zero.
        /// </summary>
        internal int FUpdateCounter;
        internal TOnNodeCollapsedExpanded FOnNodeCollapsedExpanded;
        /// <summary>
        /// Appends Node and its visible descendants to FSynchList and returns how many were
        /// appended. A node marked FDeleting is skipped with its whole subtree. A node with Level
        /// -1 is never listed, but its children are still visited using its own Expanded flag. Any
        /// other node is listed only when ParentExpanded is true; otherwise it returns 0 at once,
        /// so a collapsed branch hides every level below it. Example: root (Level -1, expanded)
        /// with children A (collapsed, two children) and B gives 2.
        /// </summary>
        private static int SyncNode(TTreeGridMd Self, TTreeGridNode Node, bool ParentExpanded)
        {
            int Result = 0;
            if (!Node.FDeleting)
            {
                if (Node.Level != (-1))
                {
                    if (ParentExpanded)
                    {
                        Result = 1;
                        Self.FSynchList.Add(Node);
                    }
                    else
                        return Result;
                }

                for (int I = 0; I <= Node.ChildCount - 1; I++)
                  Result += SyncNode(Self, Node[I], Node.Expanded);
            }

            return Result;
        }

        /// <summary>
        /// Rebuilds the visible list from the root, which is passed ParentExpanded true, so
        /// top-level nodes follow only the root's own Expanded flag. Observers get oeChangedRow
        /// with row -1 only when NotifyView is true.
        /// </summary>
        internal void SyncOutline([Optional, DefaultParameterValue(true)] bool NotifyView)
        {
            if (FUpdateCounter == 0)
            {
                FSynchList.Clear();
                FVisibleRows = SyncNode(this, FNodeManager.Root, true);
                if (NotifyView)
                  NotifyObservers(TObserverEvent.oeChangedRow, null, -1);
            }
        }

        internal TTreeGridNode GetRootNode()
        {
            return FNodeManager.Root;
        }

        internal void SetShowRootNode([In] bool Value)
        {
            FNodeManager.ShowRootNode = Value;
        }

        internal bool GetShowRootNode()
        {
            return FNodeManager.ShowRootNode;
        }

        internal int GetSelectedCount()
        {
            return FNodeManager.FSelectedNodes.Count;
        }

        internal TTreeGridNode GetSelectedNodes([In] int Index)
        {
            return ((TTreeGridNode)(FNodeManager.FSelectedNodes.get_Items(Index)));
        }

        internal TTreeGridSelectionOption GetSelectionOption()
        {
            return FNodeManager.FSelectedNodes.SelectionOption;
        }

        /// <summary>
        /// A change clears the selection, so nodes picked under the old option do not stay selected
        /// against the new rule in OkToSelect.
        /// </summary>
        internal void SetSelectionOption([In] TTreeGridSelectionOption Value)
        {
            if (SelectionOption != Value)
            {
                FNodeManager.FSelectedNodes.SelectionOption = Value;
                ClearSelections();
            }

        }

        internal TOnCreateTreeGridNode GetOnCreateNode()
        {
            return FNodeManager.get_OnCreateNode();
        }

        internal void SetOnCreateNode([In] TOnCreateTreeGridNode Value)
        {
            FNodeManager.set_OnCreateNode(Value);
        }

        /// <summary>
        /// Total rows come from the first column model; with no columns this is 0.
        /// </summary>
        protected internal override int TotalRowCount()
        {
            int Result;
            if (FModelList != null && FModelList.Count > 0)
              Result = (FModelList.get_Items(0) as TColMd).RowCount();
            else
              Result = 0;
            return Result;
        }


        internal partial class TNodeManager : TCustomRowManager
        {
            internal TTreeGridMd FTreeGridMd;
            internal bool FShowRootNode;
            internal TTreeGridSelectedNodes FSelectedNodes;
            internal TOnCreateTreeGridNode FOnCreateNode;
            internal TTreeGridNode GetRootNode()
            {
                return ((TTreeGridNode)(DoGetRoot()));
            }

            /// <summary>
            /// Hiding the root forces it expanded, because SyncNode lets the root's Expanded flag
            /// decide whether top-level nodes show. The tree is then renumbered and the outline
            /// rebuilt with a notice to observers.
            /// </summary>
            internal void SetShowRootNode([In] bool Value)
            {
                if (FShowRootNode != Value)
                {
                    FShowRootNode = Value;
                    if (!FShowRootNode && GetRootExists())
                      Root.FExpanded = true;
                    UpdateIndex();
                    FTreeGridMd.SyncOutline(true);
                }

            }

            /// <summary>
            /// Uses the OnCreateNode handler when one is set, so a subclass of TTreeGridNode can be
            /// supplied; otherwise makes a plain node.
            /// </summary>
            internal TTreeGridNode DoCreateNode()
            {
                TTreeGridNode Result;
                if (FOnCreateNode != null)
                  Result = FOnCreateNode(this);
                else
                  Result = new TTreeGridNode(this);
                return Result;
            }

            /// <summary>
            /// The root starts expanded, and one row is added to the grid's column data for it.
            /// </summary>
            protected internal override TCustomRow DoCreateRoot()
            {
                TCustomRow Result;
                Result = DoCreateNode();
                (Result as TTreeGridNode).FExpanded = true;
                FTreeGridMd.DoAddRow();
                return Result;
            }

            /// <summary>
            /// Drops a node from the selection as it is being deleted, so the selection never holds
            /// a removed node.
            /// </summary>
            protected internal override void RowChanged(TRowCommand Command, TCustomRow aRow)
            {
                base.RowChanged(Command, aRow);
                if ((Command == TRowCommand.rcDeleting) && FSelectedNodes != null  && FSelectedNodes.Contains(((TTreeGridNode)(aRow))))
                  FSelectedNodes.Remove(aRow);
            }

            public TNodeManager(TTreeGridMd aTreeGridMd)
            {
                FTreeGridMd = aTreeGridMd;
                FSelectedNodes = new TTreeGridSelectedNodes();
            }

            /// <summary>
            /// Frees the selection list before the base class tears down the rows. Disposed_ makes
            /// a second call do nothing.
            /// </summary>
            public override void Destroy()
            {
                if (!Disposed_)
                {
                    object Temp0 = FSelectedNodes; SysUtils.FreeAndNil(ref Temp0); FSelectedNodes = Temp0 as TTreeGridSelectedNodes;
                    base.Destroy();
                    Disposed_ = true;
                }

            }

            /// <summary>
            /// Writes show-root as 1 or 0 and the selection option as the string at the option's
            /// index in TreeGridSelectionOptionStrArr; the root subtree follows under a root child
            /// only when a root exists.
            /// </summary>
            public void Save([In] IXMLNode Node)
            {
                Node.SetAttribute("show-root", (FShowRootNode ? 1 : 0));
                Node.SetAttribute("selection-option", MvModelUnit.Units.MvModelUnit.TreeGridSelectionOptionStrArr[(int)(FSelectedNodes.FSelectionOption)]);
                if (GetRootExists())
                  Root.Save(Node.AddChild("root", -1));
            }

            /// <summary>
            /// Selection is cleared before the root is deleted, so observers are told about the
            /// selected rows while they still have row indexes.
            /// </summary>
            public void DeleteAllNodes()
            {
                ClearSelections();
                DoDeleteRoot();
            }

            /// <summary>
            /// Copies the selection, empties it, then notifies each formerly selected row. Emptying
            /// first means an observer reading Selected during the notice already sees false.
            /// </summary>
            public void ClearSelections()
            {
                if (FSelectedNodes.Count != 0)
                {
                    TTreeGridSelectedNodes TempList;
                    TempList = new TTreeGridSelectedNodes();
                    try
                    {
                        TempList.Assign(FSelectedNodes);
                        FSelectedNodes.Clear();
                        for (int I = 0; I <= TempList.Count - 1; I++)
                            NotifyRowChanged(((TTreeGridNode)(TempList.get_Items(I))).RowIndex);
                    }
                    finally
                    {
                        TempList.Free();
                    }
                }

            }

            /// <summary>
            /// Selects every row from StartNode to EndNode in visual row order, walking down when
            /// StartNode's RowIndex is lower and up otherwise. Example: StartNode at row 5 and
            /// EndNode at row 2 selects 5, 4 and 3 in the loop, then 2 after it. If the walk runs
            /// off the tree without meeting EndNode, the loop ends and EndNode is still selected.
            /// Each assignment goes through OkToSelect, so the current option can refuse some
            /// nodes.
            /// </summary>
            public void SelectNodes(TTreeGridNode StartNode, TTreeGridNode EndNode)
            {
                if (StartNode == null || EndNode == null)
                  return;
                bool Down;
                Down = StartNode.RowIndex < EndNode.RowIndex;
                while (StartNode != null && !(object.Equals(StartNode, EndNode)))
                {
                    StartNode.Selected = true;
                    if (Down)
                      StartNode = StartNode.GetNextRow();
                    else
                      StartNode = StartNode.GetPrevRow();
                }

                EndNode.Selected = true;
            }

            /// <summary>
            /// The first column model is sent as the changed model, or null when the grid has no
            /// columns.
            /// </summary>
            public void NotifyRowChanged(int aRowIndex)
            {
                TColMd Model;
                if (FTreeGridMd.FModelList.Count > 0)
                  Model = ((TColMd)(FTreeGridMd.FModelList.get_Items(0)));
                else
                  Model = null;
                FTreeGridMd.NotifyObservers(TObserverEvent.oeChangedRow, Model, aRowIndex);
            }

            [Browsable(false)]
            public TTreeGridNode Root 
            { 
              get { return GetRootNode(); } 
            }

            [Browsable(false)]
            public bool ShowRootNode 
            { 
              get { return FShowRootNode; } 
              set { SetShowRootNode(value); } 
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            public TOnCreateTreeGridNode get_OnCreateNode() { return FOnCreateNode; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            public void set_OnCreateNode(TOnCreateTreeGridNode Value) { FOnCreateNode = Value; }
            [Browsable(false)]
            public event TOnCreateTreeGridNode OnCreateNode 
            { 
              [MethodImpl(MethodImplOptions.Synchronized)]
              add { set_OnCreateNode(value); }
              [MethodImpl(MethodImplOptions.Synchronized)]
              remove { if (get_OnCreateNode() == value) set_OnCreateNode(null); }
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnCreateTreeGridNode get_OnCreateNode()
        {
            return GetOnCreateNode();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnCreateNode([In] TOnCreateTreeGridNode Value)
        {
            SetOnCreateNode(Value);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnNodeCollapsedExpanded get_OnNodeCollapsedExpanded()
        {
            return FOnNodeCollapsedExpanded;
        }
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNodeCollapsedExpanded(TOnNodeCollapsedExpanded Value)
        {
            FOnNodeCollapsedExpanded = Value;
        }
        public TTreeGridMd()
        {
        }

        /// <summary>
        /// An Id without a caption is passed on with an empty caption.
        /// </summary>
        public TTreeGridMd([In] string Id) : 
          this(Id, "")
        {
        }

        public TTreeGridMd([In] string Id, [In] string Caption)
          : base(Id, Caption)
        {
            FNodeManager = new TNodeManager(this);
            FSynchList = new TObjectList(false);
        }

        /// <summary>
        /// Builds the model from XML. When a treenode_data child exists, it loads the nodes,
        /// renumbers them and rebuilds the outline. Without that child the tree stays empty.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateXml")]
        public TTreeGridMd(IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.cdNormal)] TMd.__n61fe8b8c67aa6043a72eb7fa v)
          : base(ModelElement, FileVersion, TMd.__n61fe8b8c67aa6043a72eb7fa.cdNormal)
        {
            IXMLNode Node;
            FNodeManager = new TNodeManager(this);
            FSynchList = new TObjectList(false);
            Node = ModelElement.GetChildNodes().FindNode("treenode_data");
            if (Node != null)
            {
                FNodeManager.Load(Node);
                FNodeManager.UpdateIndex();
                SyncOutline(true);
            }

        }

        /// <summary>
        /// The node manager is freed before FSynchList, which holds the nodes only as references.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                object Temp1 = FNodeManager; SysUtils.FreeAndNil(ref Temp1); FNodeManager = Temp1 as TNodeManager;
                object Temp0 = FSynchList; SysUtils.FreeAndNil(ref Temp0); FSynchList = Temp0 as TObjectList;
                base.Dispose();
                Disposed_ = true;
            }

        }

        /// <summary>
        /// Writes the node tree under treenode_data, the same child the XML constructor reads.
        /// </summary>
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, [DefaultParameterValue(null)] TWriteXmlParam Param)
        {
            IXMLNode Result;
            Result = base.ToXmlElement(ParentElement, Param);
            FNodeManager.Save(Result.AddChild("treenode_data", -1));
            return Result;
        }

        public void BeginUpdate()
        {
            FUpdateCounter++;
        }

        /// <summary>
        /// The count never drops below zero. SyncOutline is called on every EndUpdate but rebuilds
        /// only when the count reaches zero, so nested pairs rebuild once, at the outermost end.
        /// </summary>
        public void EndUpdate()
        {
            if (FUpdateCounter > 0)
              FUpdateCounter--;
            SyncOutline(true);
        }

        /// <summary>
        /// The outline is rebuilt without a notice before DoDeleteAllRows clears the column data.
        /// </summary>
        public void DeleteAllNodes()
        {
            FNodeManager.DeleteAllNodes();
            SyncOutline(false);
            DoDeleteAllRows();
        }

        public void ClearSelections()
        {
            FNodeManager.ClearSelections();
        }

        /// <summary>
        /// Visual rows outside the visible range give null nodes, and SelectNodes then does
        /// nothing.
        /// </summary>
        public void SelectNodes(int StartVisualRow, int EndVisualRow)
        {
            FNodeManager.SelectNodes(VisualRowToNode(StartVisualRow), VisualRowToNode(EndVisualRow));
        }

        public override int RowCount()
        {
            return FVisibleRows;
        }

        /// <summary>
        /// Binary search of FSynchList by RowIndex, which relies on the list being in ascending
        /// RowIndex order. A match moves H left and keeps searching, so the lowest matching
        /// position is found. A row hidden under a collapsed parent gives -1. Example: visible
        /// RowIndexes 0, 1, 4, 5 and Row 4: Mid 1 gives -3 so L is 2; Mid 2 gives 0 so Result is 2.
        /// </summary>
        public override int RowToVisualRow(int Row)
        {
            int Result;
            int Mid;
            int Cmp;
            int L;
            int H;
            Result = -1;
            L = 0;
            H = FSynchList.Count - 1;
            while (L <= H)
            {
                Mid = (L + H) >> 1;
                Cmp = ((TTreeGridNode)(FSynchList.get_Items(Mid))).RowIndex - Row;
                if (Cmp < 0)
                  L = Mid + 1;
                else
                {
                    H = Mid - 1;
                    if (Cmp == 0)
                      Result = Mid;
                }
            }

            return Result;
        }

        /// <summary>
        /// Maps a position in the visible list to a full row index; -1 outside the list.
        /// </summary>
        public override int VisualRowToRow(int VisualRow)
        {
            int Result;
            if (VisualRow >= 0 && VisualRow < FSynchList.Count)
              Result = ((TTreeGridNode)(FSynchList.get_Items(VisualRow))).RowIndex;
            else
              Result = -1;
            return Result;
        }

        public TTreeGridNode VisualRowToNode(int VisualRow)
        {
            TTreeGridNode Result;
            if (VisualRow >= 0 && VisualRow < FSynchList.Count)
              Result = ((TTreeGridNode)(FSynchList.get_Items(VisualRow)));
            else
              Result = null;
            return Result;
        }


        [Browsable(false)]
        public TTreeGridNode RootNode 
        { 
          get { return GetRootNode(); } 
        }
        [Browsable(false)]
        public bool ShowRootNode 
        { 
          get { return GetShowRootNode(); } 
          set { SetShowRootNode(value); } 
        }
        [IndexerName("SelectedNodes")]
        [Browsable(false)]
        public TTreeGridNode this[[In] int Index] 
        { 
          get { return GetSelectedNodes(Index); } 
        }
        [Browsable(false)]
        public int SelectedCount 
        { 
          get { return GetSelectedCount(); } 
        }
        [Browsable(false)]
        public TTreeGridSelectionOption SelectionOption 
        { 
          get { return GetSelectionOption(); } 
          set { SetSelectionOption(value); } 
        }
        [Browsable(false)]
        public event TOnCreateTreeGridNode OnCreateNode 
        { 
          [MethodImpl(MethodImplOptions.Synchronized)]
          add { set_OnCreateNode(value); }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove { if (get_OnCreateNode() == value) set_OnCreateNode(null); }
        }
        [Browsable(false)]
        public event TOnNodeCollapsedExpanded OnNodeCollapsedExpanded 
        { 
          [MethodImpl(MethodImplOptions.Synchronized)]
          add { set_OnNodeCollapsedExpanded(value); }
          [MethodImpl(MethodImplOptions.Synchronized)]
          remove { if (get_OnNodeCollapsedExpanded() == value) set_OnNodeCollapsedExpanded(null); }
        }
    }

    /// <summary>
    /// Selected nodes kept in RowIndex order; OwnsObjects is false, so removing a node does not
    /// free it.
    /// </summary>
    [Borland.Delphi.TUnitName("MvModelUnit")]
    public class TTreeGridSelectedNodes : TSortedObjectList
    {
        internal TTreeGridSelectionOption FSelectionOption;
        internal int CompareSelectedNodes(object Item1, object Item2)
        {
            return (Item1 as TTreeGridNode).RowIndex - (Item2 as TTreeGridNode).RowIndex;
        }

        /// <summary>
        /// tgsoNone allows a selection only while the list is empty, so at most one node is
        /// selected. tgsoMulti allows a node only if it has the same Parent as the first selected
        /// node. tgsoExtendedMulti allows any node. Any other value throws.
        /// </summary>
        internal bool OkToSelect(TTreeGridNode Node)
        {
            bool Result;
            switch (SelectionOption)
            {
                case TTreeGridSelectionOption.tgsoNone:
                  Result = Count == 0;
                  break;
                case TTreeGridSelectionOption.tgsoMulti:
                  if (Count != 0 && !(object.Equals(((TTreeGridNode)(get_Items(0))).Parent, Node.Parent)))
                    Result = false;
                  else
                    Result = true;
                  break;
                case TTreeGridSelectionOption.tgsoExtendedMulti:
                  Result = true;
                  break;
                default:
                  throw new Exception("TTreeGridSelectedNodes.OkToSelect: Invalid SelectionOption.");
            }

            return Result;
        }

        public TTreeGridSelectedNodes()
        {
            CompareEvent = CompareSelectedNodes;
            OwnsObjects = false;
        }

        /// <summary>
        /// Looks up the node through Search with the RowIndex comparer.
        /// </summary>
        public bool Contains(TTreeGridNode Node)
        {
            bool Result;
            int Index = 0;
            Result = Search(Node, ref Index);
            return Result;
        }

        /// <summary>
        /// Adds or removes the node and notifies its row. Returns false only when the node is
        /// already selected and selection is asked for; a refusal by OkToSelect, or deselecting a
        /// node that is not in the list, still returns true.
        /// </summary>
        public bool SelectNode(TTreeGridNode Node, bool Selected)
        {
            bool Result = false;
            if (Selected)
            {
                if (Node.Selected)
                  return Result;
                if (OkToSelect(Node))
                {
                    Add(Node);
                    Node.NotifyRowChanged();
                }
            }
            else if (Contains(Node))
            {
                Remove(Node);
                Node.NotifyRowChanged();
            }

            Result = true;
            return Result;
        }

        [Browsable(false)]
        public TTreeGridSelectionOption SelectionOption 
        { 
          get { return FSelectionOption; } 
          set { FSelectionOption = value; } 
        }
    }

    [Borland.Delphi.TUnitName("MvModelUnit")]
    public partial class TTreeGridNode : TCustomRow
    {
        /// <summary>
        /// Position of the node in the full row order, shared with the column data; -1 until
        /// UpdateIndex assigns it.
        /// </summary>
        internal int FRowIndex;
        internal TNodeDrawOptions FDrawOptions;
        internal int FLevel;
        internal bool FExpanded;
        /// <summary>
        /// Set while a node is being deleted so SyncNode leaves it and its subtree out of the
        /// visible list.
        /// </summary>
        internal bool FDeleting;
        internal int FImageIndex;
        internal int FStateIndex;
        internal object FData;
        /// <summary>
        /// When true, Destroy frees Data with the node.
        /// </summary>
        internal bool FOwnsData;
        /// <summary>
        /// Casts the row manager, so the node must belong to a TNodeManager.
        /// </summary>
        internal TTreeGridMd Grid()
        {
            return ((TTreeGridMd.TNodeManager)(FRowManager)).FTreeGridMd;
        }

        internal TTreeGridMd.TNodeManager Owner()
        {
            return ((TTreeGridMd.TNodeManager)(FRowManager));
        }

        /// <summary>
        /// Does nothing when the value is unchanged or Level is negative. The
        /// OnNodeCollapsedExpanded handler runs before the outline is rebuilt.
        /// </summary>
        internal void SetExpanded([In] bool Value)
        {
            if (Value != FExpanded && FLevel >= 0)
            {
                FExpanded = Value;
                if (Grid().FOnNodeCollapsedExpanded != null)
                  Grid().FOnNodeCollapsedExpanded(this);
                Grid().SyncOutline(true);
            }

        }

        /// <summary>
        /// Counts all descendants, not only direct children. Example: two children, one of which
        /// has three children, gives 2 + 3 = 5.
        /// </summary>
        internal int TotalChildCount()
        {
            int Result;
            Result = ChildCount;
            for (int I = 0; I <= ChildCount - 1; I++)
              Result += this[I].TotalChildCount();
            return Result;
        }

        internal TTreeGridNode GetParent()
        {
            return (FParent as TTreeGridNode);
        }

        internal bool GetSelected()
        {
            return Owner().FSelectedNodes.Contains(this);
        }

        /// <summary>
        /// Goes through SelectNode, so the current selection option can refuse the change.
        /// </summary>
        internal void SetSelected([In] bool Value)
        {
            Owner().FSelectedNodes.SelectNode(this, Value);
        }

        internal void NotifyRowChanged()
        {
            Owner().NotifyRowChanged(FRowIndex);
        }

        /// <summary>
        /// Every index starts at -1, and new nodes start expanded.
        /// </summary>
        public TTreeGridNode(TCustomRowManager aRowManager) : 
          base( aRowManager)
        {
            FRowIndex = -1;
            FLevel = -1;
            FImageIndex = -1;
            FStateIndex = -1;
            FExpanded = true;
        }

        public override void Destroy()
        {
            if (!Disposed_)
            {
                if (FOwnsData)
                {
                    object Temp0 = FData; SysUtils.FreeAndNil(ref Temp0); FData = Temp0;
                }

                base.Destroy();
                Disposed_ = true;
            }

        }

        /// <summary>
        /// Creates the node, adds a grid row, attaches it as the last child, and renumbers so the
        /// new node has its RowIndex before DoInsertRow uses it. The outline is rebuilt without a
        /// notice to observers.
        /// </summary>
        public TTreeGridNode AddChild()
        {
            TTreeGridNode Result;
            Result = Owner().DoCreateNode();
            Grid().DoAddRow();
            DoAddChild(Result);
            Owner().UpdateIndex();
            Grid().DoInsertRow(Result.RowIndex);
            Grid().SyncOutline(false);
            return Result;
        }

        /// <summary>
        /// After the tree move succeeds and rows are renumbered, RowIndex is the new position, and
        /// the node plus its Total descendants, Total + 1 rows, are moved in the column data.
        /// Moving down repeats Move(OldRowIndex, RowIndex + Total): old 2, new 5, Total 1 calls
        /// Move(2, 6) twice. Moving up moves each row in turn: old 5, new 2, Total 1 calls Move(5,
        /// 2) then Move(6, 3).
        /// </summary>
        public void MoveTo([In] TTreeGridNode DestRow, [In] TRMAttachMode AttachMode)
        {
            int I;
            int OldRowIndex;
            OldRowIndex = RowIndex;
            if (DoMoveTo(DestRow, AttachMode))
            {
                Owner().UpdateIndex();
                int Total;
                Total = TotalChildCount();
                if (OldRowIndex < RowIndex)
                {
                    for (I = Total; I >= 0; I--)
                      Grid().Move(OldRowIndex, RowIndex + Total, true);
                }
                else
                {
                    for (I = 0; I <= Total; I++)
                      Grid().Move(OldRowIndex + I, RowIndex + I, true);
                }

                Grid().SyncOutline(true);
            }

        }

        /// <summary>
        /// Deletes Total + 1 rows at RowIndex, the node and all its descendants; each deletion
        /// shifts the next row into that index. FDeleting is set first so the rebuild already
        /// leaves the subtree out, and DoDelete detaches the node only after the rows and outline
        /// are updated.
        /// </summary>
        public void Delete()
        {
            int I;
            FDeleting = true;
            int Total = TotalChildCount();
            for (I = 0; I <= Total; I++)
                Grid().DoDeleteRow(RowIndex, false);
            Owner().UpdateIndex();
            Grid().SyncOutline(true);
            DoDelete();
        }

        public bool HasChildren()
        {
            return base.DoHasChildren();
        }

        /// <summary>
        /// Marks only the direct children as deleting, which hides their subtrees in SyncNode, then
        /// deletes the Total descendant rows just below this node. Children are detached last, from
        /// the end of the list.
        /// </summary>
        public void DeleteChildren()
        {
            int I;
            if (ChildCount != 0)
            {
                for (I = 0; I <= ChildCount - 1; I++)
                    this[I].FDeleting = true;
                int Total;
                Total = TotalChildCount();
                for (I = 1; I <= Total; I++)
                  Grid().DoDeleteRow(RowIndex + 1, false);
                Owner().UpdateIndex();
                Grid().SyncOutline(true);
                for (I = ChildCount - 1; I >= 0; I--)
                    this[I].DoDelete();
            }

        }

        public TTreeGridNode GetNextRow()
        {
            return (base.DoGetNextRow() as TTreeGridNode);
        }

        public TTreeGridNode GetPrevRow()
        {
            return (base.DoGetPrevRow() as TTreeGridNode);
        }

        public TTreeGridNode GetNextSibling()
        {
            return (base.DoGetNextSibling() as TTreeGridNode);
        }

        /// <summary>
        /// Only expansion as x (1 or 0), the image index as i when it is not -1, and children as c
        /// elements are written.
        /// </summary>
        public virtual void Save([In] IXMLNode Node)
        {
            Node.SetAttribute("x", (FExpanded ? 1 : 0));
            if (FImageIndex != (-1))
              Node.SetAttribute("i", FImageIndex);
            for (int I = 0; I <= ChildCount - 1; I++)
              this[I].Save(Node.AddChild("c", -1));
        }

        /// <summary>
        /// Reads the cell at this node's row from the column model at position Col.
        /// </summary>
        public TFldMd GetCell(int Col)
        {
            return ((TFldMd)(Grid().GetModel(Col).GetModel(FRowIndex)));
        }

        public TFldMd GetCell(string Col)
        {
            return ((TFldMd)(Grid().FindModel(Col, false).GetModel(RowIndex)));
        }

        /// <summary>
        /// True when every column's value at this row equals its DefaultValue, and true when there
        /// are no columns. Once a column differs, the result stays false for the rest of the loop.
        /// </summary>
        public bool EmptyRow()
        {
            bool Result = false;
            TTreeGridMd G;
            TColMd Model;
            Result = true;
            G = Grid();
            for (int I = 0; I <= G.ModelCount() - 1; I++)
            {
                Model = ((TColMd)(G.GetModel(I)));
                if (!Result || !(Model.DefaultValue.IsEqual(Model.GetValue(RowIndex))))
                  Result = false;
                else
                  Result = true;
            }

            return Result;
        }

        public TTreeGridNode GetChild([In] int Index)
        {
            return (FChildren.get_Items(Index) as TTreeGridNode);
        }

        public void SetChild([In] int Index, [In] TTreeGridNode Value)
        {
            FChildren.set_Items(Index, Value);
        }

        /// <summary>
        /// Collects RowIndex values in depth-first order, starting with P itself.
        /// </summary>
        private static void AddRowIndexes(TTreeGridNode P, [In] TObjectList IndexList)
        {
            IndexList.Add(new TIntegerObject(P.RowIndex));
            for (int I = 0; I <= P.ChildCount - 1; I++)
                AddRowIndexes(P[I], IndexList);
        }

        /// <summary>
        /// UpdateIndex runs first so RowIndex is current, and DoSortChildren then reorders the
        /// nodes. The RowIndex values collected next are still the positions from before the sort,
        /// now listed in the new order. QuickSortTreeGridRows gets that list with the grid, and a
        /// last UpdateIndex renumbers the nodes to their new positions.
        /// </summary>
        public void SortChildren(TListSortCompare Compare, bool Deep)
        {
            TObjectList IndexList;
            Owner().UpdateIndex();
            DoSortChildren(Compare, Deep);
            IndexList = new TObjectList();
            try
            {
                AddRowIndexes(this, IndexList);
                MvModelUnit.Units.MvModelUnit.QuickSortTreeGridRows(IndexList, 0, IndexList.Count - 1, MvModelUnit.Units.MvModelUnit.CompareIntegerObject, Grid());
            }
            finally
            {
                IndexList.Free();
            }

            Owner().UpdateIndex();
        }

        [Browsable(false)]
        public int RowIndex 
        { 
          get { return FRowIndex; } 
        }
        [Browsable(false)]
        public int Level 
        { 
          get { return FLevel; } 
        }
        [Browsable(false)]
        public bool Expanded 
        { 
          get { return FExpanded; } 
          set { SetExpanded(value); } 
        }
        [Browsable(false)]
        public int ImageIndex 
        { 
          get { return FImageIndex; } 
          set { FImageIndex = value; } 
        }
        [Browsable(false)]
        public int StateIndex 
        { 
          get { return FStateIndex; } 
          set { FStateIndex = value; } 
        }
        [Browsable(false)]
        public TNodeDrawOptions DrawOptions 
        { 
          get { return FDrawOptions; } 
        }
        [Browsable(false)]
        public bool Selected 
        { 
          get { return GetSelected(); } 
          set { SetSelected(value); } 
        }
        [Browsable(false)]
        public TTreeGridNode Parent 
        { 
          get { return GetParent(); } 
        }
        [IndexerName("Children")]
        [Browsable(false)]
        public TTreeGridNode this[[In] int Index] 
        { 
          get { return GetChild(Index); } 
          set { SetChild(Index, value); } 
        }
        [Browsable(false)]
        public int ChildCount 
        { 
          get { return base.ChildCount; } 
        }
        [Browsable(false)]
        public int ListIndex 
        { 
          get { return base.ListIndex; } 
        }
        [Browsable(false)]
        public object Data 
        { 
          get { return FData; } 
          set { FData = value; } 
        }
        [Browsable(false)]
        public bool OwnsData 
        { 
          get { return FOwnsData; } 
          set { FOwnsData = value; } 
        }
    }
}
