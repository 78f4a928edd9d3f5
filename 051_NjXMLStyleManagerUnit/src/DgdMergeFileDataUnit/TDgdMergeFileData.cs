/*
 * Builds a merge view between an old and a new version of a DGD document and records the
 * differences in the new document's version history. A constructor loads both streams and the
 * history, then AddNode mirrors the new tree, pairing each node with the old node of the same id,
 * and AddDeletedNode collects the old nodes whose id is gone. InitNodeState classifies each pair
 * against the history, and CheckForChangedParents can raise version numbers and recompute those
 * states. AutoMerge gathers the changed, added and deleted entries into a new history group, and
 * SaveChanges writes the stream and history back into the new file. Two flags, FDgdStreamChanged
 * and the inherited AnythingChanged, decide what SaveChanges writes.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
namespace DgdMergeFileDataUnit
{
    [Borland.Delphi.TUnitNameAttribute("DgdMergeFileDataUnit")]
    public partial class TDgdMergeFileData : MergeFileDataUnit.TMergeFileData
    {
        /// <summary>
        /// Baseline document. Dispose frees it in every case.
        /// </summary>
        internal DGDStreamUnit.TDGDStream FOldDgdStream;
        /// <summary>
        /// Document being merged into. Dispose frees it only when this object loaded it; when
        /// FCreatedFromTemplate is set, the caller owns it.
        /// </summary>
        internal DGDStreamUnit.TDGDStream FNewDgdStream;
        /// <summary>
        /// Set only by the constructor that receives the new stream and history from its caller, so
        /// Dispose leaves both of them alone.
        /// </summary>
        private bool FCreatedFromTemplate;
        /// <summary>
        /// Target file for SaveChanges. Only the file-name constructor sets it.
        /// </summary>
        private string FNewDgdFileName;
        /// <summary>
        /// True when the new node tree itself was edited, for example its version numbers, so
        /// SaveChanges must rewrite the stream and not only the history entry.
        /// </summary>
        private bool FDgdStreamChanged;
        /// <summary>
        /// Mirrors the new document's tree. Each entry holds the new node and, when one exists, the
        /// old node with the same id.
        /// </summary>
        internal TDgdMergeNodeDataManager FNodeTree;
        /// <summary>
        /// Entries for old nodes whose id is missing from the new document. They all hang directly
        /// under the root, so the old hierarchy is not kept.
        /// </summary>
        internal TDgdMergeNodeDataManager FDeletedNodeTree;
        
        
        /// <summary>
        /// Setting true also raises AnythingChanged, while setting false leaves it alone. Clearing
        /// both together goes through SetAnythingChanged(false), which clears this flag as well.
        /// </summary>
        internal void SetDgdStreamChanged([System.Runtime.InteropServices.In()] bool Value)
        {
            unchecked {
                this.FDgdStreamChanged = Value;
                if (this.FDgdStreamChanged) {
                    this.AnythingChanged = true;
                }
            }
        }
        
        /// <summary>
        /// Recursive pre-order copy of the new tree. Each child receives a ParentIsAdded value that
        /// is true only when its parent had no old counterpart. Example: new node A has no old
        /// match and its child B has one; A's children are called with true, but B stores true
        /// &amp;&amp; (B.OldNode == null), which is false.
        /// </summary>
        internal void AddNode(TreeNodeDataUnit.TTreeNodeData NewNode, TDgdMergeNodeData ParentData, bool ParentIsAdded)
        {
            unchecked {
                TDgdMergeNodeData DestNode;
                int i;
                DestNode = new TDgdMergeNodeData(this.FNodeTree);
                DestNode.NewNode = NewNode;
                DestNode.OldNode = ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(this.FOldDgdStream.RootTreeNodeData)).FindNodeById(NewNode.NodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
                // Only a node that is itself new, under a parent that was also new, counts as
                // having an added parent.
                DestNode.ParentIsAdded = ParentIsAdded && DestNode.OldNode == null;
                // NewNode and OldNode must be assigned before this call, because the state is
                // derived only from them and the history.
                this.InitNodeState(DestNode);
                ParentData.AddChild(DestNode);
                int LastIndex = NewNode.Count - 1;
                for (i = 0; i <= LastIndex; i++) {
                    this.AddNode(((TreeNodeDataUnit.TTreeNodeData)(((Borland.Vcl.TList)NewNode)[i])), DestNode, DestNode.OldNode == null);
                }
            }
        }
        
        /// <summary>
        /// Walks the whole old tree. A node found in the new document gets no entry, but its
        /// children are still checked, and the children of a removed node each get their own entry
        /// at root level.
        /// </summary>
        internal void AddDeletedNode(TreeNodeDataUnit.TTreeNodeData OldNode)
        {
            unchecked {
                TDgdMergeNodeData DestNode;
                int i;
                if (((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(this.FNewDgdStream.RootTreeNodeData)).FindNodeById(OldNode.NodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}") == null) {
                    DestNode = new TDgdMergeNodeData(this.FDeletedNodeTree);
                    DestNode.OldNode = OldNode;
                    this.FDeletedNodeTree.Root.AddChild(DestNode);
                    // Only the node pair and the history feed the state, so running this after
                    // AddChild has the same effect as in AddNode.
                    this.InitNodeState(DestNode);
                }
                int LastIndex = OldNode.Count - 1;
                for (i = 0; i <= LastIndex; i++) {
                    this.AddDeletedNode(((TreeNodeDataUnit.TTreeNodeData)(((Borland.Vcl.TList)OldNode)[i])));
                }
            }
        }
        
        /// <summary>
        /// Pre-order recomputation of the states of a whole subtree. It is used after version
        /// numbers or the history change.
        /// </summary>
        internal void DoInitNodeStates(TDgdMergeNodeData NodeData)
        {
            unchecked {
                this.InitNodeState(NodeData);
                int LastIndex = NodeData.ChildCount - 1;
                for (int i = 0; i <= LastIndex; i++) {
                    this.DoInitNodeStates(((TDgdMergeNodeData)(NodeData.get_Children(i))));
                }
            }
        }
        
        /// <summary>
        /// Both nodes null, as on a root entry, stays mndsNothing. With only the old node, a
        /// history record for its version makes it up to date, otherwise deleted. With only the new
        /// node, a record makes it up to date, otherwise added. Example: old version 1.2 and new
        /// version 1.3 with no record for 1.3 gives mndsChanged; once the history holds 1.3 for
        /// that id, the entry becomes up to date.
        /// </summary>
        internal void InitNodeState(TDgdMergeNodeData NodeData)
        {
            unchecked {
                NodeData.State = MergeFileDataUnit.TMergeNodeDataState.mndsNothing;
                if (NodeData.NewNode != null || NodeData.OldNode != null) {
                    if (NodeData.NewNode == null) {
                        // This lookup passes true as its third argument; the lookups for new nodes
                        // pass false.
                        if (this.FNewHistoryData.GetVersion(NodeData.OldNode.NodeId, NodeData.OldNode.GetVersion(), true) != null) {
                            NodeData.State = MergeFileDataUnit.TMergeNodeDataState.mndsUpToDate;
                        }
                        else {
                            NodeData.State = MergeFileDataUnit.TMergeNodeDataState.mndsDeleted;
                        }
                    }
                    else {
                        if (NodeData.OldNode == null) {
                            if (this.FNewHistoryData.GetVersion(NodeData.NewNode.NodeId, NodeData.NewNode.GetVersion(), false) != null) {
                                NodeData.State = MergeFileDataUnit.TMergeNodeDataState.mndsUpToDate;
                            }
                            else {
                                NodeData.State = MergeFileDataUnit.TMergeNodeDataState.mndsAdded;
                            }
                        }
                        else {
                            // Equal versions, or an old version that is not lower, leave
                            // mndsNothing even if the content differs. Only a version increase
                            // counts as a change.
                            if (NodeData.OldNode.CompareVersion(NodeData.NewNode.GetVersion()) == TreeNodeDataUnit.TNodeCompareVersion.ncvNodeHasLowerVersion) {
                                if (this.FNewHistoryData.GetVersion(NodeData.NewNode.NodeId, NodeData.NewNode.GetVersion(), false) != null) {
                                    NodeData.State = MergeFileDataUnit.TMergeNodeDataState.mndsUpToDate;
                                }
                                else {
                                    NodeData.State = MergeFileDataUnit.TMergeNodeDataState.mndsChanged;
                                }
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only nodes present in both trees with a parent in the new tree are checked. Returns true
        /// only when the version was actually raised. Null ids and versions are compared as empty
        /// strings.
        /// </summary>
        internal bool DoCheckForChangedParents(TDgdMergeNodeData NodeData, bool Silent)
        {
            unchecked {
                bool Result;
                DgdHistoryUnit.TDgdHistory.TVersion Version;
                Result = false;
                if (NodeData.OldNode != null && NodeData.NewNode != null && NodeData.NewNode.ParentNode != null) {
                    // Because && binds tighter than ||, this holds when the old node had no
                    // parent, or when the parent ids differ while the version strings are equal.
                    if (NodeData.OldNode.ParentNode == null || string.CompareOrdinal(NodeData.OldNode.ParentNode.NodeId ?? "", NodeData.NewNode.ParentNode.NodeId ?? "") != 0 && string.CompareOrdinal(NodeData.OldNode.GetVersion() ?? "", NodeData.NewNode.GetVersion() ?? "") == 0) {
                        Version = this.FNewHistoryData.GetVersion(NodeData.NewNode.NodeId, NodeData.NewNode.GetVersion(), false);
                        // A history record for the current version that already carries
                        // ParentChanged means the move is recorded, so nothing is asked or
                        // changed.
                        if (!(Version != null && Version.@ParentChanged)) {
                            if (Silent || CYVEVIAMessagesUnit.TMEPMessages.AskMsg(CYVEVIAMessagesUnit.TAskMsgIcon.amiQuestion, Borland.Vcl.Units.SysUtils.Format(@"Node ""%s"" has changed parent but not version number. Do you want to increase the versionnumber so it will be included in updates?", new object[]{NodeData.NewNode.@Name}), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo, "If the node is not included in any update, the change of parent will be ignored.") == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                                // With the version raised, InitNodeState sees the old version as
                                // lower and marks the entry mndsChanged, so AutoMerge picks it up.
                                NodeData.NewNode.IncreaseVersion();
                                Result = true;
                            }
                        }
                    }
                }
                return Result;
            }
        }
        
        /// <summary>
        /// Pre-order walk that appends entries in the three change states to Nodes. Entries that
        /// are unchanged or up to date are skipped, but their children are still visited. Any other
        /// state throws and stops the walk.
        /// </summary>
        internal void FindChangedNodes(TDgdMergeNodeData NodeData, Borland.Vcl.TObjectList Nodes)
        {
            unchecked {
                switch (NodeData.State)
                {
                    case MergeFileDataUnit.TMergeNodeDataState.mndsChanged:
                    
                    case MergeFileDataUnit.TMergeNodeDataState.mndsAdded:
                    
                    case MergeFileDataUnit.TMergeNodeDataState.mndsDeleted:
                    
                        Nodes.Add(NodeData);
                        break;
                    
                    case MergeFileDataUnit.TMergeNodeDataState.mndsNothing:
                    
                    case MergeFileDataUnit.TMergeNodeDataState.mndsUpToDate:
                    
                        //OK
                        break;
                    
                    default:
                    
                        throw new System.Exception("TDgdMergeFileData.FindChangedNodes: Invalid state.");
                        
                }
                int LastIndex = NodeData.ChildCount - 1;
                for (int i = 0; i <= LastIndex; i++) {
                    this.FindChangedNodes(((TDgdMergeNodeData)(NodeData.get_Children(i))), Nodes);
                }
            }
        }
        
        /// <summary>
        /// Takes the name from the new document. An id that is not there yields the placeholder
        /// text.
        /// </summary>
        protected internal override string GetNodeDescription([System.Runtime.InteropServices.In()] string aId)
        {
            unchecked {
                TreeNodeDataUnit.TTreeNodeData Node;
                Node = ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(this.FNewDgdStream.RootTreeNodeData)).FindNodeById(aId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
                if (Node != null) {
                    return Node.@Name;
                }
                else {
                    return "**Deleted**";
                }
            }
        }

        /// <summary>
        /// Clearing AnythingChanged also clears the stream flag, so no pending rewrite survives a
        /// reset. Setting it true leaves the stream flag as it was.
        /// </summary>
        protected internal override void SetAnythingChanged([System.Runtime.InteropServices.In()] bool Value)
        {
            unchecked {
                base.SetAnythingChanged(Value);
                if (!Value) {
                    this.FDgdStreamChanged = false;
                }
            }
        }
        
        /// <summary>
        /// Refreshes a history record to the node's current version. When the node is gone from the
        /// new document, the record keeps its stored version and is updated with true as the second
        /// argument.
        /// </summary>
        protected internal override void DoUpdateNodeVersion(DgdHistoryUnit.TDgdHistory.TVersion Version)
        {
            unchecked {
                TreeNodeDataUnit.TTreeNodeData Node;
                Node = ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(this.FNewDgdStream.RootTreeNodeData)).FindNodeById(Version.NodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
                if (Node != null) {
                    Version.Update(Node.GetVersion(), false);
                }
                else {
                    Version.Update(Version.Version, true);
                }
            }
        }
        
        /// <summary>
        /// History is read before the trees are built, because InitNodeState looks up every node in
        /// it. Both streams must be loaded before AddNode and AddDeletedNode, since each searches
        /// the other tree by id.
        /// </summary>
        public TDgdMergeFileData(MergeFileDataUnit.IOwnerFrame aOwnerFrame, string aOldDgdFileName, string aNewDgdFileName, NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager, bool aSystemTemplate) : 
                base(aOwnerFrame, aStyleManager)
        {
            unchecked {
                Borland.Vcl.TStream TextStream;
                this.FNewDgdFileName = aNewDgdFileName;
                this.FNodeTree = new TDgdMergeNodeDataManager();
                this.FDeletedNodeTree = new TDgdMergeNodeDataManager();
                this.FNewHistoryData = new DgdHistoryUnit.TDgdHistory();
                // Any failure while fetching or reading the history entry is ignored and leaves
                // the empty history created above. Nodes then find no records and show as added,
                // changed or deleted.
                try {
                    TextStream = TemplateManagerUnit.TTemplateManager.GetStreamFromTemplate(TemplateManagerUnit.TTemplateManager.MetaTTemplateManager.Instance, aNewDgdFileName, "__history.xml");
                    try {
                        // Rewinds the stream before reading, so the read starts at its beginning.
                        TextStream.Position = 0L;
                        this.FNewHistoryData.ReadData(TextStream);
                    }
                    finally {
                        TextStream.Free();
                    }
                }
                catch (System.Exception) {
                }
                this.FOldDgdStream = new DGDStreamUnit.TDGDStream("", aOldDgdFileName, aSystemTemplate, true, aStyleManager);
                this.FNewDgdStream = new DGDStreamUnit.TDGDStream("", aNewDgdFileName, aSystemTemplate, true, aStyleManager);
                this.AddNode(this.FNewDgdStream.RootTreeNodeData, ((TDgdMergeNodeData)(this.FNodeTree.Root)), false);
                this.AddDeletedNode(this.FOldDgdStream.RootTreeNodeData);
            }
        }
        
        /// <summary>
        /// Receives the new stream and history from the caller, and the base gets no owner frame.
        /// The old document comes from a template copied into a temporary file. FNewDgdFileName
        /// stays unset on this path.
        /// </summary>
        public TDgdMergeFileData(string aOldTemplateFileName, DGDStreamUnit.TDGDStream aNewDgdStream, DgdHistoryUnit.TDgdHistory aNewHistoryData, string aWpDataFileName, NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager, bool aSystemTemplate) : 
                base(null, aStyleManager)
        {
            unchecked {
                string OldTemplateFileName;
                this.FCreatedFromTemplate = true;
                this.FNodeTree = new TDgdMergeNodeDataManager();
                this.FDeletedNodeTree = new TDgdMergeNodeDataManager();
                this.FNewDgdStream = aNewDgdStream;
                this.FNewHistoryData = aNewHistoryData;
                this.FNewDgdStream.ResetExternal();
                OldTemplateFileName = CyveviaSystemUtils.TFileUtils.GetTempFileName(true, "");
                try {
                    TemplateManagerUnit.TTemplateManager.GetFileFromTemplate(TemplateManagerUnit.TTemplateManager.MetaTTemplateManager.Instance, aOldTemplateFileName, OldTemplateFileName, aWpDataFileName);
                    this.FOldDgdStream = new DGDStreamUnit.TDGDStream("", OldTemplateFileName, aSystemTemplate, true, aStyleManager);
                }
                finally {
                    // The temporary copy is deleted whether loading succeeded or threw.
                    Borland.Vcl.Units.SysUtils.DeleteFile(OldTemplateFileName);
                }
                this.AddNode(this.FNewDgdStream.RootTreeNodeData, ((TDgdMergeNodeData)(this.FNodeTree.Root)), false);
                this.AddDeletedNode(this.FOldDgdStream.RootTreeNodeData);
            }
        }
        
        /// <summary>
        /// Creates no streams, history or trees; those fields stay unset.
        /// </summary>
        public TDgdMergeFileData(MergeFileDataUnit.IOwnerFrame aOwnerFrame, NjXMLStyleManagerUnit.TNjXMLStyleManager aStyleManager) : 
                base(aOwnerFrame, aStyleManager)
        {
        }
        
        /// <summary>
        /// The Disposed_ check makes repeated calls do nothing. Caller-owned objects are only
        /// dropped, never freed, and the base is disposed after the fields.
        /// </summary>
        public override void Dispose()
        {
            unchecked {
                if (!this.Disposed_) {
                    object Temp;
                    Temp = this.FOldDgdStream;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    this.FOldDgdStream = ((DGDStreamUnit.TDGDStream)(Temp));
                    // The stream and history came from the caller: the history reference is
                    // cleared and the stream is not touched.
                    if (this.FCreatedFromTemplate) {
                        this.FNewHistoryData = null;
                    }
                    else {
                        Temp = this.FNewDgdStream;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                        this.FNewDgdStream = ((DGDStreamUnit.TDGDStream)(Temp));
                    }
                    Temp = this.FNodeTree;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    this.FNodeTree = ((TDgdMergeNodeDataManager)(Temp));
                    Temp = this.FDeletedNodeTree;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp);
                    this.FDeletedNodeTree = ((TDgdMergeNodeDataManager)(Temp));
                    base.Dispose();
                    this.Disposed_ = true;
                }
            }
        }
        
        /// <summary>
        /// A version that belongs to a group cannot be removed on its own; a warning is shown
        /// instead. An empty GroupId counts as no group. After the user confirms, the grid and
        /// counters are refreshed and the change is marked for saving.
        /// </summary>
        public override void DeleteNode(DgdHistoryUnit.TDgdHistory.TVersion NodeVersion)
        {
            unchecked {
                DgdHistoryUnit.TDgdHistory.TGroup Group;
                if (!string.IsNullOrEmpty(NodeVersion.GroupId)) {
                    Group = this.FNewHistoryData.GetGroup(NodeVersion.GroupId);
                }
                else {
                    Group = null;
                }
                if (Group != null) {
                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkWarning, 4, Borland.Vcl.Units.SysUtils.Format("This version is connected to Group %s and can not be deleted. Delete the group instead.", new object[]{Group.@Name}), "", "");
                }
                else {
                    if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(CYVEVIAMessagesUnit.TAskMsgIcon.amiQuestion, Borland.Vcl.Units.SysUtils.Format("Do you want to remove " + "the description for version \"%s\"?", new object[]{NodeVersion.@Version}), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                        this.FNewHistoryData.RemoveVersion(NodeVersion);
                        this.FillVersionTreeGrid();
                        this.UpdateStateCount();
                        this.AnythingChanged = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// Asks for confirmation, then removes the group by id and refreshes the grid and counters
        /// the same way as DeleteNode.
        /// </summary>
        public override void DeleteGroup(DgdHistoryUnit.TDgdHistory.TGroup Group)
        {
            unchecked {
                if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(CYVEVIAMessagesUnit.TAskMsgIcon.amiQuestion, Borland.Vcl.Units.SysUtils.Format("Do you want to remove the group \"%s\"?", new object[]{Group.@Name}), CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                    this.FNewHistoryData.DeleteGroup(Group.@Id);
                    this.FillVersionTreeGrid();
                    this.UpdateStateCount();
                    this.AnythingChanged = true;
                }
            }
        }

        /// <summary>
        /// Uses the new node of each entry and falls back to the old one, in which case the node is
        /// reported as deleted. An entry with neither node is skipped. The entry's ParentChanged
        /// flag is passed through to the group.
        /// </summary>
        public void AddNodesToGroup(DgdHistoryUnit.TDgdHistory.TGroup Group, Borland.Vcl.TObjectList Nodes, MergeGroupHistoryDataUnit.TMergeGroupHistoryDataList GroupHistoryDataList)
        {
            unchecked {
                int i;
                TreeNodeDataUnit.TTreeNodeData Node;
                TDgdMergeNodeData Data;
                bool NewWasDeleted;
                int LastIndex = Nodes.Count - 1;
                for (i = 0; i <= LastIndex; i++) {
                    Data = ((TDgdMergeNodeData)(((Borland.Vcl.TList)Nodes)[i]));
                    Node = Data.NewNode;
                    NewWasDeleted = Node == null;
                    if (Node == null) {
                        Node = Data.OldNode;
                    }
                    if (Node != null) {
                        this.DoAddNodeToGroup(Group, GroupHistoryDataList, Node.NodeId, Node.@Name, Node.GetVersion(), NewWasDeleted, Data.@ParentChanged);
                    }
                }
            }
        }
        
        /// <summary>
        /// Needs both nodes, and the question defaults to No. Copying the old version into the new
        /// node marks the stream for rewriting. A later state recomputation then sees equal
        /// versions and leaves the entry at mndsNothing.
        /// </summary>
        public void ResetNewVersionNumber(TreeNodeDataUnit.TTreeNodeData OldNode, TreeNodeDataUnit.TTreeNodeData NewNode)
        {
            unchecked {
                if (NewNode != null && OldNode != null) {
                    if (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(CYVEVIAMessagesUnit.TAskMsgIcon.amiQuestion, "Do you really want to reset the version number?", CYVEVIAMessagesUnit.TAskMsgBtn.ambYesNo, "Resetting the version number back to the old version will " + "remove the possibility to convert this node.", "", CYVEVIAMessagesUnit.TAskMsgDefaultBtn.amdbNo) == CYVEVIAMessagesUnit.TAskMsgResult.amrYes) {
                        NewNode.SetVersion(OldNode.GetVersion());
                        this.DgdStreamChanged = true;
                    }
                }
            }
        }
        
        /// <summary>
        /// A record is the latest when it equals the node's current version. For a node missing
        /// from the new document, it counts as latest only if it is marked NodeDeleted.
        /// </summary>
        public override bool IsLatestVersion(DgdHistoryUnit.TDgdHistory.TVersion Version)
        {
            unchecked {
                TreeNodeDataUnit.TTreeNodeData Node;
                Node = ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(this.FNewDgdStream.RootTreeNodeData)).FindNodeById(Version.NodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
                bool Result;
                if (Node != null) {
                    Result = Node.CompareVersion(Version.@Version) == TreeNodeDataUnit.TNodeCompareVersion.ncvEqual;
                }
                else {
                    Result = Version.@NodeDeleted;
                }
                return Result;
            }
        }
        
        /// <summary>
        /// Visits every row of the node tree in GetNextRow order. The call stands on the left of
        /// the non-short-circuit |, so it runs for every node even after an earlier one returned
        /// true. Any raised version marks the stream changed and recomputes all states.
        /// </summary>
        public override bool CheckForChangedParents(bool Silent)
        {
            unchecked {
                RowUnit.TRow Node;
                bool Result;
                Result = false;
                Node = this.FNodeTree.GetNextRow(null);
                if (Node != null) {
                    do {
                        Result = this.DoCheckForChangedParents(((TDgdMergeNodeData)(Node)), Silent) | Result;
                        Node = Node.GetNextRow();
                    } while (!(Node == null));
                }
                if (Result) {
                    this.DgdStreamChanged = true;
                    this.InitNodeDataStates();
                }
                return Result;
            }
        }
        
        /// <summary>
        /// Recomputes the states of the whole node tree.
        /// </summary>
        public void InitNodeDataStates()
        {
            unchecked {
                this.DoInitNodeStates(((TDgdMergeNodeData)(this.FNodeTree.Root)));
            }
        }
        
        public TDgdMergeNodeData GetNodeDataTreeRoot()
        {
            unchecked {
                return ((TDgdMergeNodeData)(this.FNodeTree.Root));
            }
        }
        
        /// <summary>
        /// Recomputes the states of the entries for removed nodes.
        /// </summary>
        public void InitDeletedDataStates()
        {
            unchecked {
                this.DoInitNodeStates(((TDgdMergeNodeData)(this.FDeletedNodeTree.Root)));
            }
        }
        
        public TDgdMergeNodeData GetDeletedDataTreeRoot()
        {
            unchecked {
                return ((TDgdMergeNodeData)(this.FDeletedNodeTree.Root));
            }
        }
        
        /// <summary>
        /// Returns null and changes nothing when no entry is in a change state. Otherwise it
        /// creates one group and fills it with the group's existing nodes and the changed ones. It
        /// saves the group into the history and marks the object changed.
        /// </summary>
        public override DgdHistoryUnit.TDgdHistory.TGroup AutoMerge()
        {
            unchecked {
                Borland.Vcl.TObjectList ChangedNodes;
                MergeGroupHistoryDataUnit.TMergeGroupHistoryDataList GroupHistoryDataList;
                DgdHistoryUnit.TDgdHistory.TGroup Group;
                Group = null;
                // Created with false, so the list does not own its entries and freeing it leaves
                // the merge trees intact.
                ChangedNodes = new Borland.Vcl.TObjectList(false);
                try {
                    this.FindChangedNodes(((TDgdMergeNodeData)(this.FNodeTree.Root)), ChangedNodes);
                    this.FindChangedNodes(((TDgdMergeNodeData)(this.FDeletedNodeTree.Root)), ChangedNodes);
                    if (ChangedNodes.Count > 0) {
                        Group = this.FNewHistoryData.AddGroup();
                        GroupHistoryDataList = new MergeGroupHistoryDataUnit.TMergeGroupHistoryDataList();
                        try {
                            TDgdMergeFileData.FillMergeGroupHistoryDataList(GroupHistoryDataList, Group, this.FNewDgdStream, this.FNewHistoryData);
                            this.AddNodesToGroup(Group, ChangedNodes, GroupHistoryDataList);
                            GroupHistoryDataList.SaveData(Group, this.FNewHistoryData);
                        }
                        finally {
                            GroupHistoryDataList.Free();
                        }
                        this.UpdateParentId(this.FNewHistoryData, ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(this.FNewDgdStream.RootTreeNodeData)));
                        this.AnythingChanged = true;
                    }
                }
                finally {
                    ChangedNodes.Free();
                }
                return Group;
            }
        }
        
        /// <summary>
        /// Does nothing unless AnythingChanged is set. A read-only target throws before anything is
        /// written, which also skips clearing the flags, so the changes stay pending. The stream
        /// file is rewritten only when FDgdStreamChanged is set. The history is then zipped into
        /// the same file under the entry name the file-name constructor reads.
        /// </summary>
        public override void SaveChanges()
        {
            unchecked {
                if (this.AnythingChanged) {
                    Borland.Vcl.TStream MemoryStream;
                    CYVEVIAZipFileUnit.IZipFile ZipHandler;
                    if (Borland.Vcl.Units.SysUtils.FileIsReadOnly(this.FNewDgdFileName)) {
                        throw new System.Exception(Borland.Vcl.Units.SysUtils.Format("File %s is readonly.", new object[]{this.FNewDgdFileName}));
                    }
                    if (this.FDgdStreamChanged) {
                        this.FNewDgdStream.SaveToFile(this.FNewDgdFileName);
                    }
                    ZipHandler = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(this.FNewDgdFileName);
                    try {
                        MemoryStream = new Borland.Vcl.TMemoryStream();
                        this.FNewHistoryData.WriteData(MemoryStream);
                        ZipHandler.Zip(MemoryStream, "__history.xml");
                        MemoryStream.Free();
                    }
                    finally {
                        ZipHandler.Close();
                        ZipHandler = null;
                    }
                }
                // Both flags end up false even when nothing was written; the AnythingChanged
                // setter clears the stream flag as well.
                this.DgdStreamChanged = false;
                this.AnythingChanged = false;
            }
        }
        
        /// <summary>
        /// Rebuilds aList from the history for one group. For each node id in the group, it finds
        /// the highest version whose GroupId matches the group. A node with no such version adds no
        /// row. The name comes from the new document, or is the placeholder when the node is gone
        /// from it.
        /// </summary>
        public static void FillMergeGroupHistoryDataList(MergeGroupHistoryDataUnit.TMergeGroupHistoryDataList aList, DgdHistoryUnit.TDgdHistory.TGroup aGroup, DGDStreamUnit.TDGDStream NewDgdStream, DgdHistoryUnit.TDgdHistory NewDgdHistory)
        {
            unchecked {
                int i;
                DgdHistoryUnit.TDgdHistory.TVersion Version;
                Borland.Vcl.TStringList NodeIds;
                int HistoryIndex;
                aList.Clear();
                aList.@Group = aGroup;
                NodeIds = new Borland.Vcl.TStringList();
                NewDgdHistory.GetGroupNodes(aList.@Group.@Id, NodeIds);
                int LastIndex = NodeIds.Count - 1;
                for (i = 0; i <= LastIndex; i++) {
                    Version = NewDgdHistory.GetHighestVersion(((Borland.Vcl.TStrings)NodeIds)[i], out HistoryIndex);
                    // Starting from the highest version, GetNextVersion advances HistoryIndex
                    // until a record tied to this group is found. Example: if the highest record
                    // belongs to group B and the next one to group A, filling group A uses the
                    // second record.
                    while (Version != null && string.CompareOrdinal(Version.@GroupId ?? "", aGroup.@Id ?? "") != 0) {
                        Version = NewDgdHistory.GetNextVersion(((Borland.Vcl.TStrings)NodeIds)[i], ref HistoryIndex);
                    }
                    if (Version != null) {
                        TreeNodeDataUnit.TTreeNodeData Node;
                        Node = ((TreeNodeDocumentInfoDataUnit.TTreeNodeDocumentInfoData)(NewDgdStream.RootTreeNodeData)).FindNodeById(((Borland.Vcl.TStrings)NodeIds)[i], null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
                        if (Node != null) {
                            aList.Add(new MergeGroupHistoryDataUnit.TMergeGroupHistoryData(((Borland.Vcl.TStrings)NodeIds)[i], Node.@Name, Version.@Version, Node == null, Version.@UpdateRowSelection, Version.@ParentChanged));
                        }
                        else {
                            aList.Add(new MergeGroupHistoryDataUnit.TMergeGroupHistoryData(((Borland.Vcl.TStrings)NodeIds)[i], "**Deleted**", Version.@Version, Node == null, Version.@UpdateRowSelection, Version.@ParentChanged));
                        }
                    }
                }
                NodeIds.Free();
            }
        }
        
        /// <summary>
        /// May be caller-owned; see FCreatedFromTemplate.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public DGDStreamUnit.TDGDStream NewDgdStream
        {
            get
            {
                DGDStreamUnit.TDGDStream Result;
                unchecked {
                    Result = this.FNewDgdStream;
                    return Result;
                }
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public DGDStreamUnit.TDGDStream OldDgdStream
        {
            get
            {
                DGDStreamUnit.TDGDStream Result;
                unchecked {
                    Result = this.FOldDgdStream;
                    return Result;
                }
            }
        }
        
        /// <summary>
        /// Writes go through SetDgdStreamChanged, so setting true also raises AnythingChanged.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool DgdStreamChanged
        {
            get
            {
                bool Result;
                unchecked {
                    Result = this.FDgdStreamChanged;
                    return Result;
                }
            }
            set
            {
                unchecked {
                    this.SetDgdStreamChanged(@value);
                }
            }
        }
    }
}
