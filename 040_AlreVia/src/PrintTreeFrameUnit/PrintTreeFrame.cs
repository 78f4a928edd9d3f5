using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using MvModelUnit;
using MvViewUnit;
using MvModelViewControlsUnit;
using MvEndlessControlUnit;
using CYVEVIASettingsUnit;
using IImageBuilderUnit;
using DelphiUnityUnit;

namespace PrintTreeFrameUnit
{
#if PRINTTREE_COLUMN_REPEAT // repeat of LogoSettingsFormUnit/ManagerTypesUnit.cs (its order: Col3Width is cSettingsText)
    /// <summary>
    /// Logical columns of the print tree, in their left-to-right order when all are shown. A hidden
    /// column drops out of the grid, so a visible grid index is not the same as this value.
    /// </summary>
    public enum TPrintTreeFrameColumn
    {
        cText,
        cPrintCount,
        cSettingsText,
        cOptionButton
    }
#endif

    /// <summary>
    /// Frame that shows a print tree as a checkable tree grid with a copy count and a settings
    /// column. Tick states are kept consistent between a node, its children and its parents.
    /// </summary>
    public partial class TPrintTreeFrame : TFrame
    {
        /// <summary>
        /// Only columns the user may resize are stored, so a fixed width never overwrites a
        /// remembered one. FillTree reads the same keys back.
        /// </summary>
        public void MvEndlessChangedColumnsWidth(object Sender)
        {
            if (GetMvEndlessColumn(TPrintTreeFrameColumn.cText).Sizing)
            {
                TMEPSettings.GetInstance().WriteInteger("PrintDlg", "Col0Width", GetMvEndlessColumn(TPrintTreeFrameColumn.cText).Width, false);
            }

            if (GetMvEndlessColumn(TPrintTreeFrameColumn.cSettingsText).Sizing)
            {
                TMEPSettings.GetInstance().WriteInteger("PrintDlg", "Col3Width", GetMvEndlessColumn(TPrintTreeFrameColumn.cSettingsText).Width, false);
            }
        }

        /// <summary>
        /// Up and Down move through visible rows. Enter and Space toggle printing on the text
        /// column or open the settings dialog on the button column; the key is then cleared so the
        /// grid does not act on it too.
        /// </summary>
        public void MvEndlessKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (!(null == PrintTree))
            {
                if (Key == 38)
                    FocusedNode().GetPrevRow();
                else if (Key == 40)
                    FocusedNode().GetNextRow();
                else if (Key == 13 || Key == 32)
                {
                    // MvEndless.Col is a visible index, so it has to be mapped back to the logical
                    // column before comparing.
                    if (GetRealColumn(MvEndless.Col) == TPrintTreeFrameColumn.cText)
                    {
                        // Editing is stopped first so the text editor does not write its value
                        // back after the print count has changed.
                        MvEndless.StopEditing();
                        SetResetPrintOuts();
                    }
                    else if (GetRealColumn(MvEndless.Col) == TPrintTreeFrameColumn.cOptionButton)
                    {
                        if ((FocusedNode().Data as PrintTreeUnit.TPrintNode).HasSettingsDialog())
                            OpenSettingsDialog();
                    }

                    // Setting Key to zero marks the key as handled.
                    Key = 0;
                }
            }
        }

        public void EditMvButtonClick(object Sender)
        {
            TTreeGridNode CurrNode = FocusedNode();
            if (!(null == CurrNode))
            {
                if ((CurrNode.Data as PrintTreeUnit.TPrintNode).HasSettingsDialog())
                    OpenSettingsDialog();
            }
        }

        /// <summary>
        /// Returns true when the grid should draw the cell specially. On the button column this
        /// holds only for rows whose node has a settings dialog, so no button appears on other
        /// rows.
        /// </summary>
        public bool MvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState)
        {
            bool retVal;
            if (GetRealColumn(ACol) == TPrintTreeFrameColumn.cOptionButton)
            {
                // Grid rows include the fixed header rows, while model rows do not. With one fixed
                // row, grid row 3 is model row 2.
                TTreeGridNode CurrNode = ((TTreeGridMd) MvComponentsModelManager.Model).VisualRowToNode(ARow - MvEndless.FixedRows);
                if (!(null == CurrNode))
                {
                    if ((CurrNode.Data as PrintTreeUnit.TPrintNode).HasSettingsDialog())
                        retVal = true;
                    else
                        retVal = false;
                }
                else
                    retVal = false;
            }
            else
                retVal = true;

            return retVal;
        }

        /// <summary>
        /// Enables the settings button and the count editor only for nodes that support them.
        /// </summary>
        public void MvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
        {
            TTreeGridNode CurrNode = ((TTreeGridMd) MvComponentsModelManager.Model).VisualRowToNode(ARow - MvEndless.FixedRows);
            if (null == CurrNode)
                return;
            EditMvButton.Enabled = (CurrNode.Data as PrintTreeUnit.TPrintNode).HasSettingsDialog();
            NumberSpinMvEdit.Enabled = (CurrNode.Data as PrintTreeUnit.TPrintNode).HasNumberOfPrintOutsSelection();
        }

        public void MvEndlessImageClicked(object Sender, TTreeGridNode Node, int Row)
        {
            if (Node != null && Node.Data != null)
            {
                SetResetPrintOuts(Node);
            }
        }

        /// <summary>
        /// Only changes coming from the "spin" column model, the copy count, spread to parents and
        /// children. IndexOf returns -1 when the text is missing, so Ind is 0 in that case.
        /// </summary>
        public void MvComponentViewUpdated(TView View, IObserverMessage Msg)
        {
            int Ind = Msg.GetAddress().GetAsString().IndexOf("spin") + 1;
            if (Ind > 0)
                UpdateParentNodesPrintCount(FocusedNode());
        }

        /// <summary>
        /// Image indexes into StateImageList for unchecked, checked and partly checked.
        /// </summary>
        internal const byte cImageFalse = 0;
        internal const byte cImageTrue = 1;
        internal const byte cImageGrayed = 2;
        /// <summary>
        /// Cell indexes within a grid node, matching the column models added in the constructor.
        /// These do not depend on which grid columns are hidden.
        /// </summary>
        internal const byte cTextColIndex = 0;
        internal const byte cPrintCountColIndex = 1;
        internal const byte cSettingsColIndex = 2;
        internal TTreeGridMd FGridMd;
        internal PrintTreeUnit.TPrintTreeRoot FPrintTree;
        /// <summary>
        /// One slot per TPrintTreeFrameColumn. Null means the column is shown; otherwise the slot
        /// holds a copy of the removed column.
        /// </summary>
        internal TMvEndlessColumn[] FHiddenColumns;

        public TStrMvEdit SettingStrMvEdit;
        public TView MvComponentView;
        public TModelManager MvComponentsModelManager;
        public TMvButton EditMvButton;
        public TMvEndless MvEndless;
        public TSpinMvEdit NumberSpinMvEdit;
        public TImageList StateImageList;
        public TStrMvEdit TextStrMvEdit;

        public void InitColors(TColor ActiveCell, TColor ActiveRow)
        {
            MvEndless.ColorActiveCell = ActiveCell;
            MvEndless.ColorActiveRow = ActiveRow;
        }

        /// <summary>
        /// Takes ownership of PrintTree and loads it into the grid. Returns false when the tree is
        /// null or has only empty headlines; in that case the tree is freed and FPrintTree becomes
        /// null.
        /// </summary>
        public bool FillTree(PrintTreeUnit.TPrintTreeRoot PrintTree)
        {
            bool retVal;
            TFillTreeState State = new TFillTreeState();
            State.GridHasSettingButton = false;
            retVal = false;
            if (!(null == PrintTree))
            {
                // Empty headlines are removed before the count check, so a tree made only of empty
                // headlines counts as empty.
                PrintTree.RemoveEmptyHeadlines();
                if (PrintTree.Count == 0)
                {
                    PrintTree.Free();
                    PrintTree = null;
                }

                FPrintTree = PrintTree;
                retVal = !(null == FPrintTree);
                if (!(null == FPrintTree))
                {
                    // Lets the print tree ask the frame to refresh the tick images after it
                    // changes itself.
                    FPrintTree.SetUpdateVisualCallBack(UpdateVisual);
                    State.FocusDone = false;
                    // Only resizable columns take the stored width. The current width is the
                    // default when nothing has been stored yet.
                    if (GetMvEndlessColumn(TPrintTreeFrameColumn.cText).Sizing)
                    {
                        GetMvEndlessColumn(TPrintTreeFrameColumn.cText).Width = TMEPSettings.GetInstance()
                                                                                    .ReadInteger("PrintDlg", "Col0Width",
                                                                                                 GetMvEndlessColumn(
                                                                                                     TPrintTreeFrameColumn
                                                                                                         .cText).Width,
                                                                                                 false);
                    }

                    if (GetMvEndlessColumn(TPrintTreeFrameColumn.cSettingsText).Sizing)
                    {
                        GetMvEndlessColumn(TPrintTreeFrameColumn.cSettingsText).Width = TMEPSettings.GetInstance()
                                                                                            .ReadInteger("PrintDlg",
                                                                                                         "Col3Width",
                                                                                                         GetMvEndlessColumn(
                                                                                                             TPrintTreeFrameColumn
                                                                                                                 .cSettingsText)
                                                                                                             .Width,
                                                                                                         false);
                    }

                    State.GridMd = (TTreeGridMd) MvComponentsModelManager.Model;
                    MvEndless.BeginUpdate();
                    State.GridMd.BeginUpdate();
                    // The model is detached from its manager while it is rebuilt, so views are not
                    // told about every added node. The finally block reattaches it even if filling
                    // throws.
                    State.GridMd.ModelManager = null;

                    try
                    {
                        State.GridMd.DeleteAllNodes();
                        FillTree_Local(ref State, FPrintTree, null);
                    }
                    finally
                    {
                        State.GridMd.EndUpdate();
                        State.GridMd.ModelManager = MvComponentsModelManager;
                        MvEndless.EndUpdate();
                    }

                    // The option button column is hidden when no node has a settings dialog.
                    if (!State.GridHasSettingButton)
                        set_ColumnsVisible(TPrintTreeFrameColumn.cOptionButton, false);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the node under the grid cursor, or null when no model is set. The row is
        /// converted from grid rows to model rows.
        /// </summary>
        public TTreeGridNode FocusedNode()
        {
            TTreeGridNode retVal = null;
            if (!(null == MvComponentsModelManager.Model))
                retVal = ((TTreeGridMd) MvComponentsModelManager.Model).VisualRowToNode(MvEndless.Row - MvEndless.FixedRows);

            return retVal;
        }

        public void RepaintFrame()
        {
            MvEndless.Repaint();
        }

        public int GetNumberOfRows()
        {
            return ((TGridMd) MvComponentsModelManager.Model).RowCount();
        }

        public int GetSelectedRow()
        {
            return MvEndless.Row - MvEndless.FixedRows;
        }

        /// <summary>
        /// Index is a model row; the fixed rows are added to get the grid row.
        /// </summary>
        public void SetSelectedRow(int Index)
        {
            MvEndless.Row = Index + MvEndless.FixedRows;
        }

        public void UpdateScale()
        {
        }

        [Browsable(false)]
        public PrintTreeUnit.TPrintTreeRoot PrintTree
        {
            get { return FPrintTree; }
        }

        [IndexerName("ColumnSizing")]
        [Browsable(false)]
        public bool this[TPrintTreeFrameColumn aCol]
        {
            get { return GetColumnSizing(aCol); }
            set { SetColumnSizing(aCol, value); }
        }

        public bool get_ColumnsVisible(TPrintTreeFrameColumn aCol)
        {
            return GetColumnsVisible(aCol);
        }

        public void set_ColumnsVisible(TPrintTreeFrameColumn aCol, bool Value)
        {
            SetColumnsVisible(aCol, Value);
        }

        public int get_ColumnWidth(TPrintTreeFrameColumn aCol)
        {
            return GetColumnWidth(aCol);
        }

        public void set_ColumnWidth(TPrintTreeFrameColumn aCol, int Value)
        {
            SetColumnWidth(aCol, Value);
        }

        [Browsable(false)]
        public double NumberMaxValue
        {
            get { return GetNumberMaxValue(); }
            set { SetNumberMaxValue(value); }
        }

        internal void UpdateVisual()
        {
            UpdateTree();
        }

        /// <summary>
        /// Expects a focused node. When the dialog is confirmed, the settings text is refreshed. A
        /// node with zero copies is then switched on, on the assumption that a user who changed
        /// settings wants it printed.
        /// </summary>
        internal void OpenSettingsDialog()
        {
            TTreeGridNode CurrNode = FocusedNode();
            if ((CurrNode.Data as PrintTreeUnit.TPrintNode).OpenSettingsDialog())
            {
                (CurrNode.GetCell(cSettingsColIndex) as TStrMd).Value = (CurrNode.Data as PrintTreeUnit.TPrintNode).
                                                                            SettingsString;
                if ((CurrNode.Data as PrintTreeUnit.TPrintNode).NumberOfPrintOuts == 0)
                    SetResetPrintOuts(CurrNode);
            }
        }

        /// <summary>
        /// A headline with a copy count passes that count down: a positive count selects all
        /// children with that count, and zero clears them.
        /// </summary>
        internal void CopyPrintOutsToChildren(PrintTreeUnit.TPrintNode PrintNode)
        {
            if (PrintNode.IsHeadline && PrintNode.HasNumberOfPrintOutsSelection())
            {
                if (PrintNode.NumberOfPrintOuts > 0)
                    PrintNode.SelectAll(PrintNode.NumberOfPrintOuts);
                else
                    PrintNode.UnSelectAll();
            }
        }

        /// <summary>
        /// Toggles the node between 0 and 1 copies, then updates the related nodes. Node defaults
        /// to the focused one. Nodes without a copy count are ignored.
        /// </summary>
        internal void SetResetPrintOuts(TTreeGridNode Node = null)
        {
            if (Node == null)
                Node = FocusedNode();

            if (Node == null || !((PrintTreeUnit.TPrintNode) Node.Data).HasNumberOfPrintOutsSelection())
                return;

            if (!(null == PrintTree))
            {
                if ((Node.Data as PrintTreeUnit.TPrintNode).NumberOfPrintOuts > 0)
                    (Node.Data as PrintTreeUnit.TPrintNode).NumberOfPrintOuts = 0;
                else
                    (Node.Data as PrintTreeUnit.TPrintNode).NumberOfPrintOuts = 1;

                UpdateParentNodesPrintCount(Node);
            }
        }

        /// <summary>
        /// Once a node is unchecked, every checked ancestor that has a count is unchecked too, so a
        /// parent never stays fully on with a child off. The walk stops at the first node that
        /// still has copies.
        /// </summary>
        internal void RemovePrintOutTreeTopIfRemovedBelow(PrintTreeUnit.TPrintNode PrintNode)
        {
            while (PrintNode.NumberOfPrintOuts == 0 && PrintNode.ParentNode != null)
            {
                if (PrintNode.ParentNode.HasNumberOfPrintOutsSelection() && PrintNode.ParentNode.NumberOfPrintOuts > 0)
                    PrintNode.ParentNode.NumberOfPrintOuts = 0;
                PrintNode = PrintNode.ParentNode;
            }
        }

        /// <summary>
        /// Walks from ParentPrintNode up to the root. An unchecked ancestor with a count is set to
        /// 1 when all of its direct children have copies. A node with no children passes this test
        /// and is set to 1 as well.
        /// </summary>
        internal void AddPrintOutTreeTopIfAllCheckedBelow(PrintTreeUnit.TPrintNode ParentPrintNode)
        {
            if (ParentPrintNode != null)
            {
                do
                {
                    int i;
                    bool Found = true;
                    if (ParentPrintNode.HasNumberOfPrintOutsSelection() && ParentPrintNode.NumberOfPrintOuts == 0)
                    {
                        i = 0;
                        while (Found && i < ParentPrintNode.Count)
                        {
                            Found = ((PrintTreeUnit.TPrintNode)ParentPrintNode[i]).NumberOfPrintOuts > 0;
                            i++;
                        }

                        if (Found)
                            ParentPrintNode.NumberOfPrintOuts = 1;
                    }
                    ParentPrintNode = ParentPrintNode.ParentNode;
                } while (ParentPrintNode != null);
            }
        }

        /// <summary>
        /// Order matters: children are updated from the node first, then ancestors are unchecked,
        /// then ancestors are rechecked. Only after that are the images refreshed from the final
        /// counts.
        /// </summary>
        internal void UpdateParentNodesPrintCount(TTreeGridNode Node)
        {
            if (!((null == Node) || (null == Node.Data)))
            {
                CopyPrintOutsToChildren(Node.Data as PrintTreeUnit.TPrintNode);
                RemovePrintOutTreeTopIfRemovedBelow(Node.Data as PrintTreeUnit.TPrintNode);
                AddPrintOutTreeTopIfAllCheckedBelow((Node.Data as PrintTreeUnit.TPrintNode).ParentNode);
                UpdateTree();
                MvEndless.Repaint();
            }
        }

        internal bool GetColumnSizing(TPrintTreeFrameColumn aCol)
        {
            return GetMvEndlessColumn(aCol).Sizing;
        }

        internal void SetColumnSizing(TPrintTreeFrameColumn aCol, bool Value)
        {
            GetMvEndlessColumn(aCol).Sizing = Value;
        }

        internal bool GetColumnsVisible(TPrintTreeFrameColumn aCol)
        {
            // A column is visible exactly when it has no hidden copy.
            return (null == FHiddenColumns[(byte) aCol]);
        }

        /// <summary>
        /// A hidden column is kept as a copy so it can be put back at its logical place.
        /// GetVisibleIndex counts only visible columns before it.
        /// </summary>
        internal void SetColumnsVisible(TPrintTreeFrameColumn aCol, bool Value)
        {
            if ((get_ColumnsVisible(aCol)) != Value)
            {
                int Ind = GetVisibleIndex(aCol);
                if (Value)
                {
                    MvEndless.Columns.Insert(Ind, FHiddenColumns[(byte) aCol]);
                    FHiddenColumns[(byte) aCol] = null;
                }
                else
                {
                    FHiddenColumns[(byte) aCol] = MvEndless.Columns[Ind].CreateCopy();
                    MvEndless.Columns.Delete(Ind);
                }

                MvEndless.Invalidate();
            }
        }

        internal int GetColumnWidth(TPrintTreeFrameColumn aCol)
        {
            return GetMvEndlessColumn(aCol).Width;
        }

        internal void SetColumnWidth(TPrintTreeFrameColumn aCol, int Value)
        {
            GetMvEndlessColumn(aCol).Width = Value;
        }

        internal double GetNumberMaxValue()
        {
            return NumberSpinMvEdit.MaxValue;
        }

        /// <summary>
        /// Values outside 0 to 10000 are ignored, and the rest are rounded. For example, 2.6
        /// becomes 3.
        /// </summary>
        internal void SetNumberMaxValue(double Value)
        {
            if (Value >= 0 && Value <= 10000)
                NumberSpinMvEdit.MaxValue = (int) Math.Round(Value);
        }

        /// <summary>
        /// Refreshes the tick images of every row, starting at the root and following GetNextRow.
        /// </summary>
        internal void UpdateTree()
        {
            TTreeGridMd Md = (TTreeGridMd) MvComponentsModelManager.Model;
            MvEndless.BeginUpdate();
            Md.BeginUpdate();
            try
            {
                UpdateTree_local(Md.RootNode);
            }
            finally
            {
                Md.EndUpdate();
                MvEndless.EndUpdate();
            }
        }

        /// <summary>
        /// Counts the visible columns before aCol. For example, with cPrintCount hidden,
        /// cSettingsText has visible index 1.
        /// </summary>
        internal int GetVisibleIndex(TPrintTreeFrameColumn aCol)
        {
            int retVal = 0;
            for (TPrintTreeFrameColumn i = TPrintTreeFrameColumn.cText, _b = aCol; i <= _b; i++)
            {
                if (i != aCol && FHiddenColumns[(byte) i] == null)
                    retVal++;
            }

            return retVal;
        }

        /// <summary>
        /// Maps a visible grid index to a logical column by skipping hidden ones. The skip loop
        /// never goes past cOptionButton, which is taken as the last column.
        /// </summary>
        internal TPrintTreeFrameColumn GetRealColumn(int aVisibleCol)
        {
            TPrintTreeFrameColumn retVal = GetRealColumn_local(this, TPrintTreeFrameColumn.cText);
            while (aVisibleCol-- > 0)
            {
                retVal = GetRealColumn_local(this, (TPrintTreeFrameColumn) ((byte) retVal + 1));
            }

            return retVal;
        }

        /// <summary>
        /// Returns the live grid column when the column is shown, or else its stored copy. This
        /// lets sizing and width work in both states.
        /// </summary>
        internal TMvEndlessColumn GetMvEndlessColumn(TPrintTreeFrameColumn aCol)
        {
            TMvEndlessColumn retVal;
            if ((get_ColumnsVisible(aCol)))
                retVal = MvEndless.Columns[GetVisibleIndex(aCol)];
            else
                retVal = FHiddenColumns[(byte) aCol];

            return retVal;
        }

        /// <summary>
        /// Virtual data source for the copy-count cell. It reads the count straight from the print
        /// node, and nodes without a count show 0.
        /// </summary>
        internal int GetVirtualNumberOfPrintOuts(TIntMd Md)
        {
            int retVal = 0;
            if (Md.VirtualData != null)
            {
                PrintTreeUnit.TPrintNode PrintNode = (PrintTreeUnit.TPrintNode) Md.VirtualData;
                if (PrintNode.HasNumberOfPrintOutsSelection())
                    retVal = PrintNode.NumberOfPrintOuts;
            }

            return retVal;
        }

        internal void SetVirtualNumberOfPrintOuts(TIntMd Md, int Value)
        {
            if (Md.VirtualData != null)
            {
                PrintTreeUnit.TPrintNode PrintNode = (PrintTreeUnit.TPrintNode)Md.VirtualData;
                if (PrintNode.HasNumberOfPrintOutsSelection())
                    PrintNode.NumberOfPrintOuts = Value;
            }
        }

        public TPrintTreeFrame(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
            // Four slots, one for each TPrintTreeFrameColumn value.
            FHiddenColumns = new TMvEndlessColumn[4];
            if (MvComponentsModelManager.Model == null)
            {
                FGridMd = new TTreeGridMd("grid", "");
            }
            // These models are added in the same order as the cell index constants cTextColIndex,
            // cPrintCountColIndex and cSettingsColIndex.
            FGridMd.AddModel(new TColMd("text", new TStrMd("", "")), true);
            TIntMd Md = new TIntMd("", 0);
            Md.set_OnVirtualGetData(GetVirtualNumberOfPrintOuts);
            Md.set_OnVirtualSetData(SetVirtualNumberOfPrintOuts);
            FGridMd.AddModel(new TColMd("spin", Md), true);
            FGridMd.AddModel(new TColMd("setting", new TStrMd("", "")), true);
            TPrintTreeFrameColumn aCol;
            MvComponentsModelManager.Model = FGridMd;
            for (aCol = TPrintTreeFrameColumn.cText; aCol <= TPrintTreeFrameColumn.cOptionButton; aCol++)
            {
                FHiddenColumns[(byte) aCol] = null;
            }

            // The image size is scaled from 96 dpi. For example, a 16 pixel image at 144 dpi
            // becomes 24 pixels. The list is rebuilt only when the screen dpi is not 96.
            int ImageHeight = (int) Math.Round(StateImageList.Height * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96d);
            int ImageWidth = (int) Math.Round(StateImageList.Width * Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96d);
            if (Borland.Vcl.Units.Forms.Screen.PixelsPerInch != 96)
            {
                TImageList il = new TImageList(this);
                IImageBuilder ib = (IImageBuilder) TDelphiUnity.GetInstance().Resolve(typeof(IImageBuilder));
                ib.BuildImageList(Units.PrintTreeFrameUnit.ImageKeys, ImageWidth, ImageHeight, TColor.clWhite, il);
                // Assign copies the built images, so the temporary list can be freed right after.
                StateImageList.Assign(il);
                il.Free();
            }
        }

        /// <summary>
        /// Frees any stored copies of hidden columns. Slots for visible columns are null.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                for (TPrintTreeFrameColumn aCol = TPrintTreeFrameColumn.cText; aCol <= TPrintTreeFrameColumn.cOptionButton; aCol++)
                {
                    FHiddenColumns[(byte) aCol]?.Free();
                    FHiddenColumns[(byte) aCol] = null;
                }

                base.Destroy();
                Disposed_ = true;
            }
        }

        private struct TFillTreeState
        {
            public bool GridHasSettingButton;
            public bool FocusDone;
            public TTreeGridMd GridMd;
        }

        /// <summary>
        /// Adds a grid row for each node with a non-empty caption. Children of a node without a
        /// caption are added under the nearest ancestor that has a row, or under the grid root.
        /// Expansion is set after the children exist.
        /// </summary>
        static void FillTree_Local(ref TFillTreeState State, PrintTreeUnit.TPrintNode Node, TTreeGridNode ParentItem)
        {
            TTreeGridNode item = null;
            if (!(null == Node))
            {
                if (Node.Caption != "")
                {
                    if (null == ParentItem)
                        item = State.GridMd.RootNode.AddChild();
                    else
                        item = ParentItem.AddChild();

                    (item.GetCell(cTextColIndex) as TStrMd).Value = Node.Caption;
                    (item.GetCell(cSettingsColIndex) as TStrMd).Value = Node.SettingsString;
                    item.ImageIndex = Node.StateIndex;
                    if (Node.HasNumberOfPrintOutsSelection())
                    {
                        (item.GetCell(cPrintCountColIndex) as TIntMd).VirtualData = Node;
                        if (Node.NumberOfPrintOuts > 0)
                            item.StateIndex = cImageTrue;
                        else if (Node.AnyPrintoutSelected())
                            item.StateIndex = cImageGrayed;
                        else
                            item.StateIndex = cImageFalse;
                    }
                    else
                        item.StateIndex = -1;

                    if (Node.HasSettingsDialog() && !State.GridHasSettingButton)
                        State.GridHasSettingButton = true;
                    item.Data = Node;
                    if (!Node.IsHeadline && !State.FocusDone)
                    {
                        State.FocusDone = true;
                    }
                }

                for (int i = 0; i <= Node.Count - 1; i++)
                {
                    FillTree_Local(ref State, Node[i] as PrintTreeUnit.TPrintNode, item);
                }

                if (null != item)
                    item.Expanded = Node.NodeDefaultExpanded;
            }
        }

        static void UpdateTree_local(TTreeGridNode Item)
        {
            if (null != Item)
            {
                PrintTreeUnit.TPrintNode Node = (PrintTreeUnit.TPrintNode) Item.Data;
                if (Node?.HasNumberOfPrintOutsSelection() == true)
                {
                    if (Node.NumberOfPrintOuts > 0)
                        Item.StateIndex = cImageTrue;
                    else if (Node.AnyPrintoutSelected())
                        Item.StateIndex = cImageGrayed;
                    else
                        Item.StateIndex = cImageFalse;
                }

                // Moves on through the next row, not the children, so the whole grid is covered in
                // row order.
                UpdateTree_local(Item.GetNextRow());
            }
        }

        /// <summary>
        /// Returns aCol, or the first visible column after it. cOptionButton is never tested.
        /// </summary>
        static TPrintTreeFrameColumn GetRealColumn_local(TPrintTreeFrame Self, TPrintTreeFrameColumn aCol)
        {
            TPrintTreeFrameColumn retVal = aCol;
            while (retVal <= TPrintTreeFrameColumn.cSettingsText && Self.FHiddenColumns[(byte) retVal] != null)
                retVal = (TPrintTreeFrameColumn) ((byte) retVal + 1);

            return retVal;
        }
    }
}
