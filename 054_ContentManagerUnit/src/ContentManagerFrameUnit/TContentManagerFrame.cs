/*
 * Shows the shared TContentManager document list as a tree, with a code edit box and a toolbar,
 * and lets the user pick a document either by tree node or by typed code, then raise OnNewDocument
 * for it. The constructor registers OnUpdateEvent as an observer of the content manager and runs
 * Init, which builds the tree through BuildView; each later update clears the tree and rebuilds
 * it. Tree nodes are mapped back to list entries by AbsoluteIndex, so the tree order must match
 * the list order. CodeFromEdit holds the current code from the selection or the edit box, and
 * SetButtonStatus recomputes the toolbar state from it after each change.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ContentManagerUnit;

namespace ContentManagerFrameUnit
{
    [TUnitNameAttribute("ContentManagerFrameUnit")]
    public class TContentManagerFrame : TFrame
    {
        public TTreeView TreeView;
        public TPopupMenu PopupMenu;
        public TImageList ImageList;
        public TImageList ActiveToolbarImageList;
        public TImageList InActiveToolbarImageList;
        public TMenuItem ShowModulesMenuItem;
        public TImageList DisabledToolbarImageList;
        public TPanel TopPanel;
        public TToolBar ToolBar;
        public TEdit CodeEdit;
        public TToolButton CreateToolButton;
        public TToolButton InfoToolButton;
        public TToolButton ToolButton1;
        public TToolButton FullExpandToolButton;
        public TToolButton FullCollapseToolButton;
        public TToolButton ToolButton2;
        public TToolButton FindDocumentToolButton;
        public TToolButton HelpToolButton;
        public TLabel CodeLabel;
        /// <summary>
        /// Static, so it is shared by every frame instance. CheckValidCode sets it to the
        /// upper-cased matched code, FindDocumentToolButtonClick sets it from the search form, and
        /// CreateToolButtonClick passes it to the OnNewDocument handler.
        /// </summary>
        internal static string DocId;
        /// <summary>
        /// Set to true by the first custom draw, which forces one full invalidate; Init resets it
        /// to false.
        /// </summary>
        internal bool FInv;
        internal string CodeFromEdit;
        /// <summary>
        /// Holds one handler only, because adding to the OnNewDocument event replaces the previous
        /// value.
        /// </summary>
        internal TNewDocumentEvent FOnNewDocument;
        internal bool FExpandValidModule;
        /// <summary>
        /// Makes Destroy run its body once, even if it is called again.
        /// </summary>
        private bool FDisposed;

        /// <summary>
        /// Maps the selected node's AbsoluteIndex to the list entry and always copies its Code into
        /// CodeFromEdit, even when the edit box is cleared. That is why the buttons still follow a
        /// selected menu or case document.
        /// </summary>
        public void TreeViewChange(System.Object Sender, TTreeNode Node)
        {
            TFileObj LastSelectedNode;
            int LastSelectedIndex;
            if (TreeView.Selected != null)
            {
                LastSelectedIndex = TreeView.Selected.AbsoluteIndex;
                LastSelectedNode = TContentManager.GetInstance().get_ListIndex(LastSelectedIndex);
                CodeFromEdit = LastSelectedNode.Code;

                if (!string.IsNullOrEmpty(LastSelectedNode.Code))
                {
                    // Menu and case-document entries keep the edit box empty, although
                    // CodeFromEdit still holds their code.
                    if ((LastSelectedNode.IsMenu == false) && (LastSelectedNode.IsCaseDoc == false))
                    {
                        CodeEdit.Text = LastSelectedNode.Code;
                    }
                    else
                    {
                        CodeEdit.Text = "";
                    }
                }
                else
                {
                    CodeEdit.Text = "";
                }
            }

            SetButtonStatus();
        }

        /// <summary>
        /// Hit-tests the current mouse position, so a double-click on blank space or beside an item
        /// creates nothing. The list entry is looked up from the current selection, and Node2
        /// serves only as the hit test.
        /// </summary>
        public void TreeViewDblClick(System.Object Sender)
        {
            TTreeNode Node2;
            TFileObj LastSelectedNode;

            TPoint Point = TreeView.ScreenToClient(Borland.Vcl.Units.Controls.Mouse.CursorPos);
            Node2 = TreeView.GetNodeAt(Point.X, Point.Y);
            if (Node2 != null && (TreeView.GetHitTestInfoAt(Point.X, Point.Y) & THitTests.htOnItem) != 0)
            {
                LastSelectedNode = TContentManager.GetInstance().get_ListIndex(TreeView.Selected.AbsoluteIndex);
                if ((LastSelectedNode.ValidDoc == true) && (LastSelectedNode.IsMenu == false))
                {
                    // CreateToolButtonClick validates CodeFromEdit again; TreeViewChange set it
                    // from this selection.
                    CreateToolButtonClick(null);
                }
            }
        }

        public void TreeViewCustomDrawItem(TCustomTreeView Sender, TTreeNode Node, TCustomDrawState State, ref bool DefaultDraw)
        {
            // The state index is recomputed at every draw, so the icon follows expand, collapse
            // and child changes.
            Node.StateIndex = GetNodeStateIndex(Node);
            // Only the first draw invalidates the whole tree, so every node repaints with its
            // state index set. FInv stops this from repeating on each draw.
            if (!FInv)
            {
                TreeView.Invalidate();
                FInv = true;
            }

            if (Node != null)
            {
                TFileObj Obj = (Node.Data as TFileObj);
                // Unselected nodes are painted black for valid documents and gray otherwise;
                // selected nodes keep the default colors.
                if ((Obj != null) && ((TCustomDrawState.cdsSelected & State) == 0))
                    if (Obj.ValidDoc)
                        (TreeView.Canvas.Font).Color = TColor.clBlack;
                    else
                        (TreeView.Canvas.Font).Color = TColor.clGray;
            }
            DefaultDraw = true;
        }

        public void CodeEditChange(System.Object Sender)
        {
            // Empty text leaves CodeFromEdit unchanged, so clearing the edit box does not reset
            // the code or the button state.
            if (!string.IsNullOrEmpty(CodeEdit.Text))
            {
                CodeFromEdit = CodeEdit.Text;
                SetButtonStatus();
            }
        }

        public void InfoToolButtonClick(System.Object Sender)
        {
            bool ValidDoc = false;
            int Index = -1;
            if (TreeView.Selected != null)
            {
                Index = TreeView.Selected.AbsoluteIndex;
            }
            if (TreeView.Selected != null
                && (TContentManager.GetInstance().get_ListIndex(Index).Code ?? "") == (CodeFromEdit ?? "")
                && !string.IsNullOrEmpty(TContentManager.GetInstance().get_ListIndex(Index).HelpContext))
            {
                // Om man står på en node i árbetsområdet, koden i edit boxen denna motsvarar och den har helpcontext
                QueryGuideUtils.THelpUtils.InfoDocument(true, TContentManager.GetInstance().get_ListIndex(Index).HelpContext);
            }
            else if (CheckValidCode(CodeFromEdit, ref ValidDoc))
            {
                // Fallback: when the code matches any list entry, the code itself is passed as the
                // help context.
                QueryGuideUtils.THelpUtils.InfoDocument(true, CodeFromEdit);
            }
        }

        public void CreateToolButtonClick(System.Object Sender)
        {
            bool ValidDoc = false;
            // CheckValidCode returns true for any matching entry, valid or not; its ValidDoc
            // result is not consulted here. When it matches, it also sets DocId to the upper-cased
            // code.
            if (CheckValidCode(CodeFromEdit, ref ValidDoc) && FOnNewDocument != null)
            {
                FOnNewDocument.Invoke(DocId);
                // The edit box, the code and the selection are reset after the handler runs. The
                // empty text does not change CodeFromEdit through CodeEditChange, so CodeFromEdit
                // is cleared separately.
                CodeEdit.Text = "";
                CodeFromEdit = "";
                TreeView.Selected = null;
            }
        }

        public void FullCollapseToolButtonClick(System.Object Sender)
        {
            TreeView.Hide();
            TreeView.FullCollapse();
            TreeView.Show();
        }

        public void FullExpandToolButtonClick(System.Object Sender)
        {
            TreeView.Hide();
            TreeView.FullExpand();
            TreeView.Show();
        }

        public void HelpToolButtonClick(System.Object Sender)
        {
            QueryGuideUtils.THelpUtils.ShowParentHelp(this.HelpToolButton);
        }

        public void FindDocumentToolButtonClick(System.Object Sender)
        {
            // The search form returns a code, or an empty string when nothing is chosen.
            // CreateToolButtonClick then validates it, and CheckValidCode replaces DocId with its
            // upper-cased form.
            DocId = ContentManagerSearchFormUnit.TContentManagerSearchForm.CreateNewDocumentSearchForm();
            if (!string.IsNullOrEmpty(DocId))
            {
                CodeFromEdit = DocId;
                CreateToolButtonClick(null);
            }
        }

        public void ShowModulesMenuItemClick(System.Object Sender)
        {
            if (this.TreeView.Selected != null)
                ModuleInfoUnit.Units.ModuleInfoUnit.ShowModules(this.TreeView.Selected.AbsoluteIndex);
        }

        public void CodeEditKeyPress(System.Object Sender, ref char Key)
        {
            if (Key == '\r')
            {
                // Enter creates a document only when the create button is enabled; Key is set to
                // '\0' for every Enter, so the keystroke is swallowed.
                if (this.CreateToolButton.Enabled == true)
                {
                    CreateToolButtonClick(this);
                }

                Key = '\0';
            }
        }

        internal void Init()
        {
            // Skipped at design time. BuildView must run first, because DoExpandValidAppModule and
            // the TopItem setting walk the tree items it adds.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
            {
                BuildView();
                FInv = false;
                // Without modules, the popup menu with ShowModulesMenuItem is detached from the
                // tree.
                if (!TContentManager.GetInstance().HasModules())
                {
                    TreeView.PopupMenu = null;
                }
                // Init runs from the constructor, so this reads whatever value the field holds at
                // that moment.
                if (ExpandValidModule)
                {
                    DoExpandValidAppModule();
                }
                SetButtonStatus();
                // Scrolls to the first item unless the command-line parameters report
                // LaunchedByViper.
                if (!DelfCommandLineParametersUnit.TDelfCommandLineParameters.GetInstance().LaunchedByViper && TreeView.Items.Count > 0)
                {
                    TreeView.TopItem = TreeView.Items[0];
                }
            }
        }

        /// <summary>
        /// Works in two passes. First, OnIsHideModule is asked about each entry, and copies of the
        /// visible ones go into VisibleList. If anything was hidden, every object in DocumentTree
        /// is freed, and the list is replaced with fresh copies of the visible entries. The list
        /// therefore shrinks, so later AbsoluteIndex lookups line up with the tree. Then one tree
        /// node is added per remaining entry.
        /// </summary>
        internal void BuildView()
        {
            TList NodeList;
            TFileObj Obj;
            TStringList VisibleList;
            bool Hide;
            int ModuleNr = 0;
            bool AnyHidden = false;
            int LastIndex;
            int i;

            NodeList = new TList();
            VisibleList = new TStringList();
            try
            {
                Hide = false;
                LastIndex = TContentManager.GetInstance().ListIndexCount - 1;
                for (i = 0; i <= LastIndex; i++)
                {
                    Obj = TContentManager.GetInstance().get_ListIndex(i);
                    // The previous entry's Hide value and the running ModuleNr go in by reference,
                    // and Hide is overwritten with the return value.
                    Hide = TContentManager.GetInstance().OnIsHideModule.Invoke(Obj, ref ModuleNr, ref Hide);
                    if (Hide && !AnyHidden)
                    {
                        AnyHidden = true;
                    }
                    if (!Hide)
                    {
                        VisibleList.AddObject(Obj.Text, new TFileObj(Obj.Level, Obj.IsMenu, Obj.Code, Obj.Text, Obj.ValidDoc, Obj.HelpContext, Obj.TypeOfEngine, Obj.HasQuery, Obj.IsCaseParent, Obj.IsCaseDoc, Obj.Modules, Obj.Demo, Obj.Hidden, Obj.DynamicCreate));
                    }
                }

                if (AnyHidden)
                {
                    LastIndex = TContentManager.GetInstance().ListIndexCount - 1;
                    for (i = 0; i <= LastIndex; i++)
                    {
                        TObjectHelper.Free(TContentManager.GetInstance().DocumentTree.get_Objects(i));
                    }
                    TContentManager.GetInstance().DocumentTree.Free();
                    TContentManager.GetInstance().DocumentTree = new TStringList();

                    LastIndex = VisibleList.Count - 1;
                    for (i = 0; i <= LastIndex; i++)
                    {
                        Obj = VisibleList.get_Objects(i) as TFileObj;
                        TContentManager.GetInstance().DocumentTree.AddObject(Obj.Text, new TFileObj(Obj.Level, Obj.IsMenu, Obj.Code, Obj.Text, Obj.ValidDoc, Obj.HelpContext, Obj.TypeOfEngine, Obj.HasQuery, Obj.IsCaseParent, Obj.IsCaseDoc, Obj.Modules, Obj.Demo, Obj.Hidden, Obj.DynamicCreate));
                    }
                }

                ModuleNr = 0;
                LastIndex = TContentManager.GetInstance().ListIndexCount - 1;
                for (i = 0; i <= LastIndex; i++)
                {
                    Obj = TContentManager.GetInstance().get_ListIndex(i);
                    // TFileObj levels start at 1, while AddNode takes a depth starting at 0. Level
                    // 1 becomes a root, and Level 2 becomes a child of the most recent level-1
                    // node.
                    AddNode(NodeList, Obj.Level - 1, Obj);
                }
            }
            finally
            {
                // VisibleList owns its own copies, and they are freed here whether or not an
                // exception occurred; DocumentTree holds separate copies.
                LastIndex = VisibleList.Count - 1;
                for (i = 0; i <= LastIndex; i++)
                {
                    TObjectHelper.Free(VisibleList.get_Objects(i));
                }
                VisibleList.Free();
                NodeList.Free();
            }
        }

        /// <summary>
        /// Compares with AnsiUpperCase, so the match ignores case, and an empty or null code
        /// returns false. The scan does not stop at the first match. With duplicate codes, ValidDoc
        /// is true if any match is valid. For example, "ab12" matches an entry "AB12" and sets
        /// DocId to "AB12".
        /// </summary>
        internal bool CheckValidCode(string Code, ref bool ValidDoc)
        {
            int Index;
            TFileObj Obj;
            bool Found = false;
            ValidDoc = false;
            Index = 0;
            Code = SysUtils.AnsiUpperCase(Code);
            if (!string.IsNullOrEmpty(Code))
            {
                for (; Index < TContentManager.GetInstance().ListIndexCount; Index++)
                {
                    Obj = TContentManager.GetInstance().get_ListIndex(Index);
                    if (SysUtils.AnsiUpperCase(Obj.Code) == Code)
                    {
                        Found = true;
                        DocId = Code;
                        if (Obj.ValidDoc)
                        {
                            ValidDoc = true;
                        }
                    }
                }
            }
            return Found;
        }

        internal void SetButtonStatus()
        {
            TFileObj SelectedObj;
            int Index;
            bool CodeExists;
            bool ValidDoc = false;

            if (TreeView.Selected != null)
            {
                Index = TreeView.Selected.AbsoluteIndex;
            }
            else
            {
                Index = -1;
            }

            if (Index >= 0)
            {
                SelectedObj = TContentManager.GetInstance().get_ListIndex(Index);
            }
            else
            {
                SelectedObj = null;
            }

            CodeExists = CheckValidCode(CodeFromEdit, ref ValidDoc);

            // Info is enabled when the code matches any entry, or when the edit box is unfocused
            // and the selected entry is a menu with a help context.
            InfoToolButton.Enabled = CodeExists
                || (!CodeEdit.Focused() && SelectedObj != null && SelectedObj.IsMenu && !string.IsNullOrEmpty(SelectedObj.HelpContext));

            // Create follows the typed code's ValidDoc while the tree is unfocused. While the tree
            // has focus, it follows the selected entry being a valid non-menu document.
            CreateToolButton.Enabled = (!TreeView.Focused() && ValidDoc)
                || (TreeView.Focused() && SelectedObj != null && SelectedObj.ValidDoc && !SelectedObj.IsMenu);
        }

        /// <summary>
        /// Returns -1 when the node has no TFileObj. A leaf menu with a help context gets 10
        /// whatever its ValidDoc. Otherwise the base is 2 for an expanded menu, 4 for a collapsed
        /// one, 8 for a document with children and 6 for a leaf document, and an invalid document
        /// adds 1. For example, a collapsed invalid menu gets 4 + 1 = 5.
        /// </summary>
        internal int GetNodeStateIndex(TTreeNode Node)
        {
            TFileObj Obj;
            int StateIndex = -1;
            Obj = Node.Data as TFileObj;
            if (Obj != null)
            {
                if (Node.Count == 0 && Obj.IsMenu && !string.IsNullOrEmpty(Obj.HelpContext))
                {
                    StateIndex = 10;
                }
                else
                {
                    if (Obj.IsMenu)
                    {
                        if (Node.Expanded)
                        {
                            StateIndex = 2;
                        }
                        else
                        {
                            StateIndex = 4;
                        }
                    }
                    else if (Node.Count > 0)
                    {
                        StateIndex = 8;
                    }
                    else
                    {
                        StateIndex = 6;
                    }

                    if (!Obj.ValidDoc)
                    {
                        StateIndex++;
                    }
                }
            }
            return StateIndex;
        }

        internal void OnUpdateEvent(System.Object Sender)
        {
            // The tree is cleared first because BuildView only adds nodes. Popup removal and
            // module expansion from Init are not applied again here.
            TreeView.Items.Clear();
            BuildView();
        }

        protected internal override void WndProc(ref TMessage Message)
        {
            switch (Message.Msg)
            {
                // Focus given to the frame is passed to the edit box when it can take focus; the
                // base handler still runs afterward.
                case Messages.WM_SETFOCUS:
                    if (CodeEdit.CanFocus())
                        CodeEdit.SetFocus();
                    break;
            }
            base.WndProc(ref Message);
        }

        public TContentManagerFrame(Component AOwner) : base(AOwner)
        {
            // The observer is registered before Init, so list updates rebuild the tree from then
            // on.
            TContentManager.GetInstance().RegisterObserver(new TNotifyEvent(OnUpdateEvent));
            TabStop = false;
            Init();
        }

        public override void Destroy()
        {
            if (!FDisposed)
            {
                TContentManager.GetInstance().UnRegisterObserver(new TNotifyEvent(OnUpdateEvent));
                base.Destroy();
                FDisposed = true;
            }
        }

        public static TContentManagerFrame EmbeddFrame(TWinControl ParentControl, TWinControl Owner = null)
        {
            TContentManagerFrame Frame = new TContentManagerFrame(Owner);
            Frame.Parent = ParentControl;
            Frame.Align = TAlign.alClient;
            // The edit box is focused only when the frame is actually showing.
            if (Frame.Showing)
            {
                Frame.CodeEdit.SetFocus();
            }
            return Frame;
        }

        /// <summary>
        /// Expands only top-level (Level 1) valid entries, and only by one level, because Expand is
        /// called with false.
        /// </summary>
        public void DoExpandValidAppModule()
        {
            TFileObj Obj;
            int LastIndex = TreeView.Items.Count - 1;
            for (int i = 0; i <= LastIndex; i++)
            {
                Obj = TreeView.Items[i].Data as TFileObj;
                if (Obj.Level == 1 && Obj.ValidDoc)
                {
                    TreeView.Items[i].Expand(false);
                }
            }
        }

        [Browsable(true)]
        public bool ExpandValidModule
        {
            get { return FExpandValidModule; }
            set { FExpandValidModule = value; }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TNewDocumentEvent get_OnNewDocument()
        {
            return FOnNewDocument;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnNewDocument(TNewDocumentEvent Value)
        {
            FOnNewDocument = Value;
        }

        /// <summary>
        /// Adding a handler replaces the stored one, and removing does nothing, so only the last
        /// subscriber is called.
        /// </summary>
        public event TNewDocumentEvent OnNewDocument
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnNewDocument(value); }
            remove { }
        }

        /// <summary>
        /// Keeps the first Level entries. For example, with Count 3 and Level 1, indexes 2 and 1
        /// are deleted and only the root remains.
        /// </summary>
        private static void TrimNodeList(TList NodeList, int Level)
        {
            for (int i = NodeList.Count - 1; i >= Level; i--)
            {
                NodeList.Delete(i);
            }
        }

        /// <summary>
        /// NodeList holds the last node added at each depth, and it serves as the parent chain. The
        /// caption is the code, a space and the text: code "A1" with text "Intro" gives "A1 Intro".
        /// A Level 2 entry is added as a child of NodeList[1].
        /// </summary>
        private void AddNode(TList NodeList, int Level, TFileObj Obj)
        {
            string Prefix;
            if (!string.IsNullOrEmpty(Obj.Code))
            {
                Prefix = Obj.Code + " ";
            }
            else
            {
                Prefix = "";
            }

            if (Level == 0)
            {
                TrimNodeList(NodeList, Level);
                NodeList.Add(TreeView.Items.AddObject(null, Prefix + Obj.Text, Obj));
            }
            else
            {
                TrimNodeList(NodeList, Level);
                NodeList.Add(TreeView.Items.AddChildObject(NodeList.get_Items(Level - 1) as TTreeNode, Prefix + Obj.Text, Obj));
            }
        }
    }
}
