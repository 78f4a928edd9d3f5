/*
 * Shows the query guide items of the singleton TQueryGuideManager as a tree and passes the user's
 * save, save-as, close, open and print commands to callbacks set by the host. At run time the
 * constructor registers ModelChanged with the manager. Model events then rebuild the whole tree,
 * or add, rebuild or remove one top-level storage-unit branch, and FormShow also rebuilds the
 * tree. Node text, font colour and icons are not stored when nodes are built; the draw and image
 * handlers work them out from Node.Data each time a node is painted. The selected node and
 * FActiveAOItem decide what each callback receives. FHitTest carries the last mouse-up position
 * from TreeViewMouseUp to the expand and collapse handlers.
 */
namespace QueryGuideManagerViewUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using ContentManagerUnit;
    using QueryGuideManagerUnit;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    [TUnitName("QueryGuideManagerViewUnit")]
    public partial class TQueryGuideManagerView : TFrame
    {
        public TImageList ImageList;
        public TPopupMenu PopupMenu;
        public TImageList ActiveImageList;
        public TTreeView TreeView;
        public TActionList ActionList;
        public TAction SelectAction;
        public TAction SaveAction;
        public TAction SaveAsAction;
        public TAction CloseAction;
        public TMenuItem Select1;
        public TMenuItem Save1;
        public TApplicationEvents ApplicationEvents;
        public TAction PrintAction;
        public TMenuItem Separator1;
        public TMenuItem Saveas1;
        public TMenuItem Separator2;
        public TMenuItem Printdocument1;
        public TMenuItem Separator3;
        public TMenuItem Close1;
        public TAction OpenAction;
        public TAction DocumentInfoAction;
        public TAction FindDocumentAction;
        public TAction ViewInfoAction;
        public TAction PrintWPAction;
        public TAction PrintVLMAction;
        public TMenuItem PrintText;
        public TMenuItem PrintFrom;
        public TMenuItem Open;

        /// <summary>
        /// Each callback holds at most one handler. When one is null, its action's Update handler
        /// hides the action and its Execute handler does nothing.
        /// </summary>
        internal TNotifyEvent FOnSave;
        internal TNotifyEvent FOnSaveAs;
        internal TNotifyEvent FOnClose;
        internal TNotifyEvent FOnPrint;
        internal TNotifyEvent FOnOpen;

        /// <summary>
        /// Clears and rebuilds the tree each time the frame is shown, so every root ends up fully
        /// expanded again.
        /// </summary>
        public void FormShow(object Sender)
        {
            this.BuildTree();
        }

        /// <summary>
        /// Every node must carry a TQueryGuideItem in Data, because the casts read it without a
        /// null check. A StateIndex of -1 clears the state image and 1 marks the active item. Item
        /// types with no case here keep whatever image index they already had.
        /// </summary>
        public void TreeViewGetImageIndex(object Sender, TTreeNode Node)
        {
            TAOItemType type = (Node.Data as TQueryGuideItem).ItemType;
            Node.StateIndex = -1;
            if ((Node.Data as TQueryGuideItem).IsActive)
            {
                Node.StateIndex = 1;
            }
            switch (type)
            {
                case TAOItemType.aoitStorageUnit:
                    // A storage unit with unsaved changes gets image 3 and an unchanged one gets
                    // 2. ApplicationEventsIdle triggers the repaint that moves a node between the
                    // two.
                    if ((Node.Data as TQueryGuideStorageUnitItem).StorageUnit.GetAnythingChanged())
                    {
                        Node.ImageIndex = 3;
                        Node.SelectedIndex = 3;
                        return;
                    }
                    Node.ImageIndex = 2;
                    Node.SelectedIndex = 2;
                    break;

                case TAOItemType.aoitDelf:
                    Node.ImageIndex = 4;
                    Node.SelectedIndex = 4;
                    break;

                case TAOItemType.aoitWP:
                    // Only a WP item with a WpId of 0 or more that also passes the compiled check
                    // gets image 8. For example, WpId -1 gets image 10 without the compiled check
                    // running.
                    if (((Node.Data as TQueryGuideWPItem).WpId >= 0) && (Node.Data as TQueryGuideWPItem).CheckIfWPItemIsCompiled())
                    {
                        Node.ImageIndex = 8;
                        Node.SelectedIndex = 8;
                        return;
                    }
                    Node.ImageIndex = 10;
                    Node.SelectedIndex = 10;
                    break;

                case TAOItemType.aoitVlm:
                    Node.ImageIndex = 6;
                    Node.SelectedIndex = 6;
                    break;
            }
        }

        /// <summary>
        /// Null in the designer, so BuildTree then leaves the tree empty.
        /// </summary>
        internal TQueryGuideManager QGM;
        /// <summary>
        /// Holds where the last mouse-up landed. The expanding and collapsing handlers read it and
        /// reset it, so one click affects at most one expand or collapse.
        /// </summary>
        internal THitTests FHitTest;

        /// <summary>
        /// Makes the selected node's item the active one. FActiveAOItem stays set after this until the
        /// tree is rebuilt or its storage unit is deleted, and the print actions then prefer it over
        /// whatever is currently selected.
        /// </summary>
        public void SelectActionExecute(object Sender)
        {
            if (this.TreeView.Selected != null)
            {
                this.FActiveAOItem = this.TreeView.Selected.Data as TQueryGuideItem;
                this.FActiveAOItem.Select();
                this.TreeView.Repaint();
            }
        }

        /// <summary>
        /// Expansion is allowed when no hit is recorded, as after keyboard input or a reset in
        /// ModelChanged, or when the click was on the expand button. A click whose hit has no
        /// htOnButton flag, such as one on the label, is refused.
        /// </summary>
        public void TreeViewExpanding(object Sender, TTreeNode Node, ref Boolean AllowExpansion)
        {
            AllowExpansion = (this.FHitTest == default(THitTests)) || ((this.FHitTest & THitTests.htOnButton) != default(THitTests));
            this.FHitTest = default(THitTests);
        }

        public void TreeViewMouseUp(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y)
        {
            this.FHitTest = this.TreeView.GetHitTestInfoAt(X, Y);
        }

        public void TreeViewCollapsing(object Sender, TTreeNode Node, ref Boolean AllowCollapse)
        {
            AllowCollapse = (this.FHitTest == default(THitTests)) || ((this.FHitTest & THitTests.htOnButton) != default(THitTests));
            this.FHitTest = default(THitTests);
        }

        /// <summary>
        /// Enter runs SelectAction. Setting Key to 0 marks the key as handled, so the tree view
        /// does not also act on it.
        /// </summary>
        public void TreeViewKeyDown(object Sender, ref UInt16 Key, TShiftState Shift)
        {
            if (Key == 13)
            {
                this.SelectAction.Execute();
                Key = 0;
            }
        }

        /// <summary>
        /// Passes the Root of the selected item, not the item itself. The handler reads
        /// TreeView.Selected without a check and relies on SaveActionUpdate to disable the action
        /// when nothing is selected.
        /// </summary>
        public void SaveActionExecute(object Sender)
        {
            if (this.FOnSave != null)
                this.FOnSave((this.TreeView.Selected.Data as TQueryGuideItem).Root);
        }

        /// <summary>
        /// Node text is reset from Data.ToString() on every draw, so model renames appear on the
        /// next repaint without a rebuild. Only Delf items that are not selected get a grey or
        /// black font, so selected nodes keep the selection colours.
        /// </summary>
        public void TreeViewCustomDrawItem(TCustomTreeView Sender, TTreeNode Node, TCustomDrawState State, ref bool DefaultDraw)
        {
            Node.Text = Node.Data.ToString();
            if ((Node.Data is TQueryGuideDelfItem) && ((State & TCustomDrawState.cdsSelected) == default(TCustomDrawState)))
            {
                if (TContentManager.GetInstance().IsDynamicCreate((Node.Data as TQueryGuideDelfItem).FormName))
                {
                    this.TreeView.Canvas.Font.Color = TColor.clGray;
                }
                else
                {
                    this.TreeView.Canvas.Font.Color = TColor.clBlack;
                }
            }
            // Leaves the drawing itself to the tree view, using the font colour set above.
            DefaultDraw = true;
        }

        /// <summary>
        /// Setting Done to true lets the application wait for the next message instead of calling
        /// this handler again at once. Each idle pass repaints the tree only if the change manager
        /// reports a change.
        /// </summary>
        public void ApplicationEventsIdle(object Sender, ref bool Done)
        {
            Done = true;
            if (TStorageUnitChangedManager.GetInstance().IsChanged())
            {
                this.TreeView.Repaint();
            }
        }

        public void SaveActionUpdate(object Sender)
        {
            this.SaveAction.Enabled = this.TreeView.Selected != null;
            this.SaveAction.Visible = this.FOnSave != null;
        }

        public void SaveAsActionExecute(object Sender)
        {
            if (this.FOnSaveAs != null)
                this.FOnSaveAs((this.TreeView.Selected.Data as TQueryGuideItem).Root);
        }

        public void SaveAsActionUpdate(object Sender)
        {
            this.SaveAsAction.Enabled = this.TreeView.Selected != null;
            this.SaveAsAction.Visible = this.FOnSaveAs != null;
        }

        public void CloseActionExecute(object Sender)
        {
            if (this.FOnClose != null)
                this.FOnClose((this.TreeView.Selected.Data as TQueryGuideItem).Root);
        }

        public void CloseActionUpdate(object Sender)
        {
            this.CloseAction.Enabled = this.TreeView.Selected != null;
            this.CloseAction.Visible = this.FOnClose != null;
        }

        /// <summary>
        /// Suppresses the context menu when the tree has no nodes.
        /// </summary>
        public void TreeViewContextPopup(object Sender, TPoint MousePos, ref bool Handled)
        {
            Handled = this.TreeView.Items.Count == 0;
        }

        /// <summary>
        /// Prefers the active item, passed as is, over the Root of the selected item. For example,
        /// with a WP item active under storage unit A and a node under B selected, the WP item is
        /// printed.
        /// </summary>
        public void PrintWPActionExecute(object Sender)
        {
            if (this.FOnPrint != null)
            {
                if (this.FActiveAOItem != null)
                    this.FOnPrint(this.FActiveAOItem);
                else
                    this.FOnPrint((this.TreeView.Selected.Data as TQueryGuideItem).Root);
            }
        }

        public void PrintWPActionUpdate(object Sender)
        {
            // Both print Update handlers drive PrintAction as well as their own action objects.
            this.PrintAction.Enabled = this.TreeView.Selected != null;
            // Can be enabled with no selection as long as an item is active, which matches the
            // fallback in PrintWPActionExecute.
            this.PrintWPAction.Enabled = (this.TreeView.Selected != null) || (this.FActiveAOItem != null);
            this.PrintAction.Visible = this.FOnPrint != null;
        }

        public void PrintVlmActionExecute(object Sender)
        {
            if (this.FOnPrint != null)
            {
                if (this.FActiveAOItem != null)
                    this.FOnPrint(this.FActiveAOItem);
                else
                    this.FOnPrint((this.TreeView.Selected.Data as TQueryGuideItem).Root);
            }
        }

        public void PrintVlmActionUpdate(object Sender)
        {
            this.PrintAction.Enabled = this.TreeView.Selected != null;
            this.PrintVLMAction.Enabled = (this.TreeView.Selected != null) || (this.FActiveAOItem != null);
            this.PrintAction.Visible = this.FOnPrint != null;
        }

        public void OpenActionUpdate(object Sender)
        {
            this.OpenAction.Enabled = this.TreeView.Selected != null;
            this.OpenAction.Visible = this.FOnOpen != null;
        }

        public void OpenActionExecute(object Sender)
        {
            if (this.FOnOpen != null)
                this.FOnOpen((this.TreeView.Selected.Data as TQueryGuideItem).Root);
        }

        /// <summary>
        /// Intentionally empty; the menu pops up with no extra preparation.
        /// </summary>
        public void PopupMenuPopup(object Sender)
        {
        }

        /// <summary>
        /// Adds the item's children in order, depth first, and stops at the first modal Delf child.
        /// That child and all later siblings are left out: children [A, modal Delf, C] give only A.
        /// Node text starts empty because TreeViewCustomDrawItem fills it in.
        /// </summary>
        internal void BuildBranch(TTreeNode Parent, TQueryGuideItem DocumentOverviewItem)
        {
            int i = 0;
            while (true)
            {
                if (i > (DocumentOverviewItem.Count - 1)) break;
                if ((DocumentOverviewItem[i] is TQueryGuideDelfItem) && (DocumentOverviewItem[i] as TQueryGuideDelfItem).IsModal)
                {
                    break;
                }
                TTreeNode node = this.TreeView.Items.AddChildObject(Parent, "", DocumentOverviewItem[i]);
                this.BuildBranch(node, DocumentOverviewItem[i]);
                i++;
            }
        }

        /// <summary>
        /// Adds one top-level node for each manager entry, builds its branch, then expands it
        /// fully.
        /// </summary>
        internal void BuildTree()
        {
            this.TreeView.Items.Clear();
            if (this.QGM != null)
            {
                int i = 0;
                while (true)
                {
                    if (i > (this.QGM.Count - 1)) break;
                    TTreeNode node = this.TreeView.Items.AddObject(null, "", this.QGM[i]);
                    this.BuildBranch(node, this.QGM[i]);
                    node.Expand(true);
                    i++;
                }
            }
        }

        /// <summary>
        /// EndUpdate is in finally, so the update count on TreeView.Items stays balanced and the
        /// tree repaints even if rebuilding throws. Event values with no case here change nothing
        /// but still cause a repaint.
        /// </summary>
        internal void ModelChanged(TAOEventType Event, object Value)
        {
            this.TreeView.Items.BeginUpdate();
            try
            {
                switch (Event)
                {
                    // evNone is handled as a full reset: the active item and any recorded click
                    // are dropped before the rebuild.
                    case TAOEventType.evNone:
                        this.FHitTest = default(THitTests);
                        this.FActiveAOItem = null;
                        this.BuildTree();
                        return;

                    case TAOEventType.evStorageUnitAdded:
                        TTreeNode node2 = this.TreeView.Items.AddObject(null, (Value as TQueryGuideStorageUnitItem).ToString(), Value);
                        this.BuildBranch(node2, Value as TQueryGuideItem);
                        // Reset before Expand so a recorded click cannot block this programmatic
                        // expansion in TreeViewExpanding.
                        this.FHitTest = default(THitTests);
                        node2.Expand(true);
                        // The change manager is told about the new storage unit only after its
                        // node exists in the tree.
                        TStorageUnitChangedManager.GetInstance().StorageUnitAdded((Value as TQueryGuideStorageUnitItem).StorageUnit);
                        return;

                    case TAOEventType.evStorageUnitDeleted:
                        // GetTreeNode searches top-level nodes only. The Equals check deletes the
                        // node only when it holds this exact item.
                        TTreeNode treeNode = this.GetTreeNode(Value as TQueryGuideStorageUnitItem);
                        if (object.Equals(treeNode.Data, Value))
                        {
                            treeNode.Delete();
                        }
                        // Clears the active item when it belongs to the deleted unit, so the print
                        // actions fall back to the current selection.
                        if ((this.FActiveAOItem != null) && object.Equals(this.FActiveAOItem.Root, Value))
                            this.FActiveAOItem = null;
                        TStorageUnitChangedManager.GetInstance().StorageUnitDeleted((Value as TQueryGuideStorageUnitItem).StorageUnit);
                        return;

                    case TAOEventType.evModelAdded:
                        // Keeps the existing top-level node and replaces only its children, so its
                        // position among its siblings does not change.
                        TTreeNode treeNode2 = this.GetTreeNode(Value as TQueryGuideStorageUnitItem);
                        treeNode2.DeleteChildren();
                        this.BuildBranch(treeNode2, Value as TQueryGuideItem);
                        this.FHitTest = default(THitTests);
                        treeNode2.Expand(true);
                        return;
                }
            }
            finally
            {
                this.TreeView.Items.EndUpdate();
                this.TreeView.Repaint();
            }
        }

        /// <summary>
        /// Scans top-level siblings only and compares Data with Equals, so child nodes are never
        /// matched. Returns null when the tree is empty or no root matches.
        /// </summary>
        internal TTreeNode GetTreeNode(TQueryGuideStorageUnitItem StorageUnitItem)
        {
            TTreeNode getFirstNode = this.TreeView.Items.GetFirstNode();
            if (getFirstNode != null)
            {
                do
                {
                    if (object.Equals(getFirstNode.Data, StorageUnitItem))
                    {
                        break;
                    }
                    getFirstNode = getFirstNode.getNextSibling();
                }
                while (getFirstNode != null);
            }
            return getFirstNode;
        }

        public TQueryGuideManagerView(Component aOwner) : base (aOwner)
        {
            // The singleton manager and observer are wired up only at run time, so the designer
            // never touches the model. The popup setting read here is its value at construction;
            // later changes to PopUpMenuEnabled reach AutoPopup through its setter.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == default(TComponentState))
            {
                this.QGM = TQueryGuideManager.GetInstance();
                // ModelChanged is called by the manager for every model event from here on.
                this.QGM.RegisterObserver(new TAOUpdateEvent(this.ModelChanged));
                this.PopupMenu.AutoPopup = this.fPopUpMenuEnabled;
            }
        }

        /// <summary>
        /// Creates an unowned frame, so the csDesigning test in the constructor passes and the
        /// frame connects to the manager. It then fills ParentControl through client alignment.
        /// </summary>
        [TMethod(4u)]
        public static TQueryGuideManagerView EmbeddFrame(TQueryGuideManagerView.FrameOwner Self, TWinControl ParentControl)
        {
            TQueryGuideManagerView compQueryGuideManagerView = new TQueryGuideManagerView(null);
            compQueryGuideManagerView.Parent = ParentControl;
            compQueryGuideManagerView.Align = TAlign.alClient;
            return compQueryGuideManagerView;
        }

        /// <summary>
        /// Synchronized makes each accessor lock on the frame instance while it reads or writes the
        /// field.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnSave()
        {
            return this.FOnSave;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSave(TNotifyEvent Value)
        {
            this.FOnSave = Value;
        }

        /// <summary>
        /// Adding a handler replaces the stored one and removing does nothing, so the only way to
        /// clear it is to call set_OnSave(null). The same holds for the other four events.
        /// </summary>
        [Browsable(false)]
        public event TNotifyEvent OnSave
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnSave ( value );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnSaveAs()
        {
            return this.FOnSaveAs;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnSaveAs(TNotifyEvent Value)
        {
            this.FOnSaveAs = Value;
        }

        [Browsable(false)]
        public event TNotifyEvent OnSaveAs
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnSaveAs ( value );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClose()
        {
            return this.FOnClose;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnClose(TNotifyEvent Value)
        {
            this.FOnClose = Value;
        }

        [Browsable(false)]
        public event TNotifyEvent OnClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnClose ( value );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnPrint()
        {
            return this.FOnPrint;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnPrint(TNotifyEvent Value)
        {
            this.FOnPrint = Value;
        }

        [Browsable(false)]
        public event TNotifyEvent OnPrint
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnPrint ( value );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnOpen()
        {
            return this.FOnOpen;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnOpen(TNotifyEvent Value)
        {
            this.FOnOpen = Value;
        }

        [Browsable(false)]
        public event TNotifyEvent OnOpen
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                set_OnOpen ( value );
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
            }
        }
        /// <summary>
        /// Set by SelectActionExecute. Cleared by an evNone rebuild or by deleting the storage unit
        /// it belongs to.
        /// </summary>
        internal TQueryGuideItem FActiveAOItem;
        internal bool fPopUpMenuEnabled;
        [Browsable(false)]
        public bool PopUpMenuEnabled
        {
            get
            {
                return this.fPopUpMenuEnabled;
            }
            set
            {
                // Writes the backing field and PopupMenu.AutoPopup together, so the two stay in
                // step for every value set after construction.
                this.fPopUpMenuEnabled = value;
                this.PopupMenu.AutoPopup = value;
            }
        }

        /// <summary>
        /// Runs the unit's class constructor, so unit-level initialization happens before this type
        /// is used.
        /// </summary>
        static TQueryGuideManagerView()
        {
            RuntimeHelpers.RunClassConstructor(typeof(QueryGuideManagerViewUnit.Units.QueryGuideManagerViewUnit).TypeHandle);
        }
    }
}
