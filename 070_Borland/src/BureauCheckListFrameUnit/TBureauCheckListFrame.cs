/*
 * Shows a client's checklist of operations as a tree with check boxes, for one operation type and
 * one fiscal year, all read from a shared facade singleton. Init must run first: it sets the
 * facade's client and fiscal year, fills the combo box with operation types, chooses one through
 * the optional callback, and builds the tree. The facade's selected type and year decide what
 * Operations returns, so FillTree sets OperationTypeId before reading. Combo-box items and tree
 * nodes carry objects created here, and these are freed before each refill and in Destroy. Each
 * check-box toggle is sent to the server at once. Refresh reloads everything and SelectItemInTree
 * moves focus to the next unchecked item.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace BureauCheckListFrameUnit
{
    public class TBureauCheckListFrame : TFrame
    {
        // htOnStateIcon
        private const int HitTestOnStateIcon = 512;
        // htOnItem, htOnIcon, htOnLabel and htOnStateIcon
        private const int HitTestOnItemAreas = 680;
        private const int CM_SHOWINGCHANGED = 45081;

        public TImageList ImageList1;
        public TTreeView TreeView;
        public TLabel Label1;
        public TLabel ClientNumberLabel;
        public TLabel Label2;
        public TLabel Label3;
        public TComboBox OperationComboBox;
        public TBitBtn PrevYearBitBtn;
        public TBitBtn NextYearBitBtn;
        public TLabel FinancialYearLabel;
        public TBitBtn EditBitBtn;
        public TLabel Label5;
        public TLabel NameLabel;
        public TLabel Label7;
        public TLabel SsnLabel;
        public TImageList ImageList2;
        public TPopupMenu PopupMenu1;
        public TMenuItem CommentItem;
        public TMenuItem ActivateInactivateItem;
        internal TBureauChecklistSettings FBureauChecklistSettings;
        /// <summary>
        /// Optional callback that receives copies of the operation types and returns the index to
        /// select.
        /// </summary>
        internal TOnSelectSelectedOperationType FOnSelectSelectedOperationType;
        /// <summary>
        /// Node whose hint is currently set, so the hint is only rebuilt when the mouse moves onto
        /// a different node.
        /// </summary>
        internal TTreeNode FLastHintNode;
        /// <summary>
        /// Last mouse position over the tree, kept because the click handler gets no coordinates
        /// and needs them for its hit test.
        /// </summary>
        internal int FMouseX;
        internal int FMouseY;

        public TBureauCheckListFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Converts to the COM boolean form the facade uses: true becomes -1 and false becomes 0.
        /// </summary>
        private static Borland.Delphi.WordBool ToWordBool(bool Value)
        {
            return (Borland.Delphi.WordBool)(short)(Value ? -1 : 0);
        }

        /// <summary>
        /// Treats any nonzero value as true, not only -1.
        /// </summary>
        private static bool IsTrue(Borland.Delphi.WordBool Value)
        {
            return (short)Value != 0;
        }

        /// <summary>
        /// Toggles only when the click landed on the state icon, which is tested at the position
        /// recorded by TreeViewMouseMove. A click on the label only selects the node.
        /// </summary>
        public void TreeViewClick(object Sender)
        {
            if ((((int)TreeView.GetHitTestInfoAt(FMouseX, FMouseY)) & HitTestOnStateIcon) != 0 && (TreeView.Selected != null))
                ToggleTreeViewCheckBoxes(TreeView.Selected, 1, 2);
            CheckEditButtonEnabled();
        }

        public void TreeViewKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Only key code 32 toggles the selected node's check box. The edit button is updated
            // only when a node is selected.
            if ((Key == 32 /* #32 */))
            {
                if (TreeView.Selected != null)
                {
                    ToggleTreeViewCheckBoxes(TreeView.Selected, 1, 2);
                    CheckEditButtonEnabled();
                }
            }
        }

        public void OperationComboBoxChange(object Sender)
        {
            FillTree();
            CheckYearNavigatorEnabled();
            SelectItemInTree();
        }

        public void PrevYearBitBtnClick(object Sender)
        {
            MoveYear(false);
        }

        public void NextYearBitBtnClick(object Sender)
        {
            MoveYear(true);
        }

        public void TreeViewKeyUp(object Sender, ref ushort Key, TShiftState Shift)
        {
            // Key codes 38 and 40 change the selection after the key is released, so the edit
            // button is rechecked then.
            if ((Key == 38 /* #38 */) || (Key == 40 /* #40 */))
                CheckEditButtonEnabled();
        }

        /// <summary>
        /// Right-clicking a node selects it, so the menu items act on that node. Setting Handled
        /// when no node is hit stops the menu from showing over empty space.
        /// </summary>
        public void TreeViewContextPopup(object Sender, TPoint MousePos, ref bool Handled)
        {
            TTreeNode node = ((TTreeView)Sender).GetNodeAt(MousePos.X, MousePos.Y);

            if (node != null)
                (Sender as TTreeView).Selected = node;
            else
                Handled = true;
        }

        public void CommentItemClick(object Sender)
        {
            if (TreeView.Selected != null)
            {
                TOperationBase OperationBase = (TreeView.Selected.Data as TOperationBase);

                if (OperationBase != null)
                {
                    // Root nodes stand for the client level, and every other node is a child
                    // operation.
                    bool IsClient = (TreeView.Selected.Parent == null);

                    // A true result means a note was saved, so the data is reloaded to show the
                    // new comment icon and tooltip.
                    if (BureauNotesFormUnit.TBureauNotesForm.ShowDlg(BureauNotesFormUnit.TBureauNotesForm.MetaClass.Instance, OperationBase, IsClient))
                    {
                        Refresh();
                        SelectItemInTree();
                    }
                }
            }
        }

        public void TreeViewMouseMove(object Sender, TShiftState Shift, int X, int Y)
        {
            FMouseX = X;
            FMouseY = Y;
            TTreeView TreeView;

            if (Sender is TTreeView)
                TreeView = (Sender as TTreeView);
            else
                return;
            TTreeNode HintNode = TreeView.GetNodeAt(X, Y);
            THitTests HitTests = TreeView.GetHitTestInfoAt(X, Y);
            // The hint is only touched when the mouse enters a different node. CancelHint hides
            // the old node's hint first.
            if (!object.Equals(FLastHintNode, HintNode))
            {
                Borland.Vcl.Units.Forms.Application.CancelHint();

                // The hint is updated only when every hit flag falls within the item areas, which
                // also holds when no flag is set. Otherwise FLastHintNode keeps its old value.
                if (((int)HitTests & ~HitTestOnItemAreas) == 0)
                {
                    FLastHintNode = HintNode;
                    TreeView.Hint = (NodeHint(HintNode));
                }
            }
        }

        public void ActivateInactivateItemClick(object Sender)
        {
            if (TreeView.Selected != null)
            {
                TOperationBase OperationBase = (TreeView.Selected.Data as TOperationBase);

                if (OperationBase != null)
                {
                    string ErrorString;
                    // Asks the server to flip the item's activation. On success the tree is
                    // reloaded because activation decides whether the node shows a check box. On
                    // failure the server's error text is shown and nothing is reloaded.
                    if (IsTrue(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaClass.Instance).SetCheckpointActivated(OperationBase.Id, ToWordBool(!OperationBase.IsActivated), out ErrorString)))
                    {
                        Refresh();
                        SelectItemInTree();
                    }
                    else
                        Borland.Vcl.Units.Dialogs.ShowMessage(ErrorString);
                }
            }
        }

        internal void FillOperations()
        {
            // The old objects are freed before Clear drops the strings that carry them.
            FreeOperationsTypeItems();
            OperationComboBox.Clear();
            object OperationTypes = BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaClass.Instance).OperationTypes;
            // The variant array is walked over its first dimension, and each item is read from
            // column 0 of that row. Entries that don't support the interface show a message and
            // are skipped.
            for (int i = Variants.VarArrayLowBound(OleVariantHelper.op_Implicit(OperationTypes), 1), _stop = Variants.VarArrayHighBound(OleVariantHelper.op_Implicit(OperationTypes), 1); i <= _stop; i += 1)
            {
                BureauServerNetToComAPI.IBureauOperationType OperationType;
                object SupportedItem;

                if (Borland.Vcl.Units.SysUtils.Supports(OleVariantHelper.get_Items(OperationTypes, new int[] { i, 0 }), typeof(BureauServerNetToComAPI.IBureauOperationType).TypeHandle, out SupportedItem))
                {
                    OperationType = (SupportedItem as BureauServerNetToComAPI.IBureauOperationType);
                    // Each combo item owns a new TOperationType, and FreeOperationsTypeItems
                    // releases it later.
                    OperationComboBox.AddItem(OperationType.Name, new TOperationType(OperationType.Id, OperationType.PeriodBound, OperationType.Name));
                }
                else
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("TBureauCheckListFrame.FillOperations: FBureauFacade.OperationTypes returned unknown interface");
                }

            }
        }

        internal void FillTree()
        {
            FreeOperationBaseItems();
            TreeView.Items.Clear();

            // With no operation type selected, the tree stays empty.
            if (OperationComboBox.ItemIndex != -1)
            {
                TTreeNode LastChildNode = null;
                BureauServerTalkUnit.TBureauOperationStatusFacadeTalk FBureauFacade = BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaClass.Instance);
                // This must be set before Operations is read, because the facade returns the
                // operations of the selected type.
                FBureauFacade.OperationTypeId = ((OperationComboBox.Items.get_Objects(OperationComboBox.ItemIndex) as TOperationType).Id);
                object FOperations = FBureauFacade.Operations;

                for (int i = Variants.VarArrayLowBound(OleVariantHelper.op_Implicit(FOperations), 1), _stop = Variants.VarArrayHighBound(OleVariantHelper.op_Implicit(FOperations), 1); i <= _stop; i += 1)
                {
                    BureauServerNetToComAPI.IBureauOperationBase OurItem;
                    object SupportedItem;
                    if (Borland.Vcl.Units.SysUtils.Supports(OleVariantHelper.get_Items(FOperations, new int[] { i, 0 }), typeof(BureauServerNetToComAPI.IBureauOperationBase).TypeHandle, out SupportedItem))
                    {
                        OurItem = (SupportedItem as BureauServerNetToComAPI.IBureauOperationBase);
                        // Each top-level item is added after the previous one at root level, and
                        // AddItems adds its children recursively.
                        LastChildNode = AddItems(LastChildNode, OurItem, false);
                    }
                    else
                    {
                        Borland.Vcl.Units.Dialogs.ShowMessage("TBureauCheckListFrame.FillTree: Interface is of wrong type!");
                    }

                }
            }
            TreeView.FullExpand();
        }

        internal void CheckYearNavigatorEnabled()
        {
            BureauServerTalkUnit.TBureauOperationStatusFacadeTalk FBureauFacade = BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaClass.Instance);
            PrevYearBitBtn.Enabled = IsTrue(FBureauFacade.PreviousFiscalYearExists());
            NextYearBitBtn.Enabled = IsTrue(FBureauFacade.NextFiscalYearExists());
        }

        internal void Refresh()
        {
            // An Id of -1 means nothing was selected, and no item is expected to match it.
            int Id = -1;

            if (OperationComboBox.ItemIndex > -1)
                Id = (OperationComboBox.Items.get_Objects(OperationComboBox.ItemIndex) as TOperationType).Id;
            FillOperations();

            if (OperationComboBox.Items.Count > 0)
            {

                // The selection is restored by Id, because refilling can change the item order.
                // Example: type Id 7 at index 2 comes back at index 0, so index 0 is selected. If
                // Id 7 is gone, the first entry is used.
                for (int i = 0, _stop = OperationComboBox.Items.Count - 1; i <= _stop; i += 1)
                    if (((OperationComboBox.Items.get_Objects(i) as TOperationType).Id == Id))
                    {
                        OperationComboBox.ItemIndex = i; break;
                    }
                if (OperationComboBox.ItemIndex == -1)
                    OperationComboBox.ItemIndex = 0;
            }

            FillTree();
        }

        /// <summary>
        /// Only flips between the two given state values. Nodes with any other state, such as -1
        /// for templates or inactive items, are left as they are and nothing is sent for them.
        /// </summary>
        internal void ToggleTreeViewCheckBoxes(TTreeNode Node, int cUnChecked, int cChecked)
        {
            if (Node != null)
            {

                if ((Node.StateIndex == cUnChecked))
                    Node.StateIndex = (cChecked);

                else
                    if ((Node.StateIndex == cChecked))
                    Node.StateIndex = (cUnChecked);

                // This also runs when the state was neither value, but UpdateCheckBoxChanged sends
                // nothing for those nodes.
                UpdateCheckBoxChanged(Node);
            }
        }

        internal void UpdateCheckBoxChanged(TTreeNode Node)
        {
            TOperationBase OperationBase = (Node.Data as TOperationBase);
            if (OperationBase != null)
            {

                // Templates carry no status of their own and inactive items show no check box, so
                // nothing is sent to the server for them. Each toggle is saved to the server
                // immediately, with no batching.
                if (!(OperationBase.IsTemplate) && OperationBase.IsActivated)
                {
                    // State 2 means checked, and the local copy is kept in step with what is sent.
                    OperationBase.IsChecked = ((Node.StateIndex == 2));
                    BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaClass.Instance).SetOperationStatus(OperationBase.Id, ToWordBool(OperationBase.IsChecked));
                }
            }
        }

        internal void CheckEditButtonEnabled()
        {
            EditBitBtn.Enabled = (TreeView.Selected != null);
        }

        internal void FreeOperationsTypeItems()
        {

            // Only the attached objects are freed here, and the strings stay until the list is
            // cleared.
            for (int i = (OperationComboBox.Items.Count - 1); i >= 0; i--)
            {
                Borland.Delphi.TObjectHelper.Free(OperationComboBox.Items.get_Objects(i));
            }
        }

        internal void FreeOperationBaseItems()
        {

            for (int i = TreeView.Items.Count - 1; i >= 0; i--)
                (TreeView.Items[i].Data as TOperationBase).Free();
        }

        /// <summary>
        /// Returns copies, so the callback can't touch the combo box's own objects. Init frees the
        /// list after the call.
        /// </summary>
        internal TObjectList GetOperationTypeList()
        {
            TOperationType OperationType;
            TObjectList Result = new TObjectList();

            for (int i = 0, _stop = OperationComboBox.Items.Count - 1; i <= _stop; i += 1)
            {
                OperationType = (OperationComboBox.Items.get_Objects(i) as TOperationType);
                Result.Add(new TOperationType(OperationType.Id, OperationType.PeriodBound, OperationType.Name));
            }
            return Result;
        }

        /// <summary>
        /// Finds where work continues: after the last checked node in tree order, skipping every
        /// node that has a checked ancestor, then down to the first leaf. If no node is checked,
        /// the first leaf is used. If the result is itself checked, the last unchecked node is used
        /// instead. Example: items A(1), a1(2), a2(1), B(1). The scan from the end finds a1
        /// checked. Its next node, a2, has an unchecked parent A, so a2 is returned.
        /// </summary>
        internal TTreeNode FindFirstUnselectedNode()
        {
            TTreeNode ActiveItem;
            TTreeNode Result = null;
            for (int i = TreeView.Items.Count - 1; i >= 0; i--)
                if (TreeView.Items[i].StateIndex == 2) // Checked
                {
                    ActiveItem = TreeView.Items[i].GetNext();

                    while ((ActiveItem != null) && AllParentsChecked(ActiveItem))
                        ActiveItem = ActiveItem.GetNext();

                    if (ActiveItem != null)
                    {

                        while (ActiveItem.HasChildren)
                            ActiveItem = ActiveItem.getFirstChild();
                        Result = ActiveItem;
                    }
                    else
                        Result = TreeView.Items[TreeView.Items.Count - 1];

                    break;
                }
            if (((Result == null)) && (TreeView.Items.Count > 0))
            {
                Result = TreeView.Items[0];

                while (Result.HasChildren)
                    Result = Result.getFirstChild();
            }

            // This can happen when the result is a descended leaf or a fallback node that is
            // already checked.
            if (((Result != null) && (Result.StateIndex == 2)))
            {

                for (int i = TreeView.Items.Count - 1; i >= 0; i--)
                    if (((TreeView.Items[i].StateIndex == 1)))
                    {
                        Result = TreeView.Items[i]; break;
                    }
            }
            return Result;
        }

        internal void MoveYear(bool MoveForward)
        {
            BureauServerTalkUnit.TBureauOperationStatusFacadeTalk FBureauFacade = BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaClass.Instance);

            // The facade's current year changes first, and everything after it reads from the new
            // year.
            if (MoveForward)
                FBureauFacade.MoveNextFiscalYear();
            else
                FBureauFacade.MovePreviousFiscalYear();
            FinancialYearLabel.Caption = (FBureauFacade.CurrentFiscalYearName());
            CheckYearNavigatorEnabled();
            Refresh();
            SelectItemInTree();
        }

        [Borland.Delphi.MessageMethod(CM_SHOWINGCHANGED)]
        public virtual void CMShowingChanged(ref TMessage M)
        {
            // The frame is filled during Init, before it is visible, when the tree can't take
            // focus yet. So the selection is made here, once the frame is showing.
            base.CMShowingChanged(ref M);

            if (Showing)
                SelectItemInTree();
        }

        /// <summary>
        /// Hint text is the operation's tooltip, or an empty string when the node carries no
        /// operation.
        /// </summary>
        internal string NodeHint(TTreeNode tn)
        {
            TOperationBase OperationBase;
            string Result;
            OperationBase = (tn.Data as TOperationBase);

            if (OperationBase != null)
                Result = (OperationBase.ToolTip);
            else
                Result = Borland.Vcl.Units.SysUtils.EmptyStr;
            return Result;
        }

        public override void Destroy()
        {
            if (!(Disposed_))
            {
                // The attached objects are freed before the base teardown destroys the controls
                // that hold them.
                FreeOperationsTypeItems();
                FreeOperationBaseItems();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public void SelectItemInTree()
        {
            TTreeNode activeItem = FindFirstUnselectedNode();
            if ((activeItem != null) && (TreeView.CanFocus()))
            {
                activeItem.Selected = true;

                // Steps back at most three nodes before scrolling, so the selected node appears
                // with up to three nodes of context above it. Example: if the fifth node is
                // selected, the second node is made visible.
                for (int i = 0; ((activeItem.GetPrev() != null) && (i <= 2)); i += 1)
                    activeItem = activeItem.GetPrev();
                activeItem.MakeVisible();
                TreeView.SetFocus();
                CheckEditButtonEnabled();
            }
        }

        public void FreeObjects()
        {
            FreeOperationsTypeItems();
            FreeOperationBaseItems();
        }

        public void Init(TBureauChecklistSettings aBureauChecklistSettings)
        {
            FBureauChecklistSettings = aBureauChecklistSettings;
            int operationTypeIndex = -1;

            BureauServerTalkUnit.TBureauOperationStatusFacadeTalk TalkInstance = BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.GetInstance(BureauServerTalkUnit.TBureauOperationStatusFacadeTalk.MetaClass.Instance);
            // Client, fiscal year, signature and system type are set on the shared facade before
            // any data is read, because every later call depends on them.
            TalkInstance.ClientGuid = aBureauChecklistSettings.ClientGuid;
            TalkInstance.SuggestFiscalYear(aBureauChecklistSettings.StartDate, aBureauChecklistSettings.EndDate);
            TalkInstance.AdministratorSignature = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorName;
            TalkInstance.SystemTypeId = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.SystemTypeId;
            FLastHintNode = null;
            ClientNumberLabel.Caption = (TalkInstance.ClientNumber());
            NameLabel.Caption = (TalkInstance.Name());
            FinancialYearLabel.Caption = (TalkInstance.CurrentFiscalYearName());
            SsnLabel.Caption = (TalkInstance.Ssn());

            // Warns when the organisation number is empty, which suggests the wrong client is
            // selected, but loading still continues.
            if (string.IsNullOrEmpty(TalkInstance.Ssn()))
                Borland.Vcl.Units.Dialogs.ShowMessage("TBureauCheckListFrame.Init: Organisationsnumret är tomt. Kontrollera att rätt klient är vald.");
            FillOperations();

            if (FOnSelectSelectedOperationType != null)
            {
                TObjectList OperationTypeList = GetOperationTypeList();

                try
                {
                    operationTypeIndex = FOnSelectSelectedOperationType.Invoke(OperationTypeList);
                }
                finally
                {
                    OperationTypeList.Free();
                }
            }

            // The callback's index is used only when it is within range. Otherwise the first entry
            // is selected if any exist. Example: with 3 types, an index of 5 or -1 falls back to
            // 0.
            if (operationTypeIndex >= 0 && (operationTypeIndex < OperationComboBox.Items.Count))
                OperationComboBox.ItemIndex = operationTypeIndex;
            else
                if (OperationComboBox.Items.Count > 0)
                OperationComboBox.ItemIndex = 0;
            CheckYearNavigatorEnabled();
            FillTree();
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TOnSelectSelectedOperationType get_OnSelectSelectedOperationType() => FOnSelectSelectedOperationType;

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSelectSelectedOperationType(TOnSelectSelectedOperationType value) => FOnSelectSelectedOperationType = value;

        /// <summary>
        /// Adding a handler replaces any previous one instead of combining them. Removing one
        /// clears the field only when the same delegate is stored.
        /// </summary>
        [Browsable(false)]
        public event TOnSelectSelectedOperationType OnSelectSelectedOperationType
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add => set_OnSelectSelectedOperationType(value);
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (FOnSelectSelectedOperationType == value)
                    set_OnSelectSelectedOperationType(null);
            }
        }

        /// <summary>
        /// Builds one node, and its whole subtree through recursion, from a server item. When
        /// AddChild is false, the node is added at the same level as Sibling, and a null Sibling
        /// adds it at root level. The returned node lets FillTree chain the next top-level item
        /// after it.
        /// </summary>
        internal TTreeNode AddItems(TTreeNode Sibling, BureauServerNetToComAPI.IBureauOperationBase Item, bool AddChild)
        {
            object Children = ComToDotNetHelpersUnit.TComToDotNetHelpers.ArrayToOleVariant(Item.Children);
            TTreeNode Result;
            // Each node owns this object through Data until FreeOperationBaseItems frees it.
            TOperationBase OperationBase = new TOperationBase(Item.Id, Item.IsChecked, Item.IsTemplate, Item.Name, Item.ClosedBy, Item.ClosingDate, Item.CommentedBy, Item.CommentedDate, Item.Comment, Item.ToolTip, Item.IsActivated);

            if (AddChild)
                Result = TreeView.Items.AddChildObject(Sibling, Item.Name, OperationBase);
            else
                Result = TreeView.Items.AddObject(Sibling, Item.Name, OperationBase);

            // Templates and inactive items get state -1, so they show no check box. Other items
            // get 1 for unchecked or 2 for checked.
            if (Item.IsTemplate || !Item.IsActivated)
                Result.StateIndex = -1;
            else
                if (!Item.IsChecked)
                Result.StateIndex = 1;
            else
                Result.StateIndex = 2;

            // A null or empty comment leaves the node without an image. A non-empty comment shows
            // image 1.
            if (Item.Comment?.Length > 0)
            {
                Result.ImageIndex = 1;
                Result.SelectedIndex = 1;
            }
            else
            {
                Result.ImageIndex = -1;
                Result.SelectedIndex = -1;
            }

            for (int i = Variants.VarArrayLowBound(OleVariantHelper.op_Implicit(Children), 1), _stop = Variants.VarArrayHighBound(OleVariantHelper.op_Implicit(Children), 1); i <= _stop; i += 1)
            {
                BureauServerNetToComAPI.IBureauOperationBase OurItem;
                object SupportedItem;

                if (Borland.Vcl.Units.SysUtils.Supports(OleVariantHelper.get_Items(Children, new int[] { i, 0 }), typeof(BureauServerNetToComAPI.IBureauOperationBase).TypeHandle, out SupportedItem))
                {
                    OurItem = (SupportedItem as BureauServerNetToComAPI.IBureauOperationBase);
                    AddItems(Result, OurItem, true);
                }
                else
                {
                    Borland.Vcl.Units.Dialogs.ShowMessage("TBureauCheckListFrame.FillTree.AddItems: Interface is of wrong type!");
                }
            }
            return Result;
        }


        /// <summary>
        /// Returns true as soon as any ancestor has state 2, checking from the parent upward. A
        /// root node returns false.
        /// </summary>
        internal bool AllParentsChecked(TTreeNode aNode)
        {
            bool Result = false;
            TTreeNode Parent;

            Parent = aNode.Parent;
            while (Parent != null)
            {
                if (Parent.StateIndex == 2)
                {
                    Result = true;
                    break;
                }
                aNode = aNode.Parent; Parent = aNode.Parent;
            }
            return Result;
        }
    }

}
