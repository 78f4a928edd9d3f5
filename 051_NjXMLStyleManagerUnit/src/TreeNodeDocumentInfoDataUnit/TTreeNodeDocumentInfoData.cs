/*
 * Stores a document's root settings in an XML DOM and reads them back. Title, document kinds, pre-
 * and post-compile events and help topic are kept as text or attributes of the node's elements.
 * Field formats and XBRL value definitions are held in memory and written back to child elements
 * on request. The class also syncs with external notifiers in both directions: AddExternalNotifier
 * subscribes DGDExternalNotifyEvent to a notifier, NotifyExternals broadcasts to all of them, and
 * Dispose announces destruction and unsubscribes.
 */
namespace TreeNodeDocumentInfoDataUnit {
	using System;
	using Borland.Vcl;
	using DGDStreamUnit;
	using DocumentGeneratorTypes;
	using NjXMLFieldFormatManagerUnit;
	using TreeNodeDataUnit;
	using TreeNodePageSettingsDataUnit;
	using TreeNodeHeadFootGroupDataUnit;
	using NjXMLStyleManagerUnit;
	using XbrlValueBaseUnit;
	using XbrlValueDefinitionUnit;
	
	public partial class TTreeNodeDocumentInfoData : TreeNodePageSettingsDataUnit.TTreeNodePageSettingsData {
		/// <summary>
		/// Set once by the constructor and exposed read-only through DGDStream.
		/// </summary>
		internal DGDStreamUnit.TDGDStream FDGDStream;
		/// <summary>
		/// One list shared by every GetDocumentKinds call; it is cleared and refilled each time, so
		/// a list obtained earlier changes on the next read.
		/// </summary>
		internal Borland.Vcl.TStringList FDocumentKinds;
		internal NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager FFieldFormatManager;
		/// <summary>
		/// Each entry also has DGDExternalNotifyEvent registered as its observer, so the list and
		/// the observer registrations must be added and removed together.
		/// </summary>
		internal Borland.Vcl.IInterfaceList FExternalNotifiers;
		/// <summary>
		/// Null when the content element has no xbrl-valuedefs child, or after
		/// SetXbrlValueDefinitions(null).
		/// </summary>
		public XbrlValueDefinitionUnit.TXbrlValueDefinitionList XbrlValueDefs;

		/// <summary>
		/// Walks the notifiers from last to first and skips Excluded, compared by reference, so the
		/// notifier that caused a change is not sent its own update. With three notifiers and
		/// Excluded at index 1, DGDNotify runs on index 2 and then index 0.
		/// </summary>
		internal void NotifyExternals([System.Runtime.InteropServices.In] DocumentGeneratorTypes.TDGDExternalNotifyCommand Command, [System.Runtime.InteropServices.In] object Node, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(null)] DocumentGeneratorTypes.IDGDExternalNodeNotifier Excluded) {
			// An empty list gives -1 here, and no notifier is called.
			int i = FExternalNotifiers.GetCount() - 1;
			if (i >= 0) {
				do {
					if (Excluded == null || Excluded != (FExternalNotifiers.Get(i) as DocumentGeneratorTypes.IDGDExternalNodeNotifier)) {
						((DocumentGeneratorTypes.IDGDExternalNodeNotifier)FExternalNotifiers.Get(i)).DGDNotify(Command, Node);
					}
					i--;
				} while (i != -1);
			}
		}
		
		internal void DGDExternalNotifyEvent([System.Runtime.InteropServices.In] DocumentGeneratorTypes.IDGDExternalNodeNotifier Sender, [System.Runtime.InteropServices.In] DocumentGeneratorTypes.TDGDExternalNotifyCommand Command, [System.Runtime.InteropServices.In] object Node) {
			switch (Command) {
				// Finds the node with the same NodeId in this tree. It replaces that node's DOM
				// element with a deep clone of the sender's node, reloads its children, and passes
				// the change on to every other notifier except Sender.
				case DocumentGeneratorTypes.TDGDExternalNotifyCommand.dncMainNodeModified:;
					TreeNodeDataUnit.TTreeNodeData Found = FindNodeById(((TreeNodeDataUnit.TTreeNodeData)Node).NodeId, null, "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}");

					// The identity check keeps a node from being overwritten with a clone of
					// itself when the modified node already belongs to this tree.
					if (Found != null && !Object.Equals(Found, Node)) {
						Found.SetDomNodeElement(((TreeNodeDataUnit.TTreeNodeData)Node).NodeElement.GetDOMNode().cloneNode(true));
						Found.LoadChildren();
						NotifyExternals(DocumentGeneratorTypes.TDGDExternalNotifyCommand.dncExternalNodeModified, Found, Sender);
					}
					break;
				// Unsubscribes and drops the destroyed notifier, so later broadcasts and Dispose
				// no longer call it.
				case DocumentGeneratorTypes.TDGDExternalNotifyCommand.dncMainNodeDestroyed:;
					Sender.RemoveObserver(DGDExternalNotifyEvent);
					FExternalNotifiers.Remove(Sender);
					break;
			}
		}
		
		/// <summary>
		/// Reads the name attribute of NodeElement, and returns null when there is no node element.
		/// </summary>
		internal string GetTitle() {
			string Result = default;
			Borland.Vcl.IXMLNode N = NodeElement;
			
			if (N != null) {
				Result = N.GetAttributeNodes().GetNode("dordarex:name").GetText();
			}
			return Result;
		}
		
		/// <summary>
		/// Parses the documentkinds element's text as comma text; for example, "A,B" yields two
		/// entries. When the element is absent, the shared list comes back empty.
		/// </summary>
		internal Borland.Vcl.TStrings GetDocumentKinds() {
			Borland.Vcl.TStrings Result;
			Borland.Vcl.IXMLNode DocumentKinds_ = default;
			
			FDocumentKinds.Clear();
			DocumentKinds_ = GetChildElement(base.ContentElement, "dordarex:documentkinds");
			
			if (DocumentKinds_ != null) {
				FDocumentKinds.CommaText = DocumentKinds_.GetText();
			}
			Result = FDocumentKinds;
			return Result;
		}
		
		/// <summary>
		/// Returns an empty string when the postcompileevent element is absent.
		/// </summary>
		internal string GetPostCompileEvent() {
			string Result;
			Borland.Vcl.IXMLNode ChildN = GetChildElement(base.ContentElement, "dordarex:postcompileevent");
			
			if (ChildN != null) {
				Result = ChildN.GetText();
			} else {
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Returns an empty string when the precompileevent element is absent.
		/// </summary>
		internal string GetPreCompileEvent() {
			string Result;
			Borland.Vcl.IXMLNode ChildN = GetChildElement(base.ContentElement, "dordarex:precompileevent");
			
			if (ChildN != null) {
				Result = ChildN.GetText();
			} else {
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Writes the name attribute in the prefix's namespace and then notifies observers. Nothing
		/// happens when NodeElement is null.
		/// </summary>
		internal void SetTitle([System.Runtime.InteropServices.In] string Value) {
			Borland.Vcl.IXMLNode N = NodeElement;
			
			if (N != null) {
				N.SetAttributeNS("dordarex:name", "http://www.dordarex.se", Value);
				UpdateObservers();
			}
		}
		/// <summary>
		/// Parameter Value is const
		/// </summary>
		internal void SetDocumentKinds([System.Runtime.InteropServices.In] Borland.Vcl.TStrings Value) {
			Borland.Vcl.IXMLNode DocumentKinds_ = default;
			
			if (!string.IsNullOrEmpty(Value.CommaText)) {
				DocumentKinds_ = base.ContentElement.AddChild("dordarex:documentkinds", "", false, -1);
				DocumentKinds_.GetChildNodes().Add(base.ContentElement.GetOwnerDocument().CreateNode(Value.CommaText, Borland.Vcl.TNodeType.ntText, ""));
			}
		}
		
		/// <summary>
		/// Follows the same pattern as SetDocumentKinds: a non-empty value is added as a child
		/// element with one text node, and an empty value changes nothing.
		/// </summary>
		internal void SetPostCompileEvent([System.Runtime.InteropServices.In] string Value) {
			Borland.Vcl.IXMLNode ChildN = default;
			
			if (!string.IsNullOrEmpty(Value)) {
				ChildN = base.ContentElement.AddChild("dordarex:postcompileevent", "", false, -1);
				ChildN.GetChildNodes().Add(base.ContentElement.GetOwnerDocument().CreateNode(Value, Borland.Vcl.TNodeType.ntText, ""));
			}
		}
		
		/// <summary>
		/// Adds a precompileevent child only for a non-empty value.
		/// </summary>
		internal void SetPreCompileEvent([System.Runtime.InteropServices.In] string Value) {
			Borland.Vcl.IXMLNode ChildN = default;
			
			if (!string.IsNullOrEmpty(Value)) {
				ChildN = base.ContentElement.AddChild("dordarex:precompileevent", "", false, -1);
				ChildN.GetChildNodes().Add(base.ContentElement.GetOwnerDocument().CreateNode(Value, Borland.Vcl.TNodeType.ntText, ""));
			}
		}
		
		internal void LoadFormats(NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager aFormatManager) {
			Borland.Vcl.IXMLNode FormatsNode = default;
			
			aFormatManager.ClearAutoGenerated();
			FormatsNode = GetChildElement(NodeElement, "special-field-formats");
			
			if (FormatsNode != null) {
				aFormatManager.ReadXML(FormatsNode, false);
			}
		}
		
		internal string GetHelpTopicId() {
			string Result;
			Borland.Vcl.IXMLNode ChildN = GetChildElement(base.ContentElement, "dordarex:helptopic");
			
			if (ChildN != null) {
				Result = ChildN.GetText();
			} else {
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Adds a helptopic child only for a non-empty value.
		/// </summary>
		internal void SetHelpTopicId([System.Runtime.InteropServices.In] string Value) {
			Borland.Vcl.IXMLNode ChildN = default;
			
			if (!string.IsNullOrEmpty(Value)) {
				ChildN = base.ContentElement.AddChild("dordarex:helptopic", "", false, -1);
				ChildN.GetChildNodes().Add(base.ContentElement.GetOwnerDocument().CreateNode(Value, Borland.Vcl.TNodeType.ntText, ""));
			}
		}
		
		/// <summary>
		/// Modifications reported through the base class go to every external notifier, with none
		/// excluded.
		/// </summary>
		protected internal override void NotifyNodeModified(TreeNodeDataUnit.TTreeNodeData Node) {
			NotifyExternals(DocumentGeneratorTypes.TDGDExternalNotifyCommand.dncExternalNodeModified, Node, null);
		}
		
		/// <summary>
		/// FFieldFormatManager must exist before LoadFormats runs, and FDocumentKinds and the
		/// notifier list are created before any getter or notification can use them.
		/// </summary>
		public TTreeNodeDocumentInfoData(Borland.Vcl.IXMLNode aNodeElement, DGDStreamUnit.TDGDStream aDGDStream) : base(TreeNodeDataUnit.TNodeKind.nkDocumentInfo, aNodeElement, "dordarex:documentdata") {
			FExternalNotifiers = new Borland.Vcl.TInterfaceList();
			FDGDStream = aDGDStream;
			FFieldFormatManager = new NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager(true);
			FDocumentKinds = new Borland.Vcl.TStringList();
			LoadXbrlValueDefs();
			LoadChildren();
			LoadFormats(FFieldFormatManager);
		}
		
		/// <summary>
		/// Disposed_ makes repeated calls harmless. Destruction is broadcast first, while the
		/// notifier list is still intact; only then is each notifier unsubscribed and the owned
		/// objects released.
		/// </summary>
		public override void Dispose() {
			if (!Disposed_) {
				NotifyExternals(DocumentGeneratorTypes.TDGDExternalNotifyCommand.dncExternalNodeDestroyed, this, null);
				int i = 0;
				int Last = FExternalNotifiers.GetCount() - 1;
				if (i <= Last) {
					do {
						((DocumentGeneratorTypes.IDGDExternalNodeNotifier)FExternalNotifiers.Get(i)).RemoveObserver(DGDExternalNotifyEvent);
						i++;
					} while (!((i - 1) == Last));
				}
				FExternalNotifiers = null;
				FDocumentKinds.Free();
				FFieldFormatManager.Free();
				XbrlValueDefs.Dispose();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Fills the shared compile data from this node: the formats go into the compile's own
		/// format manager, and the default page style is read from the style:properties of
		/// PageStyleElement. Base processing runs afterwards.
		/// </summary>
		public override void PreCompile(DGDStreamUnit.TPreCompileData PreCompileData) {
			PreCompileData.HeadFootGroupIsFirst = true;
			LoadFormats(PreCompileData.FieldFormatManager);
			PreCompileData.DefaultPageStyle = new NjXMLStyleManagerUnit.TXMLPageMasterStyle("", "");
			PreCompileData.DefaultPageStyle.ReadXML(PageStyleElement(), "style:properties");
			base.PreCompile(PreCompileData);
		}
		/// <summary>
		/// Parameter aExternalNotifier is const
		/// </summary>
		public void AddExternalNotifier([System.Runtime.InteropServices.In] DocumentGeneratorTypes.IDGDExternalNodeNotifier aExternalNotifier) {
			FExternalNotifiers.Add(aExternalNotifier);
			aExternalNotifier.AddObserver(DGDExternalNotifyEvent);
		}
		
		public void SaveFormats() {
			Borland.Vcl.IXMLNode FormatsNode = default;
			
			FFieldFormatManager.ClearAutoGenerated();
			FormatsNode = GetChildElement(NodeElement, "special-field-formats");
			
			if (FormatsNode == null) {
				FormatsNode = NodeElement.AddChild("special-field-formats", "", false, -1);
			} else {
				FormatsNode.GetChildNodes().Clear();
			}
			FFieldFormatManager.WriteXML(FormatsNode, false);
		}
		/// <summary>
		/// Always true
		/// </summary>
		public override bool CanAddNode() {
			return true;
		}
		/// <summary>
		/// Always false
		/// </summary>
		public override bool CanDeleteNode() {
			return false;
		}
		/// <summary>
		/// Always true
		/// </summary>
		public override bool CanRenameNode() {
			return true;
		}
		/// <summary>
		/// Always false
		/// </summary>
		public override bool CanCopyNode() {
			return false;
		}
		/// <summary>
		/// Can always drop
		/// </summary>
		public override void DragDrop(TreeNodeDataUnit.TTreeNodeData DraggedNode) {
			MoveAsFirstChild(DraggedNode);
		}
		
		/// <summary>
		/// Also copies the source's XBRL definitions, which writes them to this node's XML through
		/// SaveXbrlValueDefs.
		/// </summary>
		public override void UpdateChanges(TreeNodeDataUnit.TTreeNodeData Source) {
			base.UpdateChanges(Source);
			
			if (Source is TTreeNodeDocumentInfoData) {
				SetXbrlValueDefinitions(((TTreeNodeDocumentInfoData)(object)Source).GetXbrlValueDefinitions());
			}
		}
		
		public TreeNodeDataUnit.TTreeNodeData GetFirstEditNode() {
			return FindFirstEditNode(this);
		}
		
		/// <summary>
		/// Exact, case-sensitive comparison of the stored name with "Untitled".
		/// </summary>
		public bool IsDefaultTitle() {
			return Title == "Untitled";
		}
		
		/// <summary>
		/// Frees the current list and sets it to null first. A list is created only when the
		/// xbrl-valuedefs element exists, so a missing element leaves XbrlValueDefs null.
		/// </summary>
		public void LoadXbrlValueDefs() {
			Borland.Vcl.IXMLNode XbrlValueDefsNd = default;
			object LTm = XbrlValueDefs;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTm);
			XbrlValueDefs = LTm as XbrlValueDefinitionUnit.TXbrlValueDefinitionList;
			XbrlValueDefsNd = base.ContentElement.GetChildNodes().FindNode("xbrl-valuedefs");
			if (XbrlValueDefsNd != null) {
				XbrlValueDefs = new XbrlValueDefinitionUnit.TXbrlValueDefinitionList();
				XbrlValueDefs.Load(XbrlValueDefsNd);
			}
		}
		
		/// <summary>
		/// A null or empty list deletes the xbrl-valuedefs element, so a later LoadXbrlValueDefs
		/// yields null rather than an empty list. Otherwise the element is reused after clearing
		/// its children, or created, before saving.
		/// </summary>
		public void SaveXbrlValueDefs() {
			Borland.Vcl.IXMLNode XbrlValueDefsNd = default;
			
			if (XbrlValueDefs != null && XbrlValueDefs.Count > 0) {
				XbrlValueDefsNd = base.ContentElement.GetChildNodes().FindNode("xbrl-valuedefs");
				
				if (XbrlValueDefsNd != null) {
					XbrlValueDefsNd.GetChildNodes().Clear();
				} else {
					XbrlValueDefsNd = base.ContentElement.AddChild("xbrl-valuedefs", -1);
				}
				XbrlValueDefs.Save(XbrlValueDefsNd);
			} else {
				base.ContentElement.GetChildNodes().Delete("xbrl-valuedefs");
			}
		}
		
		/// <summary>
		/// Returns null when no list is loaded; otherwise returns whatever FindByTaxonomy returns.
		/// </summary>
		public XbrlValueDefinitionUnit.TXbrlValueDefinition GetXbrlValueDefinition(int aTaxonomyUniqueId) {
			XbrlValueDefinitionUnit.TXbrlValueDefinition Result;
			
			if (XbrlValueDefs != null) {
				Result = XbrlValueDefs.FindByTaxonomy(aTaxonomyUniqueId);
			} else {
				Result = null;
			}
			return Result;
		}
		
		public XbrlValueDefinitionUnit.TXbrlValueDefinitionList GetXbrlValueDefinitions() {
			return XbrlValueDefs;
		}
		
		/// <summary>
		/// Assigns into an existing list instead of replacing it, so other references to
		/// XbrlValueDefs stay valid. A null argument frees the list. The XML is rewritten in every
		/// case.
		/// </summary>
		public void SetXbrlValueDefinitions(XbrlValueDefinitionUnit.TXbrlValueDefinitionList NewValues) {
			if (NewValues != null) {
				if (XbrlValueDefs != null) {
					XbrlValueDefs.Assign(NewValues);
				} else {
					XbrlValueDefs = NewValues.CreateCopy();
				}
			} else {
				object LTm = XbrlValueDefs;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref LTm);
				XbrlValueDefs = LTm as XbrlValueDefinitionUnit.TXbrlValueDefinitionList;
			}
			SaveXbrlValueDefs();
		}
		
		[System.ComponentModel.Browsable(false)]
		public DGDStreamUnit.TDGDStream DGDStream {
			get {
				return FDGDStream;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager FieldFormatManager {
			get {
				return FFieldFormatManager;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TStrings DocumentKinds {
			get {
				return GetDocumentKinds();
			}
			/// <summary>
			/// Parameter Value is const
			/// </summary>
			[param: System.Runtime.InteropServices.In]
			set {
				SetDocumentKinds(value);
			}
		}
		/// <summary>
		/// Parameter Value is const
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string PreCompileEvent {
			get {
				return GetPreCompileEvent();
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetPreCompileEvent(value);
			}
		}
		/// <summary>
		/// Parameter Value is const
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string PostCompileEvent {
			get {
				return GetPostCompileEvent();
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetPostCompileEvent(value);
			}
		}
		/// <summary>
		/// Parameter Value is const
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string Title {
			get {
				return GetTitle();
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetTitle(value);
			}
		}
		/// <summary>
		/// Parameter Value is const
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string HelpTopicId {
			get {
				return GetHelpTopicId();
			}
			[param: System.Runtime.InteropServices.In]
			set {
				SetHelpTopicId(value);
			}
		}
		
		/// <summary>
		/// Searches depth-first and returns the first TOC or WpTool node found, checking children
		/// in order and stopping at the first hit. A head/foot group node advances i without
		/// recursing, so its subtree is never searched; a group whose only children are TOC nodes
		/// gives null.
		/// </summary>
		private static TreeNodeDataUnit.TTreeNodeData FindFirstEditNode(TreeNodeDataUnit.TTreeNodeData Node) {
			int i = 0;
			TreeNodeDataUnit.TTreeNodeData Result;
			
			switch (Node.NodeKind) {
				case TreeNodeDataUnit.TNodeKind.nkTOC:
				case TreeNodeDataUnit.TNodeKind.nkWpTool:
					return Node;
			}
			Result = null;
			i = 0;
			while (Result == null && i < Node.Count) {
				if (!(Node is TreeNodeHeadFootGroupDataUnit.TTreeNodeHeadFootGroupData)) {
					Result = FindFirstEditNode(((TreeNodeDataUnit.TTreeNodeData)Node.get_Items(i)));
				}
				i++;
			}
			return Result;
		}
	}
}
