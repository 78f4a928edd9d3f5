/*
 * Hosts an editor for a document generator model: a tree built from the model's node data on the
 * left and, on the right, an editing frame that a factory creates for the selected node. Selecting
 * a node first saves the current frame, then replaces it with a new one, and records the node id
 * in the model so the next open returns to it. Tree and toolbar actions go through a
 * TDocGenViewCommands object, which calls back into CanExecuteCommand and ExecuteCommand here;
 * these either act on the tree or pass the command to the current frame. The host drives the view
 * through IMEPView in this order: SetModel, ViewOpen, SaveDataToModel or notifications, ViewClose.
 */
namespace DocGenViewUnit
{ 
    using System;
    using System.ComponentModel;
    using Borland.Vcl;
    using DataModelTypes;
    using CYVEVIAEventUnit;
    using RenmeNo;
    using CYVEVIAMessagesUnit;
    using DocumentGeneratorModelUnit;
    using DocumentGeneratorViewOptionsUnit;
    using GradientPanelUnit;
    using TreeNodeDataUnit;
    using IdBaseFrameUnit;
    using TreeNodeDocumentInfoDataUnit;
    using DocGenViewCommandsUnit;
    using XmlTableOCXFrameUnit;

    [Borland.Delphi.TUnitNameAttribute("DocGenViewUnit")]
    public class TDocGenView : Borland.Vcl.TFrame, IMEPView, IMEPEventListener, ITreeNodeDataNotification, IDocGenViewCommandsOwner, IMEPModelNotification
    {
        
        /// <summary>
        /// Windows message number for a focus change; WMSetFocus is bound to it through
        /// MessageMethodAttribute.
        /// </summary>
        private const int WM_SETFOCUS = 0x0007;
        
        /// <summary>
        /// Standard Windows clipboard message numbers for cut, copy and paste. ExecuteCommand sends
        /// them to the focused window while the tree has focus.
        /// </summary>
        private const uint WM_CUT = 0x0300;
        
        private const uint WM_COPY = 0x0301;
        
        private const uint WM_PASTE = 0x0302;
        
        /// <summary>
        /// Bit in ComponentState that marks a component being destroyed; WMSetFocus tests it.
        /// </summary>
        private const int csDestroying = 8;
        
        /// <summary>
        /// Passed by ref through the recursive Fill so that any depth of recursion can record the
        /// tree node whose data matches FocusNodeData. FocusedNode stays null if that data is null
        /// or its subtree was excluded.
        /// </summary>
        private struct TFillTreeContext
        {
            public TreeNodeDataUnit.TTreeNodeData FocusNodeData;
            
            public Borland.Vcl.TTreeNode FocusedNode;
        }
        
        public Borland.Vcl.TSplitter Splitter1;
        
        public Borland.Vcl.TPopupMenu TreeViewPopupMenu;
        
        public Borland.Vcl.TMenuItem Addgroup1;
        
        public Borland.Vcl.TMenuItem Addnode1;
        
        public Borland.Vcl.TMenuItem Delete1;
        
        public Borland.Vcl.TMenuItem N1;
        
        public Borland.Vcl.TMenuItem Rename1;
        
        public Borland.Vcl.TActionList ActionList1;
        
        public Borland.Vcl.TAction AddNodeAction;
        
        public Borland.Vcl.TAction AddGroupAction;
        
        public Borland.Vcl.TAction DeleteAction;
        
        public Borland.Vcl.TAction RenameNodeAction;
        
        public Borland.Vcl.TImageList TreeViewStateImageList;
        
        public Borland.Vcl.TPanel LeftPanel;
        
        public Borland.Vcl.TTreeView TreeView;
        
        public GradientPanelUnit.TGradientPanel LeftGradientPanel;
        
        public Borland.Vcl.TPanel RightPanel;
        
        public Borland.Vcl.TPanel EmbedPanel;
        
        public GradientPanelUnit.TGradientPanel HeaderGradientPanel;
        
        public Borland.Vcl.TToolBar ToolBar;
        
        public Borland.Vcl.TToolButton ToolButton1;
        
        public Borland.Vcl.TToolButton ToolButton2;
        
        public Borland.Vcl.TImageList TreeImageList;
        
        public Borland.Vcl.TImageList DisabledImageList;
        
        public Borland.Vcl.TToolButton ToolButton3;
        
        public Borland.Vcl.TMenuItem N2;
        
        public Borland.Vcl.TMenuItem Copyactivenode1;
        
        public Borland.Vcl.TMenuItem Pastenode1;
        
        public Borland.Vcl.TAction CopyNodeAction;
        
        public Borland.Vcl.TAction PasteNodeAction;
        
        public Borland.Vcl.TToolButton SeperatorToolB;
        
        public Borland.Vcl.TToolButton ToolButton5;
        
        public Borland.Vcl.TAction SaveAction;
        
        /// <summary>
        /// Static, so the splitter width is shared by every instance and carries over to the next
        /// view that opens. Zero means no width has been stored yet, and ViewOpen then keeps the
        /// designed width.
        /// </summary>
        internal static int FLastTreeViewWidth;
        
        internal DocumentGeneratorModelUnit.TDocumentGeneratorModel FModel;
        
        /// <summary>
        /// Guards ViewOpen and ViewClose, so a repeated open does not rebuild the tree and a
        /// repeated close does not save again.
        /// </summary>
        internal bool FViewOpened;
        
        /// <summary>
        /// Node data captured when a drag starts and cleared when it ends. DragOver and DragDrop
        /// accept nothing while it is null.
        /// </summary>
        internal TreeNodeDataUnit.TTreeNodeData FDraggingTreeNode;
        
        internal DocGenViewCommandsUnit.TDocGenViewCommands FCommands;
        
        /// <summary>
        /// Frame currently shown in EmbedPanel for the selected node. FocusNode replaces it,
        /// FillTree and Destroy free it, and every command that touches the editor goes through it.
        /// </summary>
        internal IdBaseFrameUnit.TIdBaseFrame FCurrentFrame;
        
        /// <summary>
        /// Root of the current tree, set by FillTree. FocusNode and SaveTree read it, so FillTree
        /// must have run before them.
        /// </summary>
        internal TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData FDocumentInfoData;
        
        internal Borland.Vcl.IInterfaceList FViewObserver;
        
        /// <summary>
        /// Owned by the view: SetOptions frees the previous object when a new one is assigned, and
        /// ViewClose assigns null.
        /// </summary>
        internal DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions FOptions;
        
        /// <summary>
        /// Chooses the icons for a node from its kind. ImageIndex and SelectedIndex are always
        /// equal, so the icon does not change when the node is selected.
        /// </summary>
        public void TreeViewGetImageIndex(object Sender, Borland.Vcl.TTreeNode Node)
        {
            TreeNodeDataUnit.TTreeNodeData lTreeNodeData = default(TreeNodeDataUnit.TTreeNodeData);
            lTreeNodeData = ((TreeNodeDataUnit.TTreeNodeData)(Node.Data));
            switch (lTreeNodeData.NodeKind)
            {
                case TreeNodeDataUnit.TNodeKind.nkDocumentInfo:
                    Node.ImageIndex = 5;
                    Node.SelectedIndex = 5;
                    // A state index of -1 shows no state image. Only the XML table and WpTool
                    // kinds get one.
                    Node.StateIndex = (-1);
                    break;
                
                case TreeNodeDataUnit.TNodeKind.nkTOC:
                    Node.ImageIndex = 2;
                    Node.SelectedIndex = 2;
                    Node.StateIndex = (-1);
                    break;
                
                case TreeNodeDataUnit.TNodeKind.nkGroup:
                    Node.ImageIndex = 7;
                    Node.SelectedIndex = 7;
                    Node.StateIndex = (-1);
                    break;
                
                case TreeNodeDataUnit.TNodeKind.nkXMLTable:
                    Node.ImageIndex = 4;
                    Node.SelectedIndex = 4;
                    // State image 1 when the node holds section data and 0 when it does not. The
                    // same rule applies to the WpTool case below.
                    if (lTreeNodeData.HasNodeSectionData())
                    {
                        Node.StateIndex = 1;
                    }
                    else
                    {
                        Node.StateIndex = 0;
                    }
                    
                    break;
                
                case TreeNodeDataUnit.TNodeKind.nkWpTool:
                    Node.ImageIndex = 3;
                    Node.SelectedIndex = 3;
                    if (lTreeNodeData.HasNodeSectionData())
                    {
                        Node.StateIndex = 1;
                    }
                    else
                    {
                        Node.StateIndex = 0;
                    }
                    
                    break;
                
                // Any other kind falls back to image 1 and shows no state image.
                default:
                    Node.ImageIndex = 1;
                    Node.SelectedIndex = 1;
                    Node.StateIndex = (-1);
                    break;
                
            }
        }
        
        /// <summary>
        /// Accepts the drop only when a drag is running and the node under the cursor carries data.
        /// The target node's data decides whether it takes the dragged node.
        /// </summary>
        public void TreeViewDragOver(object Sender, object Source, int X, int Y, Borland.Vcl.TDragState State, ref bool Accept)
        {
            TTreeNode lSourceNode = default(TTreeNode);
            lSourceNode = TreeView.GetNodeAt(X, Y);
            if (((FDraggingTreeNode != null) 
                        && ((lSourceNode != null) 
                        && (lSourceNode.Data != null))))
            {
                Accept = ((TTreeNodeData)(lSourceNode.Data)).DragOver(FDraggingTreeNode);
            }
            else
            {
                Accept = false;
            }
            
        }
        
        /// <summary>
        /// Clears the dragged node whether or not the drop succeeded, so the next drag starts
        /// clean.
        /// </summary>
        public void TreeViewEndDrag(object Sender, object Target, int X, int Y)
        {
            FDraggingTreeNode = null;
        }
        
        /// <summary>
        /// Handles a drop on the node under the cursor. The open frame is saved first, without a
        /// chance to cancel, so its edits are not lost when the tree is rebuilt. Then the target's
        /// data performs the move, and the tree is rebuilt with the dragged node selected.
        /// </summary>
        public void TreeViewDragDrop(object Sender, object Source, int X, int Y)
        {
            TTreeNode lTargetNode = default(TTreeNode);
            lTargetNode = TreeView.GetNodeAt(X, Y);
            if (((FDraggingTreeNode != null) 
                        && ((lTargetNode != null) 
                        && (lTargetNode.Data != null))))
            {
                SaveCurrentNodeEx(false);
                ((TTreeNodeData)(lTargetNode.Data)).DragDrop(FDraggingTreeNode);
                FillTree(FDraggingTreeNode);
            }
            
        }
        
        /// <summary>
        /// Records the selected node's data as the drag source. With no selection, or a node
        /// without data, nothing can be dropped.
        /// </summary>
        public void TreeViewStartDrag(object Sender, ref Borland.Vcl.TDragObject DragObject)
        {
            if (((TreeView.Selected != null) 
                        && (TreeView.Selected.Data != null)))
            {
                FDraggingTreeNode = ((TreeNodeDataUnit.TTreeNodeData)(TreeView.Selected.Data));
            }
            else
            {
                FDraggingTreeNode = null;
            }
            
        }
        
        /// <summary>
        /// Execute and Update handlers for the tree actions. The action list calls the Update
        /// handlers to enable or disable each action, and both kinds only delegate to the command
        /// object. AddNode gets true and an empty string.
        /// </summary>
        public void AddNodeActionExecute(object Sender)
        {
            Commands.AddNode(true, "");
        }
        
        public void AddNodeActionUpdate(object Sender)
        {
            AddNodeAction.Enabled = Commands.CanAddNode();
        }
        
        public void AddGroupActionExecute(object Sender)
        {
            Commands.AddGroup();
        }
        
        public void AddGroupActionUpdate(object Sender)
        {
            AddGroupAction.Enabled = Commands.CanAddGroup();
        }
        
        public void DeleteActionExecute(object Sender)
        {
            Commands.DeleteNode();
        }
        
        public void DeleteActionUpdate(object Sender)
        {
            DeleteAction.Enabled = Commands.CanDeleteNode();
        }
        
        /// <summary>
        /// Runs before the selection moves. The frame is saved with the chance to cancel. If it
        /// saves, or its edits are discarded, the frame for the new node is built at once. If the
        /// user keeps the failed edits, AllowChange turns false and the old node stays selected.
        /// Nodes without data are let through without saving.
        /// </summary>
        public void TreeViewChanging(object Sender, Borland.Vcl.TTreeNode Node, ref bool AllowChange)
        {
            AllowChange = true;
            if ((Node.Data != null))
            {
                if (SaveCurrentNode())
                {
                    FocusNode(Node);
                }
                else
                {
                    AllowChange = false;
                }
                
            }
            
        }
        
        public void RenameNodeActionExecute(object Sender)
        {
            Commands.RenameNode();
        }
        
        public void RenameNodeActionUpdate(object Sender)
        {
            RenameNodeAction.Enabled = Commands.CanRenameNode();
        }
        
        /// <summary>
        /// Stores the expanded state in the node data, which Fill reads back when the tree is
        /// rebuilt. Nothing is stored while the model manager's settings mark a system template.
        /// With no model, the state is always stored.
        /// </summary>
        public void TreeViewExpanded(object Sender, Borland.Vcl.TTreeNode Node)
        {
            if (((FModel == null) 
                        || (!((DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)(Model.ModelManager)).Settings.SystemTemplate)))
            {
                if ((Node.Data != null))
                {
                    ((TreeNodeDataUnit.TTreeNodeData)(Node.Data)).Expanded = true;
                }
                
            }
            
        }
        
        /// <summary>
        /// Same rule as TreeViewExpanded, for collapsing.
        /// </summary>
        public void TreeViewCollapsed(object Sender, Borland.Vcl.TTreeNode Node)
        {
            if (((FModel == null) 
                        || (!((DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)(Model.ModelManager)).Settings.SystemTemplate)))
            {
                if ((Node.Data != null))
                {
                    ((TreeNodeDataUnit.TTreeNodeData)(Node.Data)).Expanded = false;
                }
                
            }
            
        }
        
        public void CopyNodeActionUpdate(object Sender)
        {
            CopyNodeAction.Enabled = Commands.CanCopyNode();
        }
        
        public void CopyNodeActionExecute(object Sender)
        {
            Commands.CopyNode();
        }
        
        public void PasteNodeActionUpdate(object Sender)
        {
            PasteNodeAction.Enabled = Commands.CanPasteNode();
        }
        
        public void PasteNodeActionExecute(object Sender)
        {
            Commands.PasteNode();
        }
        
        /// <summary>
        /// The save-template event fires only after the current frame has been saved without error.
        /// If the save fails, the user is asked, and keeping the changes stops the event.
        /// </summary>
        public void SaveActionExecute(object Sender)
        {
            if ((SaveCurrentNode() && (FOptions != null)))
            {
                FOptions.DoSaveTemplateEvent(FModel);
            }
            
        }
        
        /// <summary>
        /// Shows the Save button, and its separator with it, only when options are present and
        /// define a save-template handler. ViewOpen calls this directly so the toolbar is correct
        /// right after opening.
        /// </summary>
        public void SaveActionUpdate(object Sender)
        {
            SaveAction.Visible = ((FOptions != null) 
                        && (FOptions.OnSaveTemplateEvent != null));
            SeperatorToolB.Visible = SaveAction.Visible;
        }
        
        /// <summary>
        /// The internal methods from here onward implement IMEPView and the other interfaces. The
        /// explicit interface members beside them only forward to them.
        /// </summary>
        internal object GetInstance()
        {
            return this;
        }
      
        object IMEPView.GetInstance()
        {
            return this.GetInstance();
        }
        
        internal void Embed(Borland.Vcl.TWinControl Container)
        {
            TMEPView.Embed(this, Container);
        }
      
        void IMEPView.Embed(Borland.Vcl.TWinControl Container)
        {
            this.Embed(Container);
        }
        
        internal void Disembed()
        {
            TMEPView.Disembed(this);
        }
      
        void IMEPView.Disembed()
        {
            this.Disembed();
        }
        
        internal object GetModel()
        {
            return FModel;
        }
      
        object IMEPView.GetModel()
        {
            return this.GetModel();
        }
        
        /// <summary>
        /// Any open view is closed with vrCancel first. That saves the current frame without a
        /// chance to cancel and drops the old options. The shared TMEPView helper then gets both
        /// the old and the new model before the fields are replaced. Passing null for both
        /// arguments, as Destroy does, just closes and detaches.
        /// </summary>
        internal void SetModel([System.Runtime.InteropServices.InAttribute()] object aModel, [System.Runtime.InteropServices.InAttribute()] object aOptions)
        {
            if ((FModel != null))
            {
                ViewClose(DataModelTypes.TViewResult.vrCancel);
            }
            
            TMEPView.SetModel(this, FModel, aModel);
            FModel = ((DocumentGeneratorModelUnit.TDocumentGeneratorModel)(aModel));
            Options = ((DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions)(aOptions));
        }
      
        void IMEPView.SetModel(object aModel, object aOptions)
        {
            this.SetModel(aModel, aOptions);
        }
        
        /// <summary>
        /// Builds the tree only on the first open. It reselects the node whose id the model
        /// remembers from the last FocusNode; if no id is stored, it picks the root's first edit
        /// node.
        /// </summary>
        internal void ViewOpen()
        {
            if ((!FViewOpened))
            {
                TreeNodeDataUnit.TTreeNodeData lNode = default(TreeNodeDataUnit.TTreeNodeData);
                TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData lTreeNodeDocumentInfoData = default(TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData);
                lTreeNodeDocumentInfoData = ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(Model.DGDStream.RootTreeNodeData));
                if ((!string.IsNullOrEmpty(Model.SelectedDGDNodeId)))
                {
                    lNode = lTreeNodeDocumentInfoData.FindNodeById(Model.SelectedDGDNodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
                }
                else
                {
                    lNode = lTreeNodeDocumentInfoData.GetFirstEditNode();
                }
                
                FillTree(lNode);
                // Restores the splitter width from the last close, but always leaves at least 50
                // pixels for the right side. For example, a stored 400 with ClientWidth 300 gives
                // a width of 250.
                if ((FLastTreeViewWidth != 0))
                {
                    LeftPanel.Width = Borland.Vcl.Units.Math.Min(FLastTreeViewWidth, (ClientWidth - 50));
                }
                
            }
            
            // Set even when the view was already open, and the Save button is refreshed in either
            // case.
            FViewOpened = true;
            SaveActionUpdate(null);
        }
      
        void IMEPView.ViewOpen()
        {
            this.ViewOpen();
        }
        
        /// <summary>
        /// Saves the frame without a chance to cancel, stores the splitter width for the next open,
        /// and releases the options. With no model, the save is skipped but the width is still
        /// stored.
        /// </summary>
        internal void ViewClose(DataModelTypes.TViewResult ModalViewResult)
        {
            if (FViewOpened)
            {
                if ((FModel != null))
                {
                    SaveCurrentNodeEx(false);
                }
                
                // Above 96 DPI the width is stored scaled back to 96 DPI. For example, 300 pixels
                // at 144 DPI is stored as round(300 / 1.5) = 200.
                if ((Borland.Vcl.Units.Forms.Screen.PixelsPerInch > 96))
                {
                    FLastTreeViewWidth = ((int)(System.Math.Round((LeftPanel.Width / (Borland.Vcl.Units.Forms.Screen.PixelsPerInch / 96d)))));
                }
                else
                {
                    FLastTreeViewWidth = LeftPanel.Width;
                }
                
                Options = null;
            }
            
            FViewOpened = false;
        }
      
        void IMEPView.ViewClose(DataModelTypes.TViewResult ModalViewResult)
        {
            this.ViewClose(ModalViewResult);
        }
        
        /// <summary>
        /// Flushes the current frame into the model. The user is never asked, and a failed save
        /// drops the frame's edits.
        /// </summary>
        internal void SaveDataToModel()
        {
            SaveCurrentNodeEx(false);
        }
      
        void IMEPView.SaveDataToModel()
        {
            this.SaveDataToModel();
        }
        
        /// <summary>
        /// Hands back this view object itself as the reference.
        /// </summary>
        public void FreeInterface(out System.Object ObjectReference)
        {
            ObjectReference = this;
        }
        
        /// <summary>
        /// Command 0 saves the frame and rebuilds the tree, reselecting the current node if there
        /// is one. Command 1 saves the whole tree and lets SaveTree's exception reach the caller.
        /// Any other command is ignored.
        /// </summary>
        internal void ModelNotification(object Sender, System.Int32 Command, object Value)
        {
            if ((Command == 0))
            {
                SaveCurrentNodeEx(false);
                if ((TreeView.Selected != null))
                {
                    FillTree(((TreeNodeDataUnit.TTreeNodeData)(TreeView.Selected.Data)));
                }
                else
                {
                    FillTree(null);
                }
                
            }
            else
            {
                if ((Command == 1))
                {
                    SaveTree();
                }
                
            }
            
        }
      
        void IMEPModelNotification.ModelNotification(object Sender, int Command, object Value)
        {
            this.ModelNotification(Sender, Command, Value);
        }
        
        /// <summary>
        /// Observers are kept in FViewObserver. Add and Remove are passed straight to that list.
        /// </summary>
        internal void AddObserver(DataModelTypes.IMEPViewObserver Observer)
        {
            FViewObserver.Add(Observer);
        }
      
        void IMEPView.AddObserver(DataModelTypes.IMEPViewObserver Observer)
        {
            this.AddObserver(Observer);
        }
        
        internal void RemoveObserver(DataModelTypes.IMEPViewObserver Observer)
        {
            FViewObserver.Remove(Observer);
        }
      
        void IMEPView.RemoveObserver(DataModelTypes.IMEPViewObserver Observer)
        {
            this.RemoveObserver(Observer);
        }
        
        internal void EventReceived(CYVEVIAEventUnit.TMEPEvent aEvent, object aValue)
        {
        }
      
        void IMEPEventListener.EventReceived(CYVEVIAEventUnit.TMEPEvent aEvent, object aValue)
        {
            this.EventReceived(aEvent, aValue);
        }
        
        /// <summary>
        /// Called for any node data that changed, and the sender is not used. Every item in the
        /// tree, at every level, gets its text again from its data's Name, and the tree is then
        /// repainted.
        /// </summary>
        internal void TreeNodeDataNotification(TreeNodeDataUnit.TTreeNodeData Sender)
        {
            int lCount = TreeView.Items.Count;
            for (int i = 0; i < lCount; i++)
            {
                TreeView.Items[i].Text = ((TreeNodeDataUnit.TTreeNodeData)(TreeView.Items[i].Data)).Name;
            }
            TreeView.Repaint();
            TreeView.Refresh();
        }
      
        void ITreeNodeDataNotification.TreeNodeDataNotification(TreeNodeDataUnit.TTreeNodeData Sender)
        {
            this.TreeNodeDataNotification(Sender);
        }

        /// <summary>
        /// Reports whether a toggle command can run, and through Checked its current state, as
        /// given by the frame. The table-header toggle exists only on a TXmlTableOCXFrame. Any
        /// other command returns false and leaves Checked as it was.
        /// </summary>
        public bool CanExecuteCheckedCommand(DocGenViewCommandsUnit.TDocGenViewCommand aCommand, ref bool Checked)
        {
            bool Result = default(bool);
            switch (aCommand)
            {
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcUsePageBreakNode:
                    Result = ((FCurrentFrame != null) && FCurrentFrame.CanUsePageBreakNode(ref Checked));
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcUseTableHeader:
                    Result = ((FCurrentFrame != null) 
                                && ((FCurrentFrame is XmlTableOCXFrameUnit.TXmlTableOCXFrame) 
                                && ((FCurrentFrame as XmlTableOCXFrameUnit.TXmlTableOCXFrame).CanToggleUseTableHeader(ref Checked))));
                    break;
                
                default:
                    Result = false;
                    break;
                
            }
            return Result;
        }
        
        /// <summary>
        /// Availability of each editor command. Most ask the current frame's matching Can method
        /// and are false with no frame. Table row commands also need the frame to be a
        /// TXmlTableOCXFrame. Commands with no case here, such as copy, paste and the page-number
        /// field, always report false.
        /// </summary>
        internal bool CanExecuteCommand(DocGenViewCommandsUnit.TDocGenViewCommand aCommand)
        {
            bool Result = default(bool);
            switch (aCommand)
            {
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcAddTableRow:
                    Result = ((FCurrentFrame != null) 
                                && ((FCurrentFrame is XmlTableOCXFrameUnit.TXmlTableOCXFrame) 
                                && ((FCurrentFrame as XmlTableOCXFrameUnit.TXmlTableOCXFrame).CanAddRow())));
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcDeleteField:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanDeleteField());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcDeleteSection:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanDeleteSection());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcDeleteTableRow:
                    Result = ((FCurrentFrame != null) 
                                && ((FCurrentFrame is XmlTableOCXFrameUnit.TXmlTableOCXFrame) 
                                && ((FCurrentFrame as XmlTableOCXFrameUnit.TXmlTableOCXFrame).CanDeleteRow())));
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcEditNodeSettings:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanEditNodeSettings());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcEditTableColumnSettings:
                    // Column settings and both sum-field commands need only a table frame; no
                    // further check is made.
                    Result = ((FCurrentFrame != null) 
                                && (FCurrentFrame is XmlTableOCXFrameUnit.TXmlTableOCXFrame));
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertEnumeratField:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanInsertEnumeratField());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertField:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanInsertField());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertPageBreak:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanInsertPageBreak());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertPicture:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanInsertPicture());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertSection:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanInsertSection());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertTotalSumField:
                    Result = ((FCurrentFrame != null) 
                                && (FCurrentFrame is XmlTableOCXFrameUnit.TXmlTableOCXFrame));
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertTableRow:
                    Result = ((FCurrentFrame != null) 
                                && ((FCurrentFrame is XmlTableOCXFrameUnit.TXmlTableOCXFrame) 
                                && ((FCurrentFrame as XmlTableOCXFrameUnit.TXmlTableOCXFrame).CanInsertRow())));
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertTOCField:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanInsertTOCField());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertSumField:
                    Result = ((FCurrentFrame != null) 
                                && (FCurrentFrame is XmlTableOCXFrameUnit.TXmlTableOCXFrame));
                    break;
                
                // True if any of the three field kinds can be modified. ExecuteCommand then tries
                // them in the same order.
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcModifyField:
                    Result = ((FCurrentFrame != null) 
                                && (FCurrentFrame.CanModifyField() 
                                    || (FCurrentFrame.CanModifyEnumeratField() 
                                        || FCurrentFrame.CanModifyTOCField())));
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcModifySection:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanModifySection());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowCellDialog:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanShowCellDialog());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowFontDialog:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanShowFontDialog());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowParagraphDialog:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanShowParagraphDialog());
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowTabDialog:
                    Result = ((FCurrentFrame != null) 
                                && FCurrentFrame.CanShowTabDialog());
                    break;
                
                // Depends on the selected tree node, not on the frame, so it can be true even when
                // no frame exists.
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcRestoreFromTemplate:
                    Result = ((SelectedNode() != null) 
                                && SelectedNode().CanRestoreFromTemplate());
                    break;
                

                default:
                    Result = false;
                    break;
                }
            return Result;
        }
      
        bool IDocGenViewCommandsOwner.CanExecuteCommand(DocGenViewCommandsUnit.TDocGenViewCommand aCommand)
        {
            return this.CanExecuteCommand(aCommand);
        }
        
        /// <summary>
        /// Runs an editor command against the tree or the current frame. It is meant to run after
        /// CanExecuteCommand has said yes: several cases cast or use FCurrentFrame without checking
        /// it themselves.
        /// </summary>
        internal void ExecuteCommand(DocGenViewCommandsUnit.TDocGenViewCommand aCommand)
        {
            switch (aCommand)
            {
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcDelete:
                    if ((FCurrentFrame != null))
                    {
                        FCurrentFrame.Delete();
                    }
                    
                    break;
                
                // With the tree focused, the clipboard message goes to the window that has
                // keyboard focus. Otherwise the frame does the copy. Cut and paste below follow
                // the same rule.
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcCopy:
                    if (TreeView.Focused())
                    {
                        Borland.Vcl.Units.Windows.SendMessage(Borland.Vcl.Units.Windows.GetFocus(), WM_COPY, IntPtr.Zero, IntPtr.Zero);
                    }
                    else
                    {
                        if ((FCurrentFrame != null))
                        {
                            FCurrentFrame.Copy();
                        }
                        
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcCut:
                    if (TreeView.Focused())
                    {
                        Borland.Vcl.Units.Windows.SendMessage(Borland.Vcl.Units.Windows.GetFocus(), WM_CUT, IntPtr.Zero, IntPtr.Zero);
                    }
                    else
                    {
                        if ((FCurrentFrame != null))
                        {
                            FCurrentFrame.Cut();
                        }
                        
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcPaste:
                    if (TreeView.Focused())
                    {
                        Borland.Vcl.Units.Windows.SendMessage(Borland.Vcl.Units.Windows.GetFocus(), WM_PASTE, IntPtr.Zero, IntPtr.Zero);
                    }
                    else
                    {
                        if ((FCurrentFrame != null))
                        {
                            FCurrentFrame.Paste();
                        }
                        
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcAddTableRow:
                    ((XmlTableOCXFrameUnit.TXmlTableOCXFrame)(FCurrentFrame)).AddRow();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcDeleteField:
                    if ((FCurrentFrame != null))
                    {
                        FCurrentFrame.DeleteField();
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcDeleteSection:
                    if ((FCurrentFrame != null))
                    {
                        FCurrentFrame.DeleteSection();
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcDeleteTableRow:
                    ((XmlTableOCXFrameUnit.TXmlTableOCXFrame)(FCurrentFrame)).DeleteRow();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcEditNodeSettings:
                    FCurrentFrame.EditNodeSettings();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcEditTableColumnSettings:
                    ((XmlTableOCXFrameUnit.TXmlTableOCXFrame)(FCurrentFrame)).EditColumnSettings();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertEnumeratField:
                    if ((FCurrentFrame != null))
                    {
                        FCurrentFrame.InsertEnumeratField();
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertField:
                    if ((FCurrentFrame != null))
                    {
                        FCurrentFrame.InsertField();
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertPageBreak:
                    FCurrentFrame.InsertPageBreak();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertPageNumberField:
                    FCurrentFrame.InsertPageNumberField();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertPicture:
                    FCurrentFrame.InsertPicture();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertSection:
                    FCurrentFrame.InsertSection();
                    break;
                
                // The total-sum command passes false and the plain sum command below passes true
                // to the same InsertSumField method.
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertTotalSumField:
                    ((XmlTableOCXFrameUnit.TXmlTableOCXFrame)(FCurrentFrame)).InsertSumField(false);
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertTableRow:
                    ((XmlTableOCXFrameUnit.TXmlTableOCXFrame)(FCurrentFrame)).InsertRow();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertTOCField:
                    FCurrentFrame.InsertTOCField();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcInsertSumField:
                    ((XmlTableOCXFrameUnit.TXmlTableOCXFrame)(FCurrentFrame)).InsertSumField(true);
                    break;
                
                // Modifies the first field kind the frame allows, in this order: plain field,
                // enumerat field, TOC field. If none is allowed, nothing happens.
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcModifyField:
                    if (FCurrentFrame.CanModifyField())
                    {
                        FCurrentFrame.ModifyField();
                    }
                    else
                    {
                        if (FCurrentFrame.CanModifyEnumeratField())
                        {
                            FCurrentFrame.ModifyEnumeratField();
                        }
                        else
                        {
                            if (FCurrentFrame.CanModifyTOCField())
                            {
                                FCurrentFrame.ModifyTOCField();
                            }
                            
                        }
                        
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcModifySection:
                    FCurrentFrame.ModifySection();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowCellDialog:
                    FCurrentFrame.ShowCellDialog();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowFontDialog:
                    FCurrentFrame.ShowFontDialog();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowParagraphDialog:
                    FCurrentFrame.ShowParagraphDialog();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcShowTabDialog:
                    FCurrentFrame.ShowTabDialog();
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcToggleUsePageBreakNode:
                    if ((FCurrentFrame != null))
                    {
                        FCurrentFrame.ToggleUsePageBreakNode();
                    }
                    
                    break;
                
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcToggleUseTableHeader:
                    ((XmlTableOCXFrameUnit.TXmlTableOCXFrame)(FCurrentFrame)).ToggleUseTableHeader();
                    break;
                
                // The frame is saved first so the node data is current. After the node restores
                // itself from the template, the frame is rebuilt from the restored data.
                case DocGenViewCommandsUnit.TDocGenViewCommand.dgvcRestoreFromTemplate:
                    SaveCurrentNodeEx(false);
                    SelectedNode().RestoreFromTemplate();
                    ReloadNode();
                    break;
                
            }
        }
      
        void IDocGenViewCommandsOwner.ExecuteCommand(DocGenViewCommandsUnit.TDocGenViewCommand aCommand)
        {
            this.ExecuteCommand(aCommand);
        }
        
        /// <summary>
        /// Data of the selected tree item, or null when nothing is selected or the item carries no
        /// data.
        /// </summary>
        internal TreeNodeDataUnit.TTreeNodeData SelectedNode()
        {
            TreeNodeDataUnit.TTreeNodeData Result = default(TreeNodeDataUnit.TTreeNodeData);
            TTreeNode lSelectedTreeNode = default(TTreeNode);
            lSelectedTreeNode = TreeView.Selected;
            if ((lSelectedTreeNode != null) 
                        && (lSelectedTreeNode.Data != null))
            {
                Result = ((TreeNodeDataUnit.TTreeNodeData)(lSelectedTreeNode.Data));
            }
            else
            {
                Result = null;
            }
            
            return Result;
        }
      
        TreeNodeDataUnit.TTreeNodeData IDocGenViewCommandsOwner.SelectedNode()
        {
            return this.SelectedNode();
        }
        
        /// <summary>
        /// Rebuilds the whole tree from the model's root node data and selects the node holding
        /// FocusNodeData, or the root when that node is absent or null. The old frame is freed and
        /// set to null before the rebuild, so FocusNode then builds a new frame without freeing
        /// anything.
        /// </summary>
        internal void FillTree([System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] [System.Runtime.InteropServices.Optional()] TreeNodeDataUnit.TTreeNodeData FocusNodeData)
        {
            TFillTreeContext FillTreeContext = default(TFillTreeContext);
            FillTreeContext = new TFillTreeContext();
            FillTreeContext.FocusNodeData = FocusNodeData;
            
            object lFrame = FCurrentFrame;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref lFrame);
            FCurrentFrame = lFrame as IdBaseFrameUnit.TIdBaseFrame;
            // Item changes are batched between BeginUpdate and EndUpdate, and EndUpdate runs in
            // finally even when Fill throws.
            TreeView.Items.BeginUpdate();
            try
            {
                TreeView.Items.Clear();
                FDocumentInfoData = ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(Model.DGDStream.RootTreeNodeData));
                FillTreeContext.FocusedNode = null;
                Fill(ref FillTreeContext, this, FDocumentInfoData, null);
                
                // Item 0 is the node made from the root document info data, and it is always
                // expanded.
                TreeView.Items[0].Expanded = true;
                if ((FillTreeContext.FocusedNode != null))
                {
                    TreeView.Selected = FillTreeContext.FocusedNode;
                }
                else
                {
                    TreeView.Selected = TreeView.Items[0];
                }
                
                FocusNode(TreeView.Selected);
            }
            finally
            {
                TreeView.Items.EndUpdate();
            }
            TreeView.Invalidate();
        }
      
        void IDocGenViewCommandsOwner.FillTree(TreeNodeDataUnit.TTreeNodeData FocusNodeData)
        {
            this.FillTree(FocusNodeData);
        }

        /// <summary>
        /// Saves with the chance to cancel. It returns false only when saving failed and the user
        /// chose to keep the edits.
        /// </summary>
        internal bool SaveCurrentNode()
        {
            return SaveCurrentNodeEx(true);
        }
      
        bool IDocGenViewCommandsOwner.SaveCurrentNode()
        {
            return this.SaveCurrentNode();
        }
        
        internal void SetModelAnythingChanged(bool Value)
        {
            Model.AnythingChanged = Value;
        }
      
        void IDocGenViewCommandsOwner.SetModelAnythingChanged(bool Value)
        {
            this.SetModelAnythingChanged(Value);
        }
        
        /// <summary>
        /// False when no frame is shown; otherwise the frame decides.
        /// </summary>
        internal bool ShowHelp()
        {
            return ((FCurrentFrame != null) 
                        && FCurrentFrame.ShowHelp());
        }
      
        bool IDocGenViewCommandsOwner.ShowHelp()
        {
            return this.ShowHelp();
        }
        
        /// <summary>
        /// Builds a fresh frame for the selected node from its node data. Edits not yet saved in
        /// the old frame are not carried over.
        /// </summary>
        internal void ReloadNode()
        {
            FocusNode(TreeView.Selected);
        }
        
        /// <summary>
        /// Unlike the other save paths, this one raises an exception when the frame keeps unsaved
        /// edits, and then the formats are not saved. Only after a successful save does the root
        /// save its formats.
        /// </summary>
        internal void SaveTree()
        {
            if ((!SaveCurrentNode()))
            {
                throw new System.Exception(Borland.Delphi.Units.System.LoadResString(typeof(DocumentGeneratorUIStrings.Units.DocumentGeneratorUIStrings), "DocumentGeneratorUIStrings:ErrorSavingDGDView"));
            }
            
            FDocumentInfoData.SaveFormats();
        }
        
        /// <summary>
        /// Frees the previous options before storing the new value, so the view owns whatever
        /// options object it holds.
        /// </summary>
        internal void SetOptions([System.Runtime.InteropServices.InAttribute()] DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions Value)
        {
            if ((FOptions != null))
            {
                FOptions.Free();
            }
            
            FOptions = Value;
        }
        
        /// <summary>
        /// Replaces the editing frame with one built for aNode's data and makes the model remember
        /// that node. Nothing is replaced when the model or its manager is missing.
        /// </summary>
        internal void FocusNode(Borland.Vcl.TTreeNode aNode)
        {
            if ((FCurrentFrame != null))
            {
                // The old frame's Name gets an extra "a" before the new frame is created on the
                // same panel, so the two components have different names while both exist.
                FCurrentFrame.Name = (FCurrentFrame.Name + "a");
            }
            
            if (((Model != null) 
                        && (Model.ModelManager != null)))
            {
                IdBaseFrameUnit.TIdBaseFrame lNewFrame = default(IdBaseFrameUnit.TIdBaseFrame);
                TreeNodeDataUnit.TTreeNodeData lTreeNodeData = default(TreeNodeDataUnit.TTreeNodeData);
                DgdFrameFactoryUnit.TFrameParameters lFrameParameters = default(DgdFrameFactoryUnit.TFrameParameters);
                NjXMLStyleManagerUnit.TNjXMLStyleManager lStyleManager = DGDStyleModelManagerUnit.TDGDStyleModelManager.GetStyleManager(((DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)(Model.ModelManager)).StorageUnit);
                lTreeNodeData = ((TreeNodeDataUnit.TTreeNodeData)(aNode.Data));
                // Frame parameters bundle the document kinds and field format manager of the root,
                // the style manager of the model's storage unit, the stream and the no-page-break
                // option. They are freed in finally once the factory returns or throws.
                lFrameParameters = new DgdFrameFactoryUnit.TFrameParameters(FDocumentInfoData.DocumentKinds, lStyleManager, FDocumentInfoData.FieldFormatManager, Model.DGDStream, FOptions.ShowNoPageBreak);
                try
                {
                    lNewFrame = ((IdBaseFrameUnit.TIdBaseFrame)(DgdFrameFactoryUnit.TDgdFrameFactory.GetFrame(DgdFrameFactoryUnit.TDgdFrameFactory.MetaTDgdFrameFactory.Instance, lTreeNodeData, EmbedPanel, lFrameParameters).GetInstance()));
                }
                finally
                {
                    lFrameParameters.Free();
                }
                
                // The new frame fills EmbedPanel. Its change flag is cleared so that only later
                // edits make SaveCurrentNodeEx save it.
                lNewFrame.BoundsRect = EmbedPanel.BoundsRect;
                lNewFrame.Parent = EmbedPanel;
                lNewFrame.Align = Borland.Vcl.TAlign.alClient;
                lNewFrame.AnythingChanged = false;
                lNewFrame.ShowAddFieldButton = ((FOptions != null) 
                            && FOptions.ShowAddFieldButton);
                // The old frame is freed only once the new one is in place.
                if ((FCurrentFrame != null))
                {
                    FCurrentFrame.Free();
                }
                
                FCurrentFrame = lNewFrame;
                HeaderGradientPanel.Caption = lTreeNodeData.Name;
                // Stored so that ViewOpen reselects this node the next time the view opens.
                FModel.SelectedDGDNodeId = lTreeNodeData.NodeId;
            }
            
        }
        
        /// <summary>
        /// Adds TreeNodeData as a tree item under CurrentNode, or at top level when CurrentNode is
        /// null, then recurses into its children. If the stream excludes the node's document kind,
        /// the node and its whole subtree are left out. For example, a group with two children, one
        /// of them excluded, gets a single child item.
        /// </summary>
        private static void Fill(ref TFillTreeContext Context, TDocGenView Self, TreeNodeDataUnit.TTreeNodeData TreeNodeData, Borland.Vcl.TTreeNode CurrentNode)
        {
            if ((Self.Model.DGDStream.IsDocumentKindsExcluded(TreeNodeData.ExcludedDocumentKind) == false))
            {
                if ((CurrentNode != null))
                {
                    CurrentNode = Self.TreeView.Items.AddChildObject(CurrentNode, TreeNodeData.Name, TreeNodeData);
                }
                else
                {
                    CurrentNode = Self.TreeView.Items.AddObject(null, TreeNodeData.Name, TreeNodeData);
                }
                
                // Reference comparison: the item made for the data object to focus is recorded in
                // the shared context.
                if ((Context.FocusNodeData == TreeNodeData))
                {
                    Context.FocusedNode = CurrentNode;
                }
                
                // Children are added only when the data allows it. Otherwise the item stays a leaf
                // whatever its Count is.
                if (TreeNodeData.ShowChildren())
                {
                    int lCount = TreeNodeData.Count;
                    for (int i = 0; i < lCount; i++)
                    {
                        Fill(ref Context, Self, ((TreeNodeDataUnit.TTreeNodeData)(TreeNodeData.get_Items(i))), CurrentNode);
                    }
                    // The stored expanded state is applied only after the children exist, since a
                    // node without children cannot show as expanded.
                    CurrentNode.Expanded = TreeNodeData.Expanded;
                }
                
            }
            
        }
        
        /// <summary>
        /// Saves the current frame only if it reports changes. The model is marked changed before
        /// the attempt, so it stays marked even when the save fails. On failure with AbortAllowed,
        /// the user is asked: answering no drops the frame's edits and the result stays true, while
        /// any other answer returns false. Without AbortAllowed, the edits are dropped silently.
        /// </summary>
        internal bool SaveCurrentNodeEx(bool AbortAllowed)
        {
            bool Result = true;
            if (((FCurrentFrame != null) 
                        && FCurrentFrame.AnythingChanged))
            {
                Model.AnythingChanged = true;
                try
                {
                    FCurrentFrame.SaveData();
                }
                catch (System.Exception E)
                {
                    if (AbortAllowed)
                    {
                        if ((TMEPMessages.AskMsg(1263, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(DocGenViewUnit.Units.DocGenViewUnit), "DocGenViewUnit:rAskMsgErrorSavingNode"), new System.Object[] {
                                        E.Message}), TAskMsgBtn.embclose, "", "", TAskMsgDefaultBtn.embright) == TAskMsgResult.embno))
                        {
                            FCurrentFrame.AnythingChanged = false;
                        }
                        else
                        {
                            Result = false;
                        }
                        
                    }
                    else
                    {
                        FCurrentFrame.AnythingChanged = false;
                    }
                    
                }
            }
            
            return Result;
        }
        
        /// <summary>
        /// When the frame gets focus, it passes focus on to the tree, unless the component is being
        /// destroyed.
        /// </summary>
        [Borland.Delphi.MessageMethodAttribute(WM_SETFOCUS)]
        public virtual void WMSetFocus(ref Borland.Vcl.TWMSetFocus Message)
        {
            base.WMSetFocus(ref Message);
            if (((int)(Borland.Vcl.TComponentHelper.get_ComponentState(this)) & csDestroying) == 0)
            {
                TreeView.SetFocus();
            }
            
        }
        
        /// <summary>
        /// Creates the observer list and the command object, which gets this view as its owner. It
        /// also subscribes to the exit-application event and registers with the shared
        /// TTreeNodeData observer list, so that changes to any node data reach
        /// TreeNodeDataNotification.
        /// </summary>
        public TDocGenView(System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
            FViewObserver = new Borland.Vcl.TInterfaceList();
            FCommands = new DocGenViewCommandsUnit.TDocGenViewCommands(this);
            TMEPEventManager.GetInstance().AddListener(TMEPEvent.mpExitApplication, this);
            TreeNodeDataUnit.TTreeNodeData.AddObserver(this);
        }
        
        /// <summary>
        /// Disposed_ makes sure teardown runs once. Registrations are removed and the frame is
        /// freed before SetModel(null, null) closes the view and releases the options, and the
        /// command object is freed last, before the base class.
        /// </summary>
        public override void Destroy()
        {
            if (!this.Disposed_)
            {
                FViewObserver = null;
                TreeNodeDataUnit.TTreeNodeData.RemoveObserver(this);
                TMEPEventManager.GetInstance().RemoveListener(this);
                object lFrame = FCurrentFrame;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref lFrame);
                FCurrentFrame = lFrame as IdBaseFrameUnit.TIdBaseFrame;
                SetModel(null, null);
                object lCommands = FCommands;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref lCommands);
                FCommands = lCommands as DocGenViewCommandsUnit.TDocGenViewCommands;
                base.Destroy();
                this.Disposed_ = true;
            }
            
        }
        
        /// <summary>
        /// Moves focus from the active control to the next or previous control inside this frame,
        /// skipping controls that are not tab stops or cannot take focus. The search stops at null
        /// or when it comes back to the active control, which then gets focus again.
        /// </summary>
        public void FocusNextControl([System.Runtime.InteropServices.InAttribute()] System.Boolean GoForward)
        {
            TWinControl lTmpControl = default(TWinControl);
            lTmpControl = this.FindNextControl(Borland.Vcl.Units.Forms.Screen.ActiveControl, GoForward, false, false);
            while (((lTmpControl != null) 
                        && (lTmpControl != Borland.Vcl.Units.Forms.Screen.ActiveControl) 
                        && ((!lTmpControl.TabStop) 
                        || (!lTmpControl.CanFocus()))))
            {
                lTmpControl = this.FindNextControl(lTmpControl, GoForward, false, false);
            }
            
            if ((lTmpControl != null))
            {
                lTmpControl.SetFocus();
            }
            
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public DocumentGeneratorModelUnit.TDocumentGeneratorModel Model
        {
            get
            {
                return FModel;
            }
        }
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public DocGenViewCommandsUnit.TDocGenViewCommands Commands
        {
            get
            {
                return FCommands;
            }
        }
        
        /// <summary>
        /// Assigning through the setter frees the options object held before.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public DocumentGeneratorViewOptionsUnit.TDocumentGeneratorViewOptions Options
        {
            get
            {
                return FOptions;
            }
            [param: System.Runtime.InteropServices.InAttribute()]
            set
            {
                SetOptions(value);
            }
        }
        
        /// <summary>
        /// Factory hook used by the document generator view factory. For a TDocumentGeneratorModel
        /// it reuses the current view when that is already a TDocGenView, and otherwise creates one
        /// owned by ViewOwner. For any other model it returns false with NewView null.
        /// </summary>
        internal class TCreator : DocumentGeneratorViewFactoryUnit.TDocumentGeneratorViewFactory.TCreator
        {
            public override bool CreateView([System.Runtime.InteropServices.InAttribute()] DataModelTypes.IMEPModel Model, object Options, [System.Runtime.InteropServices.InAttribute()] DataModelTypes.IMEPView CurrentView, System.ComponentModel.Component ViewOwner, out DataModelTypes.IMEPView NewView)
            {
                bool Result = false;
                NewView = null;
                if ((Model.GetInstance() is DocumentGeneratorModelUnit.TDocumentGeneratorModel))
                {
                    if (((CurrentView != null) 
                                && (CurrentView.GetInstance() is TDocGenView)))
                    {
                        NewView = CurrentView;
                    }
                    else
                    {
                        NewView = new TDocGenView(ViewOwner);
                    }
                    
                    Result = true;
                }
                else
                {
                    Result = false;
                }
                
                return Result;
            }
            
            public TCreator()
            {
            }
        }
    }
}
