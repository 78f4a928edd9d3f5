/*
 * Group node that imports the tree of another DGD stream named by ImportFileName. On its first
 * successful run, LoadExternal saves copies of the node element, the section data and an address
 * manager, and replaces the node's XML children with deep copies of the imported root's children.
 * It then rebuilds the child nodes and puts back the node's own name. The imported stream is kept
 * in FImportDGDStream and serves picture managers and template restores. _ResetExternal restores
 * the saved state. The notifier built in the constructor is registered on the imported root, so
 * changes there reach DGDExternalNotifyEvent. GetOriginalDgdStream finds the stream a node's
 * content really comes from by walking up the parents.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using DocumentGeneratorTypes;
using DGDStreamUnit;
using NjXMLAddressManagerUnit;
using NjXMLStyleManagerUnit;
using NjXMLPictureManagerUnit;
using TreeNodeDocumentInfoDataUnit;
using CYVEVIAMessagesUnit;
using DocumentGeneratorStrings;
namespace TreeNodeImportGroupDataUnit
{
	/// <summary>Represents a Tree  Node Data Unit</summary>
	[TUnitName("TreeNodeImportGroupDataUnit")]
	public partial class TTreeNodeImportGroupData : TreeNodeDataUnit.TTreeNodeData
	{
		public TTreeNodeImportGroupData([In] IXMLNode aNodeElement) : base(TreeNodeDataUnit.TNodeKind.nkGroup, aNodeElement, "dordarex:groupdata")
		{
			FExternalNotifier = new TreeNodeDataUnit.TTreeNodeData.TDGDExternalNodeNotifier();
			FExternalNotifier.AddObserver(DGDExternalNotifyEvent);
		}
		
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FExternalNotifier.DGDNotify(TDGDExternalNotifyCommand.dncMainNodeDestroyed, this);
				FExternalNotifier.RemoveObserver(DGDExternalNotifyEvent);
				FExternalNotifier = null;
				// FreeAndNil goes through an object local, and the result is cast back, which
				// leaves the field null.
				object SaveAddressManager = FSaveAddressManager;
				SysUtils.FreeAndNil(ref SaveAddressManager);
				FSaveAddressManager = SaveAddressManager as TNjXMLAddressManager;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public override bool CanDeleteNode()
		{
			return true;
		}
		
		public override bool CanRenameNode()
		{
			return true;
		}
		
		public override bool CanPasteNode()
		{
			return false;
		}
		
		public override bool ShowChildren()
		{
			return false;
		}
		
		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode)
		{
			MoveAsFirstChildOrNextSibling(DraggedNode);
		}
		
		public override void LoadExternal(DGDStreamUnit.TDataProviderEventList DataProviderEvents, uint Language)
		{
			// A load happens only once until _ResetExternal clears FExternalLoaded.
			if (!FExternalLoaded)
			{
				IImportGroupSettings ImportGroupSettings = DGDStream.GetImportGroupSettings(ImportFileName);
				if (ImportGroupSettings != null)
				{
					// When the settings return no stream, the node is left unchanged and only the
					// base call runs.
					FImportDGDStream = (TDGDStream) ImportGroupSettings.GetDGDStream(this, ImportFileName);
					if (FImportDGDStream != null)
					{
						// The name is saved because rebuilding children from imported elements may
						// change Name. The own name is put back at the end, and the imported one
						// is kept in FSaveExternalNodeName.
						string SaveName = this.Name;
						// The copy is taken only when none exists and before the children are
						// cleared, so it holds the node's own content.
						if (FSaveNodeElement == null)
						{
							FSaveNodeElement = NodeElement.CloneNode(true);
							FSaveAddressManager = new TNjXMLAddressManager();
							GetSectionData(out FSaveSectionData.AnythingInFields, out FSaveSectionData.Condition, out FSaveSectionData.LoopAddress, FSaveAddressManager);
							FSaveSectionData.NoPageBreak = NoPageBreak;
						}
						FExternalLoaded = true;
						NodeElement.GetChildNodes().Clear();
						// The saved section data is applied again after the clear, so the node
						// keeps its own section settings.
						SetSectionData(FSaveSectionData.AnythingInFields, FSaveSectionData.Condition, FSaveSectionData.LoopAddress, FSaveAddressManager);
						TTreeNodeDocumentInfoData RootData = (TTreeNodeDocumentInfoData) FImportDGDStream.RootTreeNodeData;
						RootData.ResetExternal();
						// An imported root marked npbYes forces npbYes here; any other value
						// leaves the current setting.
						if (RootData.NoPageBreak == TNoPageBreak.npbYes)
							NoPageBreak = TNoPageBreak.npbYes;
						// Registering on the imported root makes changes there arrive as external
						// notifications to this node.
						RootData.AddExternalNotifier(FExternalNotifier);
						TList.Enumerator NodeEnumerator = RootData.GetEnumerator();
						try
						{
							for (; NodeEnumerator.MoveNext(); )
							{
								TreeNodeDataUnit.TTreeNodeData Node = (TreeNodeDataUnit.TTreeNodeData) NodeEnumerator.Current;
								// Deep copies are added, so edits in the imported stream reach
								// this node only through the notifier.
								NodeElement.GetChildNodes().Add(Node.NodeElement.CloneNode(true));
							}
						}
						finally
						{
							// The enumerator is freed even if copying throws.
							NodeEnumerator.Free();
						}
						LoadChildren();
						FSaveExternalNodeName = Name;
						Name = SaveName;
					}
				}
			}
			// The base call runs whether or not anything was imported.
			base.LoadExternal(DataProviderEvents, Language);
		}
		
		public override void ResetExternal()
		{
			base.ResetExternal();
			_ResetExternal();
		}

		/** <para>Property ImportFileName</para> */
		[System.ComponentModel.Browsable(false)]
		public string ImportFileName
		{
			get
			{
				return GetImportFileName();
			}
			set
			{
				SetImportFileName(value);
			}
		}

		/** <para>Property ImportDGDStream</para> */
		[System.ComponentModel.Browsable(false)]
		public TDGDStream ImportDGDStream
		{
			get
			{
				return FImportDGDStream;
			}
		}

		public override void PreCompile(TPreCompileData PreCompileData)
		{
			if (!PreCompileData.DGDStream.IsDocumentKindsExcluded(ExcludedDocumentKind))
			{
				// A reset marker is added before the children: subtotal-reset when
				// ResetSubTotalSumFields is set, otherwise sum-reset.
				if (ResetSumFields)
				{
					if (ResetSubTotalSumFields)
						PreCompileData.CurrentParentElement.AddChild("subtotal-reset", "", false, -1);
					else
						PreCompileData.CurrentParentElement.AddChild("sum-reset", "", false, -1);
				}
				base.PreCompile(PreCompileData);
			}
		}
		
		public TDGDStream GetOriginalDgdStream()
		{
			// Starts at the parent, so this node's own imported stream is not what this call
			// returns.
			return GetOriginalDgdStream(ParentNode);
		}

		// /** <para>Variable <c>FSaveNodeElement</c></para> */
		internal IXMLNode FSaveNodeElement;

		// /** <para>Method <c>GetImportFileName</c></para> */
		internal string
		GetImportFileName()
		{
			string result;
			// While loaded, NodeElement holds imported content, so the file name is read from and
			// written to the saved copy that a reset brings back.
			if (FSaveNodeElement != null)
				result = OleVariantHelper.op_Implicit(FSaveNodeElement.GetAttributeNS("importfilename", "http://www.dordarex.se"));
			else
				result = OleVariantHelper.op_Implicit(NodeElement.GetAttributeNS("importfilename", "http://www.dordarex.se"));
			return result;
		}

		// /** <para>Method <c>SetImportFileName</c></para> */
		internal void
		SetImportFileName([In] string Value)
		{
			if (FSaveNodeElement != null)
				FSaveNodeElement.SetAttributeNS("dordarex:importfilename", "http://www.dordarex.se", OleVariantHelper.op_Implicit(Value));
			else
				NodeElement.SetAttributeNS("dordarex:importfilename", "http://www.dordarex.se", OleVariantHelper.op_Implicit(Value));
		}
		
		// /** <para>Variable <c>FExternalNotifier</c></para> */
		internal IDGDExternalNodeNotifier FExternalNotifier;
		
		// /** <para>Method <c>DGDExternalNotifyEvent</c></para> */
		internal void
		DGDExternalNotifyEvent([In] IDGDExternalNodeNotifier Sender, [In] TDGDExternalNotifyCommand Command, [In] object Node)
		{
			TreeNodeDataUnit.TTreeNodeData TestNode;
			switch (Command)
			{
				case TDGDExternalNotifyCommand.dncExternalNodeModified:
					// If the id is not found in this subtree, the import is undone. If a different
					// object is found, it gets a deep copy of the element and reloads its
					// children.
					TestNode = FindNodeById(((TreeNodeDataUnit.TTreeNodeData) Node).NodeId, this, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
					if (TestNode == null)
						_ResetExternal();
					else if (!Object.Equals(TestNode, (TreeNodeDataUnit.TTreeNodeData) Node))
					{
						TestNode.NodeElement = ((TreeNodeDataUnit.TTreeNodeData) Node).NodeElement.CloneNode(true);
						TestNode.LoadChildren();
					}
					break;
				case TDGDExternalNotifyCommand.dncExternalNodeDestroyed:
					_ResetExternal();
					break;
			}
		}
		
		internal void _ResetExternal()
		{
			// Does nothing unless an import is in effect.
			if (FExternalLoaded)
			{
				FImportDGDStream = null;
				Clear();
				// The saved element becomes the node element again, followed by its section data
				// and NoPageBreak.
				NodeElement = FSaveNodeElement;
				SetSectionData(FSaveSectionData.AnythingInFields, FSaveSectionData.Condition, FSaveSectionData.LoopAddress, FSaveAddressManager);
				NoPageBreak = FSaveSectionData.NoPageBreak;
				FSaveNodeElement = null;
				object SaveAddressManager = FSaveAddressManager;
				// The saved address manager is freed and its field set to null; the next load
				// creates a new one.
				SysUtils.FreeAndNil(ref SaveAddressManager);
				FSaveAddressManager = SaveAddressManager as TNjXMLAddressManager;
				FExternalLoaded = false;
				FExternalNotifier.DGDNotify(TDGDExternalNotifyCommand.dncMainNodeDestroyed, this);
			}
		}
		
		protected internal override void DoIterateAddressesEx([In] NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, [In] TNjXMLStyleManager StyleManager)
		{
			DoIterateAddressesExSectionData(AddressConverter);
		}
		
		protected internal override void NotifyNodeModified(TreeNodeDataUnit.TTreeNodeData Node)
		{
			FExternalNotifier.DGDNotify(TDGDExternalNotifyCommand.dncMainNodeModified, Node);
			base.NotifyNodeModified(Node);
		}
		
		protected internal override TNjXMLPictureManager GetPictureManager([In] string aManagerId)
		{
			TNjXMLPictureManager Result;
			// While an import is in effect, pictures come from the imported stream's managers.
			if (FImportDGDStream != null)
				Result = FImportDGDStream.GetPicManager(aManagerId);
			else
				Result = base.GetPictureManager(aManagerId);
			return Result;
		}
		
		protected internal override void RestoreFromTemplate(TreeNodeDataUnit.TTreeNodeData Node)
		{
			if (FImportDGDStream != null)
			{
				// The same NodeId is searched in the whole imported tree, and the restore runs on
				// that node, not on this node's copy.
				TreeNodeDataUnit.TTreeNodeData ImportNode = ((TTreeNodeDocumentInfoData) FImportDGDStream.RootTreeNodeData).FindNodeById(Node.NodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
				if (ImportNode != null)
					ImportNode.RestoreFromTemplate();
			}
		}

		protected internal override bool CanRestoreFromTemplate(TreeNodeDataUnit.TTreeNodeData Node)
		{
			bool result = false;
			if (FImportDGDStream != null)
			{
				TreeNodeDataUnit.TTreeNodeData ImportNode = ((TTreeNodeDocumentInfoData) FImportDGDStream.RootTreeNodeData).FindNodeById(Node.NodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");
				if (ImportNode != null)
					result = ImportNode.CanRestoreFromTemplate();
			}
			return result;
		}
		
		private static TDGDStream GetOriginalDgdStream([In] TreeNodeDataUnit.TTreeNodeData Node)
		{
			TDGDStream Result;
			// The root returns its own stream. An import group returns its imported stream, which
			// is null when nothing is loaded. Any other node asks its parent; for example, a node
			// inside an import group resolves to that group's imported stream.
			if (Node.ParentNode == null)
				Result = Node.DGDStream;
			else
			{
				if (Node is TTreeNodeImportGroupData)
					Result = ((TTreeNodeImportGroupData) Node).FImportDGDStream;
				else
					Result = GetOriginalDgdStream(Node.ParentNode);
			}
			return Result;
		}
		
		// /** <para>Variable <c>FSaveExternalNodeName</c></para> */
		internal string FSaveExternalNodeName;
		
		// /** <para>Variable <c>FSaveAddressManager</c></para> */
		internal TNjXMLAddressManager FSaveAddressManager;
		
		// /** <para>Variable <c>FSaveSectionData</c></para> */
		internal TNodeSettingsFrameData FSaveSectionData;
		
		// /** <para>Variable <c>FExternalLoaded</c></para> */
		internal bool FExternalLoaded;
		
		// /** <para>Variable <c>FImportDGDStream</c></para> */
		internal TDGDStream FImportDGDStream;
	} // end class TTreeNodeImportGroupData
} // end of namespace TreeNodeImportGroupDataUnit
