/*
 * Wraps each element of a dordarex XML template document in a tree node object whose child list
 * mirrors the element's group and node children, so structural edits (add, insert, move, delete,
 * restore from template) change the tree list and the DOM together. Node properties such as name,
 * comment, version, page-break and sum-reset flags are read and written straight as attributes or
 * child elements of the node's element. Document-wide services (stream, field formats, picture
 * managers) are reached through the top node. PreCompile walks the tree and copies content into
 * the precompile target document, wrapping sections in "sec" elements and renaming styles,
 * addresses and formats through the precompile managers. Lookup by id or bookmark, preorder
 * navigation and a static observer list complete the type.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DGDStreamUnit;
using TreeNodeDataUnit;
using DocumentGeneratorUtilsUnit;
using TreeNodeDocumentInfoDataUnit;
using TreeNodeGroupDataUnit;
using TreeNodeExternalGroupDataUnit;
using TreeNodeImportGroupDataUnit;
using TreeNodeHeadFootGroupDataUnit;
using TreeNodeHeaderGroupDataUnit;
using TreeNodeFooterGroupDataUnit;
using TreeNodeWpToolDataUnit;
using TreeNodeXMLTableDataUnit;
using TreeNodeTOCDataUnit;

namespace TreeNodeDataUnit
{
	[Borland.Delphi.TUnitName("TreeNodeDataUnit")]
	public partial class TTreeNodeData : Borland.Vcl.TObjectList
	{
		[System.ComponentModel.Browsable(false)]
		public TTreeNodeData TopNode
		{
			get
			{
				return GetTopNode();
			}
		}
	
		[System.ComponentModel.Browsable(false)]
		public DGDStreamUnit.TDGDStream DGDStream
		{
			get
			{
				return GetDGDStream();
			}
		}
	
		[System.ComponentModel.Browsable(false)]
		public NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager FieldFormatManager
		{
			get
			{
				return GetFieldFormatManager();
			}
		}

		/// <summary>
		/// Set by Notify whenever this node is added to another node's list; null for the top node
		/// and for a node not yet added to any list.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public TTreeNodeData ParentNode
		{
			get
			{
				return FParentNode;
			}
		}

		/// <summary>
		/// Read once from the element's id attribute in the constructor; replacing the element
		/// later through SetNodeElement or SetDomNodeElement does not reread it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string NodeId
		{
			get
			{
				return FNodeId;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public TNodeKind NodeKind
		{
			get
			{
				return FNodeKind;
			}
		}
	
		[System.ComponentModel.Browsable(false)]
		public string Name
		{
			get
			{
				return GetName();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetName(value);
			}
		}

		/// <summary>
		/// Setting replaces the DOM element in place among its parent's children; see
		/// SetNodeElement.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.IXMLNode NodeElement
		{
			get
			{
				return FNodeElement;
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetNodeElement(value);
			}
		}
		
		/// <summary>
		/// The child of the node element whose tag name was passed to the constructor; null when
		/// the element has no such child, in which case comment and address access through it
		/// cannot work.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.IXMLNode ContentElement
		{
			get
			{
				return FContentElement;
			}
		}
	
		[System.ComponentModel.Browsable(false)]
		public string Comment
		{
			get
			{
				return GetComment();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetComment(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public string ExcludedDocumentKind
		{
			get
			{
				return GetExcludedDocumentKind();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetExcludedDocumentKind(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ResetSumFields
		{
			get
			{
				return GetResetSumFields();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetResetSumFields(value);
			}
		}

		[System.ComponentModel.Browsable(false)]
		public bool ResetSubTotalSumFields
		{
			get
			{
				return GetResetSubTotalSumFields();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetResetSubTotalSumFields(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool Expanded
		{
			get
			{
				return GetExpanded();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetExpanded(value);
			}
		}
		
		/// <summary>
		/// Concatenation of every ancestor's id and this node's id, top first; see GetBookmarkId.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string BookmarkId
		{
			get
			{
				return GetBookmarkId();
			}
		}

		[System.ComponentModel.Browsable(false)]
		public DocumentGeneratorTypes.TNoPageBreak NoPageBreak
		{
			get
			{
				return GetNoPageBreak();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetNoPageBreak(value);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public bool StartWithPagebreak
		{
			get
			{
				return GetStartWithPagebreak();
			}
			[param: System.Runtime.InteropServices.In()]
			set
			{
				SetStartWithPagebreak(value);
			}
		}

        /// <summary>
        /// Any non-default value makes IsSystemTemplate answer whether it equals ossTrue, ignoring
        /// the stream; the default value leaves the decision to the stream's SystemTemplate flag.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TOverrideSystemTemplate OverrideSystemTemplate
        {
            get
            {
                return FOverrideSystemTemplate;
            }
            set
            {
                FOverrideSystemTemplate = value;
            }
        }

		/// <summary>
		/// Clipboard format whose presence CanPasteNode tests.
		/// </summary>
		internal static ushort CF_DGD;
		/// <summary>
		/// Kept up to date by Notify on add; MoveAsFirstChild, MoveTo and the sibling moves use it
		/// to find the list they extract the node from.
		/// </summary>
		internal TTreeNodeData FParentNode;
		internal string FNodeId;
		internal TNodeKind FNodeKind;
		internal Borland.Vcl.IXMLNode FNodeElement;
		internal Borland.Vcl.IXMLNode FContentElement;
		/// <summary>
		/// Set by Dispose before the base list disposes its items, so Clear leaves the DOM
		/// untouched while the tree is being torn down.
		/// </summary>
		internal bool FDestroying;
		internal TOverrideSystemTemplate FOverrideSystemTemplate;

		/// <summary>
		/// Replaces the current DOM element with Value at the same position among its siblings and
		/// re-finds the content element inside Value by the old content tag name. The current
		/// element must have a parent; FNodeId is not reread from Value.
		/// </summary>
		internal void SetNodeElement([System.Runtime.InteropServices.In()]Borland.Vcl.IXMLNode Value)
		{
			int ChildIndex;
			string MERStr;
			// Only the tag name is kept, since the old content element goes away together with the
			// old node element.
			if (FContentElement != null)
				MERStr = string.Copy(FContentElement.GetNodeName());
			else
				MERStr = "";
			// Value is inserted before the old element is removed, so after the removal Value sits
			// exactly at the index taken here.
			ChildIndex = (FNodeElement.GetParentNode().GetChildNodes().IndexOf(FNodeElement));
			FNodeElement.GetParentNode().GetChildNodes().Insert(ChildIndex,Value);
			FNodeElement.GetParentNode().GetChildNodes().Remove(FNodeElement);
			FNodeElement = Value;
			if (SysUtils.CompareStr(MERStr, "") != 0)
				FContentElement = GetChildElement(FNodeElement, MERStr);
			else
				FContentElement = null;
		}
		
		/// <summary>
		/// Casts the top node, so this throws an invalid cast unless the root of this tree is a
		/// document info node.
		/// </summary>
		internal TDGDStream GetDGDStream()
		{
			return ((TTreeNodeDocumentInfoData)TopNode).DGDStream;
		}
		
		internal NjXMLFieldFormatManagerUnit.TNjXMLFieldFormatManager GetFieldFormatManager()
		{
			return ((TTreeNodeDocumentInfoData)TopNode).FieldFormatManager;
		}
		
		/// <summary>
		/// Walks parent links until one is null; for the root itself the node is returned
		/// unchanged.
		/// </summary>
		internal TTreeNodeData GetTopNode()
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Result = this;
			while ((Result.ParentNode != null))
			    Result = Result.ParentNode;
			return Result;
		}

		/// <summary>
		/// Writes the version as "Hi.Lo" in the dordarex namespace, e.g. 2 and 0 give "2.0".
		/// </summary>
		internal void SetVersion(int HiVer, int LoVer)
		{
			FNodeElement.SetAttributeNS("dordarex:version", "http://www.dordarex.se", SysUtils.IntToStr(HiVer) + "." + SysUtils.IntToStr(LoVer));
		}

		/// <summary>
		/// Reads the dordarex:comment child of the content element and turns its stored comma text
		/// back into lines; a missing child gives an empty string. The content element must not be
		/// null.
		/// </summary>
		internal string GetComment()
		{
			string Result = default(string);
			Borland.Vcl.IXMLNode CommentElement = default(Borland.Vcl.IXMLNode);
			CommentElement = GetChildElement(ContentElement, "dordarex:comment");
			if ((CommentElement != null))
			    Result = CommaTextAsText(CommentElement.GetText());
			else
			    Result = "";
			return Result;
		}
		
		internal string GetExcludedDocumentKind()
		{
			return System.Convert.ToString(NodeElement.GetAttribute("dordarex:excludedkinds"));
		}

		/// <summary>
		/// A non-empty value is stored as comma text in a dordarex:comment child, appended to the
		/// content element on first use; an empty value deletes the child so no empty element stays
		/// behind.
		/// </summary>
		internal void SetComment([System.Runtime.InteropServices.In()]string Value)
		{
			Borland.Vcl.IXMLNode CommentElement = default(Borland.Vcl.IXMLNode);
			CommentElement = GetChildElement(ContentElement, "dordarex:comment");
			if ((SysUtils.CompareStr(Value, "") != 0))
			{
			    if ((CommentElement == null))
			        CommentElement = ContentElement.AddChild("dordarex:comment", string.Empty, false, -1);
			    CommentElement.SetNodeValue(TextAsCommaText(Value));
			}
			else
			    if ((CommentElement != null))
			        CommentElement.GetParentNode().GetChildNodes().Remove(CommentElement);
		}
		
		/// <summary>
		/// An empty value removes the attribute instead of writing an empty one; the delete is only
		/// attempted when the attribute exists.
		/// </summary>
		internal void SetExcludedDocumentKind([System.Runtime.InteropServices.In()]string Value)
		{
			if ((SysUtils.CompareStr(Value, "") != 0))
			    NodeElement.SetAttribute("dordarex:excludedkinds", Value);
			else
			    if ((NodeElement.GetAttributeNodes().FindNode("dordarex:excludedkinds") != null))
			        NodeElement.GetAttributeNodes().Delete("dordarex:excludedkinds");
		}

		/// <summary>
		/// Reads the local name "name" in the dordarex namespace, the same attribute that SetName
		/// writes with the dordarex prefix.
		/// </summary>
		internal string GetName()
		{
			return System.Convert.ToString(FNodeElement.GetAttributeNS("name", "http://www.dordarex.se"));
		}

		internal void SetName([System.Runtime.InteropServices.In()]string Value)
		{
			FNodeElement.SetAttributeNS("dordarex:name", "http://www.dordarex.se", Value);
		}

		/// <summary>
		/// Sum fields reset unless the element carries a "no-reset" attribute; the attribute's
		/// value is not examined.
		/// </summary>
		internal bool GetResetSumFields()
		{
			return (NodeElement.GetAttributeNodes().FindNode("no-reset") == null);
		}

		/// <summary>
		/// False adds no-reset="1"; true removes the attribute when present, restoring the default.
		/// </summary>
		internal void SetResetSumFields([System.Runtime.InteropServices.In()]bool Value)
		{
			if (!Value)
			    NodeElement.SetAttribute("no-reset", '1');
			else
			    if ((NodeElement.GetAttributeNodes().FindNode("no-reset") != null))
			        NodeElement.GetAttributeNodes().Delete("no-reset");
		}

		/// <summary>
		/// True when the element carries a "no-sub-reset" attribute, which
		/// SetResetSubTotalSumFields(true) writes and false removes.
		/// </summary>
		internal bool GetResetSubTotalSumFields()
		{
			return (NodeElement.GetAttributeNodes().FindNode("no-sub-reset") != null);
		}
		
		internal void SetResetSubTotalSumFields([System.Runtime.InteropServices.In()]bool Value)
		{
			if (Value)
			    NodeElement.SetAttribute("no-sub-reset", '1');
			else
			    if ((NodeElement.GetAttributeNodes().FindNode("no-sub-reset") != null))
			        NodeElement.GetAttributeNodes().Delete("no-sub-reset");
		}

		/// <summary>
		/// Builds a "sec" element in the precompile target document when the node has any section
		/// setting: a condition, a loop address, the anything-in-fields flag, its own no-page-break
		/// (npbYes, not an inherited npbParentYes) or start-with-pagebreak. Otherwise returns null
		/// and callers add no wrapper. The element is created detached; PreCompile and
		/// PreCompileContent append it to the current parent.
		/// </summary>
		internal Borland.Vcl.IXMLNode GetSectionGroupElement(DGDStreamUnit.TPreCompileData PreCompileData)
		{
			Borland.Vcl.IXMLNode Result = default(Borland.Vcl.IXMLNode);
			string Condition = default(string);
			string LoopAddress = default(string);
			bool AnythingInFields = default(bool);
			DocumentGeneratorTypes.TNoPageBreak MerNBP = default(DocumentGeneratorTypes.TNoPageBreak);
			bool MerSWPB = default(bool);
			Borland.Vcl.IXMLNode AddressDomElement = default(Borland.Vcl.IXMLNode);
			Result = null;
			GetRawSectionData(out AnythingInFields, out Condition, out LoopAddress);
			MerNBP = NoPageBreak;
			MerSWPB = StartWithPagebreak;
			if ((SysUtils.CompareStr(Condition, SysUtils.EmptyStr) != 0 || SysUtils.CompareStr(LoopAddress, SysUtils.EmptyStr) != 0 || AnythingInFields || MerNBP == DocumentGeneratorTypes.TNoPageBreak.npbYes || MerSWPB))
			{
			    Result = PreCompileData.CurrentDomDocument.CreateElement("sec", string.Empty);
			    // The node's own address table is loaded into the shared address manager first, so
			    // the names in the loop address and condition can be converted to that manager's
			    // names.
			    AddressDomElement = GetChildElement(FNodeElement, "special-field-addresses");
			    if ((AddressDomElement != null))
			        PreCompileData.AddressManager.ReadXML(AddressDomElement, true);
			    // The converted loop address is wrapped in brackets, e.g. a name that converts to
			    // X becomes "[X]".
			    ConvertAddress(ref LoopAddress, PreCompileData.AddressManager);
			    if ((SysUtils.CompareStr(LoopAddress, "") != 0))
			        Result.SetAttribute("loop-addr-ref", LoopAddress);
			    ConvertCondition(ref Condition, PreCompileData.AddressManager);
			    if ((SysUtils.CompareStr(Condition, "") != 0))
			        Result.SetAttribute("condition", Condition);
			    if (AnythingInFields)
			        Result.SetAttribute("anything-in-fields", "on");
			    if (MerNBP == DocumentGeneratorTypes.TNoPageBreak.npbYes)
			        Result.SetAttribute("no-page-break", "on");
			    if (MerSWPB)
			        Result.SetAttribute("start-with-pagebreak", "on");
			}
			return Result;
		}

		/// <summary>
		/// Trims the address with the unit's TrimAddress, then replaces what remains with the
		/// address manager's converted name in square brackets; an empty result stays empty.
		/// </summary>
		internal void ConvertAddress(ref string AddressName, NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager)
		{
			bool WasConverted = default(bool);
			AddressName = TreeNodeDataUnit.Units.TreeNodeDataUnit.TrimAddress(AddressName, ref WasConverted);
			if ((SysUtils.CompareStr(AddressName, "") != 0))
			    AddressName = "[" + AddressManager.GetConvertedName(AddressName) + "]";
		}

		/// <summary>
		/// Rewrites one attribute of a DOM element in place; when conversion yields an empty string
		/// the attribute keeps its old value.
		/// </summary>
		internal void ConvertAddress([System.Runtime.InteropServices.In()]Borland.Vcl.IXMLNode aDomElement, [System.Runtime.InteropServices.In()]string aAddressAttribute, NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager)
		{
			string AddressName = default(string);
			AddressName = System.Convert.ToString(aDomElement.GetAttribute(aAddressAttribute));
			ConvertAddress(ref AddressName, AddressManager);
			if ((SysUtils.CompareStr(AddressName, "") != 0))
			    aDomElement.SetAttribute(aAddressAttribute, AddressName);
		}

		/// <summary>
		/// Rebuilds the condition with every bracketed name replaced by the manager's converted
		/// name, leaving the text outside brackets as it is. For "a[x]b": "[" is at 1-based 2, so
		/// "a" is kept and the rest becomes "x]b"; "]" is at 2, so "x" is converted, say to "X",
		/// giving "a[X]"; the remaining "b" has no "[" and is appended, giving "a[X]b". An opening
		/// bracket with no closing one raises an exception quoting the untouched condition saved in
		/// MerCondition.
		/// </summary>
		internal void ConvertCondition(ref string Condition, NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager)
		{
			string Result = default(string);
			int P = default(int);
			string MerCondition = default(string);
			MerCondition = string.Copy(Condition ?? "");
			Result = "";
			// Each pass consumes text up to and including one bracketed name, so the loop ends
			// once no "[" remains.
			while ((SysUtils.CompareStr(Condition, "") != 0))
			{
			    P = Borland.Delphi.Units.System.Pos("[", Condition);
			    if ((P > 0))
			    {
			        // Pos is 1-based, so P - 1 characters precede the bracket and Substring(P)
			        // starts just after it.
			        Result += Condition.Substring(0, P - 1);
			        Condition = Condition.Substring(P);
			        P = Borland.Delphi.Units.System.Pos("]", Condition);
			        if ((P > 0))
			        {
			            Result = Result + ("[" + AddressManager.GetConvertedName(Condition.Substring(0, P - 1)) + "]");
			            Condition = Condition.Substring(P);
			        }
			        else
			            throw new System.Exception(SysUtils.Format("Invalid condition. Missing %s. \"%s\"", new object[] { ']', MerCondition }));
			    }
			    else
			    {
			        Result += Condition;
			        Condition = "";
			    }
			}
			Condition = string.Copy(Result);
		}

		/// <summary>
		/// Unlike the address overload, this writes the attribute back even when the converted
		/// condition is empty.
		/// </summary>
		internal void ConvertCondition([System.Runtime.InteropServices.In()]Borland.Vcl.IXMLNode aDomElement, [System.Runtime.InteropServices.In()]string aConditionAttribute, NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager)
		{
			string Condition = default(string);
			Condition = System.Convert.ToString(aDomElement.GetAttribute(aConditionAttribute));
			ConvertCondition(ref Condition, AddressManager);
			aDomElement.SetAttribute(aConditionAttribute, Condition);
		}
		
		/// <summary>
		/// Creates, but does not attach, a dordarex:group element with an id (a new GUID string
		/// when NodeId is empty), the given name, a starting version of 1.0 for system templates or
		/// 0.1 otherwise, and an empty dordarex:groupdata child as its content element. The
		/// Create*Group factories build on it and add the result through AddGroup.
		/// </summary>
		internal static Borland.Vcl.IXMLNode Local_CreateGroup(TTreeNodeData CurrentNodeData, string Name, string NodeId = "")
		{
			Borland.Vcl.IXMLNode Result = default(Borland.Vcl.IXMLNode);
			Borland.Vcl.IXMLDocument OwnerDocument = default(Borland.Vcl.IXMLDocument);
			Borland.Vcl.IXMLNode ContentElement = default(Borland.Vcl.IXMLNode);
			OwnerDocument = CurrentNodeData.NodeElement.GetOwnerDocument();
			Result = OwnerDocument.CreateElement("dordarex:group", "http://www.dordarex.se");
			if ((SysUtils.CompareStr(NodeId, "") == 0))
			    Result.SetAttributeNS("dordarex:id", "http://www.dordarex.se", DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr());
			else
			    Result.SetAttributeNS("dordarex:id", "http://www.dordarex.se", NodeId);
			Result.SetAttributeNS("dordarex:name", "http://www.dordarex.se", Name);
			if ((CurrentNodeData.IsSystemTemplate()))
			    Result.SetAttributeNS("dordarex:version", "http://www.dordarex.se", "1.0");
			else
			    Result.SetAttributeNS("dordarex:version", "http://www.dordarex.se", "0.1");
			ContentElement = OwnerDocument.CreateElement("dordarex:groupdata", "http://www.dordarex.se");
			Result.GetChildNodes().Add(ContentElement);
			return Result;
		}

		/// <summary>
		/// Always writes the attribute, as '1' or '0', rather than removing it for false.
		/// </summary>
		internal void SetExpanded([System.Runtime.InteropServices.In()]bool Value)
		{
			if (Value)
			    FNodeElement.SetAttributeNS("dordarex:expanded", "http://www.dordarex.se", '1');
			else
			    FNodeElement.SetAttributeNS("dordarex:expanded", "http://www.dordarex.se", '0');
		}

		/// <summary>
		/// Built recursively through the virtual GetParentBookmarkId: with root id R, child id C
		/// and grandchild id G, the grandchild's bookmark is R + C + G. Local_SplitBookmark takes
		/// such a string apart again at each "}{" boundary.
		/// </summary>
		internal string GetBookmarkId()
		{
			return GetParentBookmarkId() + NodeId;
		}

		/// <summary>
		/// Inherited state wins: if any ancestor carries "no-pb" the result is npbParentYes; only
		/// when none does is this node's own "no-pb" checked, giving npbYes, and otherwise npbNo.
		/// </summary>
		internal DocumentGeneratorTypes.TNoPageBreak GetNoPageBreak()
		{
			DocumentGeneratorTypes.TNoPageBreak Result = default(DocumentGeneratorTypes.TNoPageBreak);
			Result = GetParentNoPageBreak(ParentNode);
			if (Result == DocumentGeneratorTypes.TNoPageBreak.npbNo && (NodeElement.GetAttributeNodes().FindNode("no-pb") != null))
			    Result = DocumentGeneratorTypes.TNoPageBreak.npbYes;
			return Result;
		}
		
		/// <summary>
		/// Does nothing while an ancestor holds "no-pb", so a child cannot switch off a setting it
		/// inherits. Otherwise npbYes adds no-pb="1", npbNo removes it when present, and
		/// npbParentYes changes nothing.
		/// </summary>
		internal void SetNoPageBreak([System.Runtime.InteropServices.In()]DocumentGeneratorTypes.TNoPageBreak Value)
		{
			if (GetParentNoPageBreak(ParentNode) != DocumentGeneratorTypes.TNoPageBreak.npbParentYes)
			{
			    if (Value == DocumentGeneratorTypes.TNoPageBreak.npbYes)
			        NodeElement.SetAttribute("no-pb", '1');
			    else
			        if ((Value == DocumentGeneratorTypes.TNoPageBreak.npbNo && (NodeElement.GetAttributeNodes().FindNode("no-pb") != null)))
			            NodeElement.GetAttributeNodes().Delete("no-pb");
			}
		}
		
		/// <summary>
		/// Recurses to the root first and checks nodes on the way back down, so the topmost node
		/// with "no-pb" decides. The passed node itself is included: for a chain Root, A, B where
		/// only A has no-pb, calling it with B gives npbNo at Root, npbParentYes at A, and that
		/// value is kept for B.
		/// </summary>
		internal DocumentGeneratorTypes.TNoPageBreak GetParentNoPageBreak([System.Runtime.InteropServices.In()]TTreeNodeData Node)
		{
			DocumentGeneratorTypes.TNoPageBreak Result = default(DocumentGeneratorTypes.TNoPageBreak);
			if ((Node != null))
			    Result = GetParentNoPageBreak(Node.ParentNode);
			else
			    Result = DocumentGeneratorTypes.TNoPageBreak.npbNo;
			if ((Result == DocumentGeneratorTypes.TNoPageBreak.npbNo && Node != null))
			{
			    if ((Node.NodeElement.GetAttributeNodes().FindNode("no-pb") == null))
			        Result = DocumentGeneratorTypes.TNoPageBreak.npbNo;
			    else
			        Result = DocumentGeneratorTypes.TNoPageBreak.npbParentYes;
			}
			return Result;
		}
		
		/// <summary>
		/// Splits the bookmark into one id per tree level and descends from the top node level by
		/// level. ExactMatch is true only when the found node's own bookmark equals the searched
		/// one, which tells a full match from the nearest ancestor returned when MustMatch is
		/// false.
		/// </summary>
		internal TTreeNodeData FindNodeByBookmarkId([System.Runtime.InteropServices.In()]string aBookmarkId, out bool ExactMatch, bool MustMatch)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Borland.Vcl.TStringList BookmarkList = default(Borland.Vcl.TStringList);
			TFindByBookmarkContext Context = default(TFindByBookmarkContext);
			ExactMatch = false;
			Context.MustMatch = MustMatch;
			BookmarkList = new Borland.Vcl.TStringList();
			try
			{
			    // Level 0 is an empty entry compared against the top node's NodeId; the ids taken
			    // from the bookmark start at level 1.
			    BookmarkList.Add("");
			    Local_SplitBookmark(BookmarkList, aBookmarkId);
			    Result = Local_Find(ref Context, this, TopNode, BookmarkList, 0);
			    if ((Result != null))
			        ExactMatch = (SysUtils.CompareStr(Result.BookmarkId, aBookmarkId) == 0);
			}
			finally
			{
			    BookmarkList.Free();
			}
			return Result;
		}

		/// <summary>
		/// True only when a "start-pb" attribute exists and its text is exactly "1"; the setter
		/// writes "0" for false, which reads back as false.
		/// </summary>
		internal bool GetStartWithPagebreak()
		{
			bool Result = default(bool);
			Borland.Vcl.IXMLNode PagebreakAttributeNode = default(Borland.Vcl.IXMLNode);
			PagebreakAttributeNode = FNodeElement.GetAttributeNodes().FindNode("start-pb");
			if ((PagebreakAttributeNode == null) || (SysUtils.CompareStr(PagebreakAttributeNode.GetText(), "1") != 0))
			    Result = false;
			else
			    Result = true;
			return Result;
		}

		internal void SetStartWithPagebreak([System.Runtime.InteropServices.In()]bool Value)
		{
			if (Value)
			    FNodeElement.SetAttribute("start-pb", '1');
			else
			    FNodeElement.SetAttribute("start-pb", '0');
		}

		/// <summary>
		/// Stores multi-line text as one comma-separated line with one item per line; the two lines
		/// "a" and "b" give "a,b". StrictDelimiter is set here and in CommaTextAsText so both
		/// directions treat only the comma as a separator. Empty input gives an empty string
		/// without creating a list.
		/// </summary>
		protected internal string TextAsCommaText([System.Runtime.InteropServices.In()]string Str)
		{
			string Result = default(string);
			Borland.Vcl.TStringList TempStrings = default(Borland.Vcl.TStringList);
			if ((SysUtils.CompareStr(Str, "") != 0))
			{
			    TempStrings = new Borland.Vcl.TStringList();
			    TempStrings.StrictDelimiter = true;
			    TempStrings.Text = Str;
			    Result = TempStrings.CommaText;
			    TempStrings.Free();
			}
			else
			    Result = "";
			return Result;
		}

		/// <summary>
		/// Reverses TextAsCommaText: the items become lines, so "a,b" gives "a", a line break and
		/// "b", with nothing trailing.
		/// </summary>
		protected internal string CommaTextAsText([System.Runtime.InteropServices.In()]string Str)
		{
			string Result = default(string);
			Borland.Vcl.TStringList TempStrings = default(Borland.Vcl.TStringList);
			if ((SysUtils.CompareStr(Str, "") != 0))
			{
			    TempStrings = new Borland.Vcl.TStringList();
			    TempStrings.StrictDelimiter = true;
			    TempStrings.CommaText = Str;
			    Result = TempStrings.Text;
			    // Text ends every line, the last one included, with LineBreak; cutting
			    // LineBreak.Length characters from the end drops that final break.
			    Result = Result.Substring(0, Result.Length - TempStrings.LineBreak.Length);
			    TempStrings.Free();
			}
			else
			    Result = "";
			return Result;
		}

		/// <summary>
		/// Precompiles a content-bearing node into the current parent element of PreCompileData,
		/// unless the stream excludes one of the node's document kinds. It first adds a sum or
		/// subtotal reset marker, then wraps the content in a "sec" element when
		/// GetSectionGroupElement makes one, and walks the content element's children with
		/// Local_IterateXMLDocument. The current parent element is restored afterwards, and a
		/// picture manager fetched during the walk is freed here.
		/// </summary>
		protected internal void PreCompileContent(DGDStreamUnit.TPreCompileData PreCompileData)
		{
			TPreCompileContext Previous = default(TPreCompileContext);
			Previous.PreCompileData = PreCompileData;
			Previous.PictureManager = null;
			if (!Previous.PreCompileData.DGDStream.IsDocumentKindsExcluded(ExcludedDocumentKind))
			{
			    Previous.PreCompileData.HeadFootGroupIsFirst = false;
			    // Both flags on gives a "subtotal-reset" marker, only ResetSumFields gives
			    // "sum-reset", and ResetSumFields off gives no marker.
			    if ((ResetSumFields))
			    {
			        if ((ResetSubTotalSumFields))
			            Previous.PreCompileData.CurrentParentElement.AddChild("subtotal-reset", string.Empty, false, -1);
			        else
			            Previous.PreCompileData.CurrentParentElement.AddChild("sum-reset", string.Empty, false, -1);
			    }
			    Borland.Vcl.IXMLNode SectionGroupElement = GetSectionGroupElement(Previous.PreCompileData);
			    Borland.Vcl.IXMLNode el = default(Borland.Vcl.IXMLNode);
			    if ((SectionGroupElement != null))
			    {
			        Previous.PreCompileData.CurrentParentElement.GetChildNodes().Add(SectionGroupElement);
			        el = Previous.PreCompileData.CurrentParentElement;
			        // Output made during the walk goes inside the section wrapper until the old
			        // parent is put back below.
			        Previous.PreCompileData.CurrentParentElement = SectionGroupElement;
			    }
			    else
			        el = null;
			    // False marks the top level of the content: the elements met there are copied into
			    // the target before being processed.
			    Previous.InRecursion = false;
			    Local_IterateXMLDocument(this, ref Previous, ContentElement.GetChildNodes());
			    if ((SectionGroupElement != null))
			        Previous.PreCompileData.CurrentParentElement = el;
			}
			// The walk fetches a picture manager only when it meets an image, so this is null when
			// the content has none.
			if (Previous.PictureManager != null)
			    Previous.PictureManager.Free();
		}
		
		/// <summary>
		/// Each time a node is added to this list, its FParentNode is pointed at this node;
		/// extraction does not clear it, and the move methods rely on the following add to set it
		/// again.
		/// </summary>
		protected override void Notify(object Ptr, Borland.Vcl.TListNotification Action)
		{
			base.Notify(Ptr, Action);
			if (Action == Borland.Vcl.TListNotification.lnAdded)
			    ((TTreeNodeData)Ptr).FParentNode = this;
		}
		
		/// <summary>
		/// Asks the user a yes/no question: yes makes Node this node's first child, no places it
		/// right after this node among its siblings, never before it. Any other answer leaves the
		/// tree unchanged.
		/// </summary>
		protected internal void MoveAsFirstChildOrNextSibling([System.Runtime.InteropServices.In()]TTreeNodeData Node)
		{
			switch (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(3000, (SysUtils.Format(DocumentGeneratorStrings.Units.DocumentGeneratorStrings.MoveNodeAsChildStr, new object[] { Node.Name, Name, Node.Name, Name })), CYVEVIAMessagesUnit.TAskMsgBtn.yesnoBtn))
			{
			    case CYVEVIAMessagesUnit.TAskMsgResult.yesMsg:
			        MoveAsFirstChild(Node);
			        break;
			    case CYVEVIAMessagesUnit.TAskMsgResult.noMsg:
			        MoveAsNextOrPrevSibling(Node, true);
			        break;
			}
		}
		
		/// <summary>
		/// Detaches Node from its old parent's list with Extract, which does not free it, and its
		/// element from the old DOM parent, then puts both at the front of this node's list and
		/// child elements. With no children yet, node and element are appended instead.
		/// </summary>
		protected internal void MoveAsFirstChild([System.Runtime.InteropServices.In()]TTreeNodeData Node)
		{
			Node.FParentNode.Extract(Node);
			Node.FNodeElement.GetParentNode().GetChildNodes().Remove(Node.FNodeElement);
			if ((Count > 0))
			{
			    // DOM index 0 is the very first child of the node element, so the moved element is
			    // placed before every other child element.
			    FNodeElement.GetChildNodes().Insert(0, Node.FNodeElement);
			    Insert(0, Node);
			}
			else
			{
			    FNodeElement.GetChildNodes().Add(Node.FNodeElement);
			    Add(Node);
			}
		}
		
		/// <summary>
		/// Moves Node next to this node under this node's parent, in the list and the DOM. Node
		/// goes before this node only when it is a later sibling in the same parent and NeverPrev
		/// is false; otherwise after. With siblings A, B, C and this = A, moving C extracts it to
		/// A, B and inserts at A's index 0, giving C, A, B; with this = C and Node = A, extraction
		/// gives B, C, C's index 1 is the last, so A is appended: B, C, A.
		/// </summary>
		protected internal void MoveAsNextOrPrevSibling([System.Runtime.InteropServices.In()]TTreeNodeData Node, bool NeverPrev = false)
		{
			var Index = default(int);
			int IntermediateResult = 0;
			if (!NeverPrev && Equals(Node.ParentNode, ParentNode) && ParentNode != null && ParentNode.IndexOf(Node) > ParentNode.IndexOf(this))
			    IntermediateResult = 1;
			else
			    IntermediateResult = 0;
			bool PrevSibling = (IntermediateResult!=0);
			Node.FParentNode.Extract(Node);
			Node.FNodeElement.GetParentNode().GetChildNodes().Remove(Node.FNodeElement);
			// The index is taken after the extraction, so it already accounts for Node having left
			// a position in front of this node.
			Index = FParentNode.IndexOf(this);
			if ((PrevSibling))
			    FParentNode.Insert(Index, Node);
			else
			    if ((Index == FParentNode.Count - 1))
			    FParentNode.Add(Node);
			else
			    FParentNode.Insert(Index + 1, Node);
			// The DOM position is looked up separately from the list index because the node
			// element's children also include elements, such as the content element, that have no
			// tree node.
			Index = FParentNode.FNodeElement.GetChildNodes().IndexOf(NodeElement);
			if ((PrevSibling))
			    FParentNode.FNodeElement.GetChildNodes().Insert(Index, Node.FNodeElement);
			else
			    if ((Index == FParentNode.FNodeElement.GetChildNodes().GetCount() - 1))
			    FParentNode.FNodeElement.GetChildNodes().Add(Node.FNodeElement);
			else
			    FParentNode.FNodeElement.GetChildNodes().Insert(Index + 1, Node.FNodeElement);
		}
		
		/// <summary>
		/// True when Node is neither this node nor any of its ancestors, so dropping Node here
		/// cannot put it inside its own subtree.
		/// </summary>
		protected internal bool NotRecursiveOwnership([System.Runtime.InteropServices.In()]TTreeNodeData Node)
		{
			bool Result = default(bool);
			Result = !Equals(this, Node);
			if ((Result && (FParentNode != null)))
			    Result = FParentNode.NotRecursiveOwnership(Node);
			return Result;
		}
		
		/// <summary>
		/// The root's prefix is empty; other nodes use the parent's full bookmark, which recurses
		/// to the root.
		/// </summary>
		protected internal virtual string GetParentBookmarkId()
		{
			string Result = default(string);
			if ((FParentNode != null))
			    Result = FParentNode.BookmarkId;
			else
			    Result = "";
			return Result;
		}
		
		/// <summary>
		/// Does nothing here; IterateAddressesEx calls it on each node before that node's children,
		/// so an override sees nodes in preorder.
		/// </summary>
		protected internal virtual void DoIterateAddressesEx([System.Runtime.InteropServices.In()]NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, [System.Runtime.InteropServices.In()]NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager)
		{
		}
		
		/// <summary>
		/// Runs the node's section condition and loop address, in the expanded form from
		/// GetSectionData, through the converter. The loop address's kind becomes a one-bit
		/// address-kind set, e.g. a kind with ordinal 2 gives 1 &lt;&lt; 2 = 4; that set goes along
		/// with the condition and is returned, while the loop address itself is handled with an
		/// empty set. Section data is written back only when one of the strings changed, so an
		/// untouched node keeps its XML as it was.
		/// </summary>
		protected internal NjXMLAddressManagerUnit.TAddressKinds DoIterateAddressesExSectionData([System.Runtime.InteropServices.In()]NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter)
		{
			NjXMLAddressManagerUnit.TAddressKinds Result = default(NjXMLAddressManagerUnit.TAddressKinds);
			string OldCondition = default(string);
			string NewCondition = default(string);
			string OldLoopAddress = default(string);
			string NewLoopAddress = default(string);
			bool AnythingInFields = default(bool);
			GetSectionData(out AnythingInFields, out OldCondition, out OldLoopAddress, AddressConverter.AddressManager);
			Result = (NjXMLAddressManagerUnit.TAddressKinds)(byte)(1 << (byte)AddressConverter.GetLoopKind(OldLoopAddress));
			NewCondition = AddressConverter.HandleString(Result, OldCondition);
			NewLoopAddress = AddressConverter.HandleString(default(NjXMLAddressManagerUnit.TAddressKinds), OldLoopAddress);
			if ((SysUtils.CompareStr(NewCondition, OldCondition) != 0 || SysUtils.CompareStr(NewLoopAddress, OldLoopAddress) != 0))
			    SetSectionData(AnythingInFields, NewCondition, NewLoopAddress, AddressConverter.AddressManager);
			return Result;
		}
		
		/// <summary>
		/// Passes the modified node up the parent chain unchanged; at a root that does not override
		/// this, the call ends.
		/// </summary>
		protected internal virtual void NotifyNodeModified(TTreeNodeData Node)
		{
			if ((FParentNode != null))
			    FParentNode.NotifyNodeModified(Node);
		}

		/// <summary>
		/// Walks up to the root and asks its stream for the manager under aManagerId; the id given
		/// by the requesting node is passed up unchanged.
		/// </summary>
		protected internal virtual NjXMLPictureManagerUnit.TNjXMLPictureManager GetPictureManager([System.Runtime.InteropServices.In()]string aManagerId)
		{
			NjXMLPictureManagerUnit.TNjXMLPictureManager Result = default(NjXMLPictureManagerUnit.TNjXMLPictureManager);
			if ((FParentNode == null))
			    Result = DGDStream.GetPicManager(aManagerId);
			else
			    Result = FParentNode.GetPictureManager(aManagerId);
			return Result;
		}

		/// <summary>
		/// The request climbs to the root, which asks the stream for the path of a template DGD
		/// file. When the stream reports through Wasit that the file is temporary, it is deleted
		/// once the node has been restored.
		/// </summary>
		protected internal virtual void RestoreFromTemplate(TTreeNodeData Node)
		{
			if ((ParentNode != null))
			    ParentNode.RestoreFromTemplate(Node);
			else
			{
			    bool Wasit = false;
			    string DgdFileName = DGDStream.GetTemplateDgdFile(ref Wasit);
			    RestoreFromTemplate(Node, DgdFileName);
			    if ((Wasit))
			        SysUtils.DeleteFile(DgdFileName);
			}
		}

		/// <summary>
		/// Opens a template stream on the file, finds the node with the same id there, replaces
		/// this tree's node element with a deep clone of the template's element, rebuilds the
		/// node's child tree nodes from the new DOM and notifies up the tree. An empty file name or
		/// an id missing from the template leaves the node unchanged; the template stream is freed
		/// either way.
		/// </summary>
		protected internal void RestoreFromTemplate(TTreeNodeData Node, [System.Runtime.InteropServices.In()]string DgdFileName)
		{
			TDGDStream Dgd = default(TDGDStream);
			TTreeNodeData TemplateNode = default(TTreeNodeData);
			if ((SysUtils.CompareStr(DgdFileName, "") != 0))
			{
			    Dgd = new TDGDStream("", DgdFileName, false, false, DGDStream.StyleManager);
			    try
			    {
			        TemplateNode = ((TTreeNodeDocumentInfoData)Dgd.RootTreeNodeData).FindNodeById(Node.NodeId, null);
			        if ((TemplateNode != null))
			        {
			            // (WordBool)(-1) is Delphi's true, so cloneNode copies the whole subtree.
			            Node.SetDomNodeElement(TemplateNode.NodeElement.GetDOMNode().cloneNode((Borland.Delphi.WordBool)(-1)));
			            Node.LoadChildren();
			            Node.NotifyNodeModified();
			        }
			    }
			    finally
			    {
			        Dgd.Free();
			    }
			}
		}

		/// <summary>
		/// Asks the root, whose answer is whether the stream has a template DGD file, the same
		/// source RestoreFromTemplate would use.
		/// </summary>
		protected internal virtual bool CanRestoreFromTemplate(TTreeNodeData Node)
		{
			bool Result = default(bool);
			if ((ParentNode != null))
			    Result = ParentNode.CanRestoreFromTemplate(Node);
			else
			    Result = DGDStream.HasTemplateDgdFile();
			return Result;
		}

		/// <summary>
		/// Factory that picks the tree node class from the element name and its kind attribute.
		/// dordarex:document gives the document info node, the only one given the stream;
		/// dordarex:group picks by group_kind, any unlisted kind giving a plain group;
		/// dordarex:node picks by node_kind, any kind other than text or table giving a TOC node.
		/// The first/plain header and footer kinds and any other element name return null, which
		/// Local_CreateNewNodeFromDomElement answers by removing the element from the DOM.
		/// </summary>
		public static TTreeNodeData CreateNewNode(Borland.Vcl.IXMLNode aNodeElement, DGDStreamUnit.TDGDStream aDGDStream)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			string StrNodekind = default(string);
			if ((SysUtils.CompareStr(aNodeElement.GetNodeName(), "dordarex:document") == 0))
			    Result = new TTreeNodeDocumentInfoData(aNodeElement, aDGDStream);
			else
			    if ((SysUtils.CompareStr(aNodeElement.GetNodeName(), "dordarex:group") == 0))
			{
			    StrNodekind = System.Convert.ToString(aNodeElement.GetAttributeNS("group_kind", "http://www.dordarex.se"));
			    if ((SysUtils.CompareStr(StrNodekind, "external") == 0))
			        Result = new TTreeNodeExternalGroupData(aNodeElement);
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "import") == 0))
			        Result = new TTreeNodeImportGroupData(aNodeElement);
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "firstheader") == 0))
			        Result = null; /* Removed header/footer */
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "header") == 0))
			        Result = null; /* Removed header/footer */
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "firstfooter") == 0))
			        Result = null; /* Removed header/footer */
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "footer") == 0))
			        Result = null; /* Removed header/footer */
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "section") == 0))
			        Result = new TTreeNodeHeadFootGroupData(aNodeElement);
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "head") == 0))
			        Result = new TTreeNodeHeaderGroupData(aNodeElement);
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "foot") == 0))
			        Result = new TTreeNodeFooterGroupData(aNodeElement);
			    else
			        Result = new TTreeNodeGroupData(aNodeElement);
			}
			else
			    if ((SysUtils.CompareStr(aNodeElement.GetNodeName(), "dordarex:node") == 0))
			{
			    StrNodekind = System.Convert.ToString(aNodeElement.GetAttributeNS("node_kind", "http://www.dordarex.se"));
			    if ((SysUtils.CompareStr(StrNodekind, "text") == 0))
			        Result = new TTreeNodeWpToolData(aNodeElement);
			    else
			        if ((SysUtils.CompareStr(StrNodekind, "table") == 0))
			        Result = new TTreeNodeXMLTableData(aNodeElement);
			    else
			        Result = new TTreeNodeTOCData(aNodeElement);
			}
			else
			    Result = null;
			return Result;
		}

		/// <summary>
		/// Reads the id once and looks up the content element among the direct children by exact
		/// tag name; ParentNode stays null until a parent list adds this node.
		/// </summary>
		public TTreeNodeData(TNodeKind aNodeKind, Borland.Vcl.IXMLNode aNodeElement, string ContentTagName)
		{
			FNodeKind = aNodeKind;
			FNodeElement = aNodeElement;
			FNodeId = System.Convert.ToString(FNodeElement.GetAttributeNS("id", "http://www.dordarex.se"));
			FContentElement = GetChildElement(FNodeElement, ContentTagName);
		}
		
		/// <summary>
		/// FDestroying is set before the base dispose so that a Clear reached while the list
		/// empties does not touch the DOM.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				FDestroying = true;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Outside destruction, each child's element is removed from this node's element, last
		/// child first, and the child's element reference is cleared before the base list empties,
		/// so clearing the tree also clears the matching XML. During Dispose only the list is
		/// cleared.
		/// </summary>
		public override void Clear()
		{
			int I = default(int);
			if (!FDestroying)
			{
			    for (I = base.Count - 1; I >= 0; --I)
			    {
			        TTreeNodeData ChildNode = (TTreeNodeData)base.get_Items(I);
			        NodeElement.GetChildNodes().Remove(ChildNode.NodeElement);
			        ChildNode.FNodeElement = null;
			    }
			}
			base.Clear();
		}

		/// <summary>
		/// Virtual; here it only passes the version on to every child in order.
		/// </summary>
		public virtual void Convert([System.Runtime.InteropServices.In()]string DGDVersion)
		{
			for (int I = 0; I < base.Count; I++)
			    ((TTreeNodeData)base.get_Items(I)).Convert(DGDVersion);
		}

		/// <summary>
		/// Calls every registered observer with this node. A static flag blocks reentry: an
		/// UpdateObservers call made while observers are being called returns without notifying
		/// anyone. The flag is cleared in finally so an observer exception does not leave
		/// notifications blocked.
		/// </summary>
		public void UpdateObservers()
		{
			int I = default(int);
			if (!TreeNodeDataUnit.Units.TreeNodeDataUnit.IsUpdatingObservers)
			{
			    TreeNodeDataUnit.Units.TreeNodeDataUnit.IsUpdatingObservers = true;
			    try
			    {
			        for (I = 0; I < TreeNodeDataUnit.Units.TreeNodeDataUnit.OBSERVERS_LIST.Count; I++)
			            ((ITreeNodeDataNotification)TreeNodeDataUnit.Units.TreeNodeDataUnit.OBSERVERS_LIST.get_Items(I)).TreeNodeDataNotification(this);
			    }
			    finally
			    {
			        TreeNodeDataUnit.Units.TreeNodeDataUnit.IsUpdatingObservers = false;
			    }
			}
		}

		/// <summary>
		/// Next node in preorder: the first child if any, otherwise the next sibling of this node
		/// or of the nearest ancestor that has one; null after the last node.
		/// </summary>
		public TTreeNodeData GetNextNode()
		{
			TTreeNodeData Result = default(TTreeNodeData);
			if ((Count > 0))
			    Result = base.get_Items(0) as TTreeNodeData;
			else
			    Result = Local_NextSibling(this);
			return Result;
		}

		/// <summary>
		/// Previous node in preorder: the parent when this is a first child, otherwise the deepest
		/// last descendant of the previous sibling. The root gives null.
		/// </summary>
		public TTreeNodeData GetPrevNode()
		{
			TTreeNodeData Result = default(TTreeNodeData);
			int Index = default(int);
			if ((ParentNode != null))
			{
			    Index = ParentNode.IndexOf(this);
			    if ((Index == 0))
			        Result = ParentNode;
			    else
			    {
			        Result = ParentNode.get_Items(Index - 1) as TTreeNodeData;
			        while ((Result.Count > 0))
			            Result = Result.get_Items(Result.Count - 1) as TTreeNodeData;
			    }
			}
			else
			    Result = null;
			return Result;
		}

		/// <summary>
		/// System templates raise the major part and reset the minor, e.g. 1.3 becomes 2.0; other
		/// nodes raise the minor, e.g. 0.1 becomes 0.2.
		/// </summary>
		public void IncreaseVersion()
		{
			int HiVer = default(int);
			int LoVer = default(int);
			GetVersion(out HiVer, out LoVer);
			if ((IsSystemTemplate()))
			{
			    HiVer++;
			    LoVer = 0;
			}
			else
			    LoVer++;
			SetVersion(HiVer, LoVer);
		}
		
		/// <summary>
		/// Returns the stored version, or the default for a missing attribute, as two integers.
		/// </summary>
		public void GetVersion(out int HiVer, out int LoVer)
		{
			ParseVersion(GetVersion(), out HiVer, out LoVer);
		}
		
		/// <summary>
		/// A missing or empty version attribute reads as 1.0 for system templates and 0.1
		/// otherwise, the same values Local_CreateGroup and CreateNode write.
		/// </summary>
		public string GetVersion()
		{
			string Result = default(string);
			Result = System.Convert.ToString(FNodeElement.GetAttributeNS("version", "http://www.dordarex.se"));
			if ((SysUtils.CompareStr(Result, "") == 0))
			    if ((IsSystemTemplate()))
			    Result = "1.0";
			else
			    Result = "0.1";
			return Result;
		}
		
		/// <summary>
		/// Parses and rewrites the value, so "1.05" is stored as "1.5".
		/// </summary>
		public void SetVersion([System.Runtime.InteropServices.In()]string Value)
		{
			int HiVer = default(int);
			int LoVer = default(int);
			ParseVersion(Value, out HiVer, out LoVer);
			SetVersion(HiVer, LoVer);
		}
		
		/// <summary>
		/// Compares the node's version with Version part by part, major first. The parts are
		/// integers, so node 1.2 against "1.10" is lower because 2 &lt; 10, not higher as a string
		/// comparison would say.
		/// </summary>
		public TNodeCompareVersion CompareVersion([System.Runtime.InteropServices.In()]string Version)
		{
			TNodeCompareVersion Result = default(TNodeCompareVersion);
			int V1 = default(int);
			int V2 = default(int);
			int V3 = default(int);
			int V4 = default(int);
			ParseVersion(Version, out V1, out V2);
			GetVersion(out V3, out V4);
			if ((V3 < V1))
			    Result = TNodeCompareVersion.ncvNodeHasLowerVersion;
			else
			    if ((V3 > V1))
			    Result = TNodeCompareVersion.ncvNodeHasHigherVersion;
			else
			    if ((V4 < V2))
			    Result = TNodeCompareVersion.ncvNodeHasLowerVersion;
			else
			    if ((V4 > V2))
			    Result = TNodeCompareVersion.ncvNodeHasHigherVersion;
			else
			    Result = TNodeCompareVersion.ncvEqual;
			return Result;
		}
		
		/// <summary>
		/// Splits at the first dot: for "2.5" Pos gives 2, so the high part parses "2" and the low
		/// part parses "5". Without a dot P is 0, the high part comes from an empty substring and
		/// the whole string is parsed as the low part.
		/// </summary>
		public static void ParseVersion(string Str, out int HiVer, out int LoVer)
		{
			int P = Borland.Delphi.Units.System.Pos(".", Str);
			HiVer = SysUtils.StrToInt(Str.Substring(0, System.Math.Max(P - 1, 0)));
			Str = Str.Substring(P);
			LoVer = SysUtils.StrToInt(Str);
		}
		
		public bool IsSystemTemplate()
		{
			bool Result = default(bool);
			// An explicit override wins; otherwise the stream's flag decides, which needs the top
			// node to be a document info node.
			if (FOverrideSystemTemplate != default(TOverrideSystemTemplate))
			    Result = (FOverrideSystemTemplate == TOverrideSystemTemplate.ossTrue);
			else
			    Result = DGDStream.SystemTemplate;
			return Result;
		}
		
		public void RestoreFromTemplate()
		{
			RestoreFromTemplate(this);
		}
		
		public bool CanRestoreFromTemplate()
		{
			return CanRestoreFromTemplate(this);
		}
		
		/// <summary>
		/// Copies the editable state of Source onto this node. The content element is replaced by a
		/// deep import of Source's content element at the same child position and re-found by name;
		/// section data passes through a temporary address manager, expanded from Source's address
		/// table and compressed into this node's. Comment, excluded kinds, reset flags, version and
		/// page break follow.
		/// </summary>
		public virtual void UpdateChanges(TTreeNodeData Source)
		{
			string NodeName = default(string);
			var Index = default(int);
			NjXMLAddressManagerUnit.TNjXMLAddressManager SrcAddressManager = default(NjXMLAddressManagerUnit.TNjXMLAddressManager);
			string SectionCondition = default(string);
			string SectionLoopAddress = default(string);
			bool AnythingInFields = default(bool);
			if ((FContentElement != null))
			{
			    NodeName = string.Copy(FContentElement.GetNodeName());
			    Index = FNodeElement.GetChildNodes().IndexOf(FContentElement);
			    // The copy is inserted at the old index, which pushes the old content element one
			    // place on; it is removed next. Resync is needed because the copy went in through
			    // the DOM interface rather than the XML node list.
			    DuplicateNetNode_InsertToNode(Index, FNodeElement, Source.ContentElement, true);
			    FNodeElement.GetChildNodes().Remove(FContentElement);
			    FNodeElement.Resync();
			    FContentElement = GetChildElement(FNodeElement, NodeName);
			}
			SrcAddressManager = new NjXMLAddressManagerUnit.TNjXMLAddressManager();
			Source.GetSectionData(out AnythingInFields, out SectionCondition, out SectionLoopAddress, SrcAddressManager);
			SetSectionData(AnythingInFields, SectionCondition, SectionLoopAddress, SrcAddressManager);
			SrcAddressManager.Free();
			Comment = Source.Comment;
			ExcludedDocumentKind = Source.ExcludedDocumentKind;
			ResetSumFields = Source.ResetSumFields;
			ResetSubTotalSumFields = Source.ResetSubTotalSumFields;
			SetVersion(Source.GetVersion());
			// NoPageBreak is copied last; SetNoPageBreak ignores it while an ancestor of this node
			// holds no-pb.
			NoPageBreak = Source.NoPageBreak;
		}

		/// <summary>
		/// Returns the first direct child whose name equals aTagName exactly, case and prefix
		/// included, or null; grandchildren are not searched. aParentElement must not be null.
		/// </summary>
		public Borland.Vcl.IXMLNode GetChildElement([System.Runtime.InteropServices.In()]Borland.Vcl.IXMLNode aParentElement, string aTagName)
		{
			Borland.Vcl.IXMLNode Result = default(Borland.Vcl.IXMLNode);
			Borland.Vcl.IXMLNode domNode = default(Borland.Vcl.IXMLNode);
			var I = default(int);
			var SearchTagName = default(string);
			Result = null;
			int upperBound = aParentElement.GetChildNodes().GetCount() - 1;
			for (I = 0; I <= upperBound; I++)
			{
			    domNode = aParentElement.GetChildNodes().GetNode(I);
			    SearchTagName = domNode.GetNodeName();
			    if ((SysUtils.CompareStr(SearchTagName, aTagName) == 0))
			    {
			        Result = domNode;
			        break;
			    }
			}
			return Result;
		}

		/// <summary>
		/// Same replacement as SetNodeElement, but from a raw DOM node: the parent's
		/// CreateChildNode wraps aNode in an XML node before it is inserted at the old element's
		/// position.
		/// </summary>
		public void SetDomNodeElement([System.Runtime.InteropServices.In()]Borland.Vcl.IDOMNode aNode)
		{
			int ChildIndex;
			string MERStr;
			Borland.Vcl.IXMLNode NewNodeElement;
			if (FContentElement != null)
				MERStr = FContentElement.GetNodeName();
			else
				MERStr = "";
			ChildIndex = (FNodeElement.GetParentNode().GetChildNodes().IndexOf(FNodeElement));
			NewNodeElement = ((Borland.Vcl.IXMLNodeAccess)FNodeElement.GetParentNode()).CreateChildNode(aNode);
			FNodeElement.GetParentNode().GetChildNodes().Insert(ChildIndex,NewNodeElement);
			FNodeElement.GetParentNode().GetChildNodes().Remove(FNodeElement);
			FNodeElement = NewNodeElement;
			if (SysUtils.CompareStr(MERStr, "") != 0)
			    FContentElement = GetChildElement(FNodeElement, MERStr);
			else
			    FContentElement = null;
		}

		/// <summary>
		/// Precompile for container nodes: wraps the children in a section element when
		/// GetSectionGroupElement returns one, precompiles every child in order into the current
		/// parent, then restores the parent.
		/// </summary>
		public virtual void PreCompile(DGDStreamUnit.TPreCompileData PreCompileData)
		{
			int I = default(int);
			Borland.Vcl.IXMLNode SectionGroupElement = default(Borland.Vcl.IXMLNode);
			Borland.Vcl.IXMLNode OldRedovisningsEnhetDomElement = default(Borland.Vcl.IXMLNode);
			SectionGroupElement = GetSectionGroupElement(PreCompileData);
			if ((SectionGroupElement != null))
			{
			    PreCompileData.CurrentParentElement.GetChildNodes().Add(SectionGroupElement);
			    OldRedovisningsEnhetDomElement = PreCompileData.CurrentParentElement;
			    // The section element becomes the current parent so the children's output lands
			    // inside it.
			    PreCompileData.CurrentParentElement = SectionGroupElement;
			}
			else
			    OldRedovisningsEnhetDomElement = null;
			int upperBound = base.Count - 1;
			for (I = 0; I <= upperBound; I++)
			    (base.get_Items(I) as TTreeNodeData).PreCompile(PreCompileData);
			if ((SectionGroupElement != null))
			    PreCompileData.CurrentParentElement = OldRedovisningsEnhetDomElement;
		}

		/// <summary>
		/// Walks children backwards so deleting one does not shift the ones still to visit. An
		/// excluded node is deleted with its whole subtree and only its own id is added to
		/// ExcludedNodes; other nodes are searched recursively.
		/// </summary>
		public void RemoveExcludedNodes(DGDStreamUnit.TDGDStream DGDStream, [System.Runtime.InteropServices.In()]Borland.Vcl.TStringList ExcludedNodes)
		{
			TTreeNodeData Node = default(TTreeNodeData);
			var I = default(int);
			for (I = base.Count - 1; I >= 0; --I)
			{
			    Node = base.get_Items(I) as TTreeNodeData;
			    if ((DGDStream.IsDocumentKindsExcluded(Node.ExcludedDocumentKind)))
			    {
			        ExcludedNodes.Add(Node.NodeId);
			        Node.DeleteNode();
			    }
			    else
			        Node.RemoveExcludedNodes(DGDStream, ExcludedNodes);
			}
		}

		public virtual void LoadExternal(DGDStreamUnit.TDataProviderEventList DataProviderEvents, uint Language)
		{
			for (int I = 0; I < base.Count; I++)
			    (base.get_Items(I) as TTreeNodeData).LoadExternal(DataProviderEvents, Language);
		}
		
		public virtual void ResetExternal()
		{
			for (int I = 0; I < base.Count; I++)
			    (base.get_Items(I) as TTreeNodeData).ResetExternal();
		}
		
		public void NotifyNodeModified()
		{
			NotifyNodeModified(this);
		}

		public NjXMLPictureManagerUnit.TNjXMLPictureManager GetPictureManager()
		{
			return GetPictureManager(NodeId);
		}

		public void GetSectionData(out bool AnythingInFields, out string Condition, out string LoopAddress, NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager)
		{
			Borland.Vcl.IXMLNode AddressDomElement = default(Borland.Vcl.IXMLNode);
			GetRawSectionData(out AnythingInFields, out Condition, out LoopAddress);
			AddressDomElement = GetChildElement(FNodeElement, "special-field-addresses");
			if ((SysUtils.CompareStr(Condition, SysUtils.EmptyStr) != 0 || SysUtils.CompareStr(LoopAddress, SysUtils.EmptyStr) != 0) && AddressDomElement != null)
			{
			    AddressManager.ClearAutoGenerated();
			    AddressManager.ReadXML(AddressDomElement, false);
			    Condition = AddressManager.ExpandCondition(Condition);
			    LoopAddress = AddressManager.ExpandCondition(LoopAddress);
			}
			else
			{
			    Condition = "";
			    LoopAddress = "";
			}
		}
		
		/// <summary>
		/// Stores section settings as a "sec" child and a "special-field-addresses" child of the
		/// node element. Both are created or emptied of children, the condition and loop address
		/// are compressed through AddressManager, and the manager then writes its address table. An
		/// attribute whose value is now empty is deleted, since emptying the element keeps
		/// attributes from an earlier call. With nothing to store, both elements are removed.
		/// </summary>
		public void SetSectionData(bool AnythingInFields, [System.Runtime.InteropServices.In()]string Condition, [System.Runtime.InteropServices.In()]string LoopAddress, NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager)
		{
			Borland.Vcl.IXMLNode SecDomElement = default(Borland.Vcl.IXMLNode);
			Borland.Vcl.IXMLNode AddressDomElement = default(Borland.Vcl.IXMLNode);
			if ((SysUtils.CompareStr(Condition, "") != 0 || SysUtils.CompareStr(LoopAddress, "") != 0 || (AnythingInFields)))
			{
			    SecDomElement = Local_AddElement(this, "sec");
			    AddressDomElement = Local_AddElement(this, "special-field-addresses");
			    AddressManager.ClearAutoGenerated();
			    if ((SysUtils.CompareStr(LoopAddress, "") != 0))
			        SecDomElement.SetAttribute("loop-addr-ref", AddressManager.CompressCondition(LoopAddress));
			    else
			        if ((SecDomElement.GetAttributeNodes().FindNode("loop-addr-ref") != null))
			        SecDomElement.GetAttributeNodes().Delete("loop-addr-ref");
			    if ((SysUtils.CompareStr(Condition, "") != 0))
			        SecDomElement.SetAttribute("condition", AddressManager.CompressCondition(Condition));
			    else
			        if ((SecDomElement.GetAttributeNodes().FindNode("condition") != null))
			        SecDomElement.GetAttributeNodes().Delete("condition");
			    if ((AnythingInFields))
			        SecDomElement.SetAttribute("anything-in-fields", "on");
			    else
			        if ((SecDomElement.GetAttributeNodes().FindNode("anything-in-fields") != null))
			        SecDomElement.GetAttributeNodes().Delete("anything-in-fields");
			    AddressManager.WriteXML(AddressDomElement);
			}
			else
			{
			    Local_RemoveElement(this, "sec");
			    Local_RemoveElement(this, "special-field-addresses");
			}
		}
		
		/// <summary>
		/// Hands the callback every address stored in this node's own and its content's
		/// special-field-addresses elements, then recurses into the children. Each element is
		/// rewritten from the manager's entries after the callbacks have run.
		/// </summary>
		public void IterateAddresses(NjXMLAddressManagerUnit.TIterateAddressesCallback Callback)
		{
			TIterateAddressesContext Context = default(TIterateAddressesContext);
			int I = default(int);
			Context.Callback = Callback;
			Local_CallbackAddressDomElement(ref Context, GetChildElement(NodeElement, "special-field-addresses"));
			// ContentElement must not be null here, as GetChildElement reads its children.
			Local_CallbackAddressDomElement(ref Context, GetChildElement(ContentElement, "special-field-addresses"));
			for (I = 0; I < base.Count; I++)
			    ((TTreeNodeData)base.get_Items(I)).IterateAddresses(Context.Callback);
		}
		
		/// <summary>
		/// Preorder: the node's own handling first, then each child's subtree.
		/// </summary>
		public void IterateAddressesEx([System.Runtime.InteropServices.In()]NjXMLAddressManagerUnit.TNjXmlAddressConverter AddressConverter, [System.Runtime.InteropServices.In()]NjXMLStyleManagerUnit.TNjXMLStyleManager StyleManager)
		{
			DoIterateAddressesEx(AddressConverter, StyleManager);
			for (int I = 0; I < base.Count; I++)
			    ((TTreeNodeData)base.get_Items(I)).IterateAddressesEx(AddressConverter, StyleManager);
		}
		
		/// <summary>
		/// Looks only at the raw section data; the page-break flags, which also make
		/// GetSectionGroupElement emit a section, are not counted.
		/// </summary>
		public bool HasNodeSectionData()
		{
			bool Result = default(bool);
			string Condition = default(string);
			string LoopAddress = default(string);
			bool AnythingInFields = default(bool);
			int IntermediateResult = 0;
			GetRawSectionData(out AnythingInFields, out Condition, out LoopAddress);
			if (SysUtils.CompareStr(Condition, SysUtils.EmptyStr) == 0 && SysUtils.CompareStr(LoopAddress, SysUtils.EmptyStr) == 0 && !AnythingInFields)
			    IntermediateResult = 0;
			else
			    IntermediateResult = 1;
			Result = (IntermediateResult!=0);
			return Result;
		}
		
		/// <summary>
		/// Depth-first preorder search from StartNode, or from the top node when none is given,
		/// returning the first node with the id. A node whose id equals SkipNodeId is passed over
		/// together with its whole subtree.
		/// </summary>
		public TTreeNodeData FindNodeById(string aNodeId, TTreeNodeData StartNode = null, [System.Runtime.InteropServices.In()] string SkipNodeId = "{4799EFAC-B993-4C98-A5AC-849AE6E39B6E}")
		{
			TTreeNodeData Result = default(TTreeNodeData);
			TFindByIdContext Context = default(TFindByIdContext);
			Context.SkipNodeId = SkipNodeId;
			Context.aNodeId = aNodeId;
			if ((StartNode != null))
			    Result = Local_FindNode(ref Context, StartNode);
			else
			    Result = Local_FindNode(ref Context, TopNode);
			return Result;
		}
		
		/// <summary>
		/// MustMatch is true here, so a bookmark whose full path is not found gives null rather
		/// than the nearest ancestor.
		/// </summary>
		public TTreeNodeData FindNodeByBookmarkId([System.Runtime.InteropServices.In()]string aBookmarkId)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			bool ExactMatch = default(bool);
			Result = FindNodeByBookmarkId(aBookmarkId, out ExactMatch, true);
			return Result;
		}
		
		/// <summary>
		/// MustMatch is false: when the full path is not found, the deepest matching ancestor is
		/// returned and ExactMatch tells the two cases apart.
		/// </summary>
		public TTreeNodeData FindNodeByBookmarkId([System.Runtime.InteropServices.In()]string aBookmarkId, out bool ExactMatch)
		{
			return FindNodeByBookmarkId(aBookmarkId, out ExactMatch, false);
		}

		public TTreeNodeData AddGroup(Borland.Vcl.IXMLNode aGroupElement, bool NewNodeId = false)
		{
			return AddNode(aGroupElement, NewNodeId);
		}
		
		public virtual bool CanAddGroup()
		{
			return true;
		}

		/// <summary>
		/// Adds an element and its tree node. Container kinds, from nkDocumentInfo to nkGroup in
		/// the enum, take it as their last child in both the DOM and the list. With NewNodeId,
		/// every document, group and node element in the new subtree gets a fresh id before the
		/// tree node is created, so the tree node reads the new id.
		/// </summary>
		public TTreeNodeData AddNode(Borland.Vcl.IXMLNode aNodeElement, bool NewNodeId = false)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Borland.Vcl.IXMLNodeList SiblingsList = default(Borland.Vcl.IXMLNodeList);
			TNodeKind MerNodeKind = FNodeKind;
			if (MerNodeKind >= TNodeKind.nkDocumentInfo && MerNodeKind <= TNodeKind.nkGroup)
			{
			    NodeElement.GetChildNodes().Add(aNodeElement);
			    if ((NewNodeId))
			        Local_SetIdAttributesRecursive(aNodeElement);
			    Result = CreateNewNode(aNodeElement, DGDStream);
			    Add(Result);
			}
			else
			{
			    // Other kinds hold content rather than children, so the new element goes right
			    // after this node's element among its DOM siblings, and the tree node right after
			    // this node in the parent's list.
			    SiblingsList = NodeElement.GetParentNode().GetChildNodes();
			    SiblingsList.Insert(SiblingsList.IndexOf(NodeElement) + 1, aNodeElement);
			    if ((NewNodeId))
			        Local_SetIdAttributesRecursive(aNodeElement);
			    Result = CreateNewNode(aNodeElement, DGDStream);
			    FParentNode.Insert(FParentNode.IndexOf(this) + 1, Result);
			}
			return Result;
		}

		/// <summary>
		/// Inserts the element as the first child, but after the content element when that is the
		/// node element's first child, so the content element keeps its place. With NewNodeId only
		/// this element gets a new id, unlike AddNode, which renews ids throughout the subtree.
		/// </summary>
		public TTreeNodeData AddNodeFirst(Borland.Vcl.IXMLNode aNodeElement, bool NewNodeId = false)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			int ContentIndex = 0;
			if ((ContentElement != null) && NodeElement.GetChildNodes().IndexOf(ContentElement) == 0)
			    ContentIndex = 1;
			else
			    ContentIndex = 0;
			NodeElement.GetChildNodes().Insert(ContentIndex, aNodeElement);
			if ((NewNodeId))
			    aNodeElement.SetAttributeNS("dordarex:id", "http://www.dordarex.se", DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr());
			Result = CreateNewNode(aNodeElement, DGDStream);
			Insert(0, Result);
			return Result;
		}
		
		/// <summary>
		/// Puts the element and tree node just before this node under the same parent; with
		/// NewNodeId only the element itself gets a new id.
		/// </summary>
		public TTreeNodeData InsertNodeBefore(Borland.Vcl.IXMLNode aNodeElement, bool NewNodeId = false)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Borland.Vcl.IXMLNodeList SiblingsList = default(Borland.Vcl.IXMLNodeList);
			SiblingsList = NodeElement.GetParentNode().GetChildNodes();
			SiblingsList.Insert(SiblingsList.IndexOf(NodeElement), aNodeElement);
			if ((NewNodeId))
			    aNodeElement.SetAttributeNS("dordarex:id", "http://www.dordarex.se", DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr());
			Result = CreateNewNode(aNodeElement, DGDStream);
			FParentNode.Insert(FParentNode.IndexOf(this), Result);
			return Result;
		}
		
		/// <summary>
		/// Puts the element and tree node just after this node under the same parent; with
		/// NewNodeId only the element itself gets a new id.
		/// </summary>
		public TTreeNodeData InsertNodeAfter(Borland.Vcl.IXMLNode aNodeElement, bool NewNodeId = false)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Borland.Vcl.IXMLNodeList SiblingsList = default(Borland.Vcl.IXMLNodeList);
			SiblingsList = NodeElement.GetParentNode().GetChildNodes();
			SiblingsList.Insert(SiblingsList.IndexOf(NodeElement) + 1, aNodeElement);
			if ((NewNodeId))
			    aNodeElement.SetAttributeNS("dordarex:id", "http://www.dordarex.se", DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr());
			Result = CreateNewNode(aNodeElement, DGDStream);
			FParentNode.Insert(FParentNode.IndexOf(this) + 1, Result);
			return Result;
		}
		
		/// <summary>
		/// Moves this node to position NewIndex in NewParentNode's list, the current parent when
		/// null, and its element to the matching DOM spot. The DOM position is taken from the
		/// element of the node now at NewIndex, before this node is extracted; past the end,
		/// element and node are appended. With children A, B, C and A moved to index 2: C's element
		/// index is taken, A is extracted and its element removed, then A's element goes in at that
		/// index and A into the list at 2, giving B, C, A in both.
		/// </summary>
		public void MoveTo(int NewIndex, TTreeNodeData NewParentNode = null)
		{
			if ((NewParentNode == null))
			    NewParentNode = FParentNode;
			int NewParentNodeIndex = default(int);
			TTreeNodeData OldParentNode = FParentNode;
			Borland.Vcl.IXMLNode OldDomParentNode = FNodeElement.GetParentNode();
			Borland.Vcl.IXMLNode NewDomParentNode = NewParentNode.FNodeElement;
			if ((NewIndex < NewParentNode.Count))
			    NewParentNodeIndex = NewDomParentNode.GetChildNodes().IndexOf(((TTreeNodeData)NewParentNode.get_Items(NewIndex)).NodeElement);
			else
			    NewParentNodeIndex = -1;
			OldParentNode.Extract(this);
			OldDomParentNode.GetChildNodes().Remove(FNodeElement);
			if ((NewParentNodeIndex != -1))
			{
			    NewDomParentNode.GetChildNodes().Insert(NewParentNodeIndex, FNodeElement);
			    NewParentNode.Insert(NewIndex, this);
			}
			else
			{
			    NewDomParentNode.GetChildNodes().Add(FNodeElement);
			    NewParentNode.Add(this);
			}
		}
		
		public virtual bool CanAddNode()
		{
			return true;
		}

		/// <summary>
		/// Removes the element from the DOM, then the node from its parent's list, and always
		/// returns true. The element reference is null afterwards, so the node's element-based
		/// members cannot be used.
		/// </summary>
		public bool DeleteNode()
		{
			bool Result = default(bool);
			NodeElement.GetParentNode().GetChildNodes().Remove(NodeElement);
			FNodeElement = null;
			FParentNode.Remove(this);
			Result = true;
			return Result;
		}
		
		public virtual bool CanDeleteNode()
		{
			return true;
		}
		
		public virtual bool CanCopyNode()
		{
			return true;
		}
		
		public void CopyNode()
		{
		}
		
		/// <summary>
		/// Pasting is possible when the clipboard holds data in the CF_DGD format.
		/// </summary>
		public virtual bool CanPasteNode()
		{
			return Clipbrd.Clipboard().HasFormat(CF_DGD);
		}
		
		public void PasteNode()
		{
		}

		public virtual bool CanRenameNode()
		{
			return false;
		}

		/// <summary>
		/// True unless some ancestor's override returns false; on this class the answer is true all
		/// the way up, so a subclass can block adding head/foot groups for its whole subtree.
		/// </summary>
		public virtual bool CanAddHeadFootGroup()
		{
			bool Result = default(bool);
			int IntermediateResult = 0;
			if ((FParentNode != null) && !FParentNode.CanAddHeadFootGroup())
			    IntermediateResult = 0;
			else
			    IntermediateResult = 1;
			Result = (IntermediateResult!=0);
			return Result;
		}

		/// <summary>
		/// Rebuilds the child tree nodes from the current DOM: every child is deleted, last first,
		/// then the groups and nodes among the element's children are mapped again.
		/// RestoreFromTemplate calls it after swapping in a new element.
		/// </summary>
		public void LoadChildren()
		{
			int I = default(int);
			for (I = base.Count - 1; I >= 0; --I)
			    Delete(I);
			Local_MapDomNodesToTreeNodes(this, NodeElement.GetChildNodes(),this);
		}
		
		public virtual bool ShowChildren()
		{
			return true;
		}

		/// <summary>
		/// Accepts a drop when the dragged node is neither this node nor an ancestor of it, and is
		/// either a content node with a kind from nkXMLTable to nkWpTool or a group that is an
		/// instance of one of the four listed group classes.
		/// </summary>
		public virtual bool DragOver(TTreeNodeData DraggedNode)
		{
			bool Result = default(bool);
			int IntermediateResult = 0;
			if (NotRecursiveOwnership(DraggedNode) && (DraggedNode.NodeKind >= TNodeKind.nkXMLTable && DraggedNode.NodeKind <= TNodeKind.nkWpTool || (DraggedNode.NodeKind == TNodeKind.nkGroup && ((DraggedNode is TTreeNodeGroupData) || (DraggedNode is TTreeNodeImportGroupData) || (DraggedNode is TTreeNodeExternalGroupData) || (DraggedNode is TTreeNodeHeadFootGroupData)))))
			    IntermediateResult = 1;
			else
			    IntermediateResult = 0;
			Result = (IntermediateResult!=0);
			return Result;
		}
		
		public virtual void DragDrop(TTreeNodeData DraggedNode)
		{
		}

		/// <summary>
		/// Observers go into one static list shared by every tree; UpdateObservers calls them in
		/// the order they were added.
		/// </summary>
		public static void AddObserver(ITreeNodeDataNotification Observer)
		{
			TreeNodeDataUnit.Units.TreeNodeDataUnit.OBSERVERS_LIST.Add(Observer);
		}
		
		public static void RemoveObserver(ITreeNodeDataNotification Observer)
		{
			TreeNodeDataUnit.Units.TreeNodeDataUnit.OBSERVERS_LIST.Remove(Observer);
		}

		/// <summary>
		/// Builds a dordarex:node element with an id (a new GUID string when NodeId is empty),
		/// name, starting version, a dordarex:content child and, for text, table and TOC types, the
		/// matching frame element inside the content; the node_kind written here is what
		/// CreateNewNode dispatches on. The element is then added through CurrentNodeData.AddNode,
		/// so it becomes a last child under a container or the next sibling of a content node.
		/// </summary>
		public static TTreeNodeData CreateNode(TTreeNodeData CurrentNodeData, TTreeNodeDataType NodeType, string Name, string NodeId = "")
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Borland.Vcl.IXMLDocument OwnerDocument = default(Borland.Vcl.IXMLDocument);
			Borland.Vcl.IXMLNode NodeElement = default(Borland.Vcl.IXMLNode);
			Borland.Vcl.IXMLNode ContentElement = default(Borland.Vcl.IXMLNode);
			if ((SysUtils.CompareStr(NodeId, "") == 0))
			    NodeId = DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr();
			OwnerDocument = CurrentNodeData.NodeElement.GetOwnerDocument();
			NodeElement = OwnerDocument.CreateElement("dordarex:node", "http://www.dordarex.se");
			NodeElement.SetAttributeNS("dordarex:id", "http://www.dordarex.se", NodeId);
			NodeElement.SetAttributeNS("dordarex:name", "http://www.dordarex.se", Name);
			if ((CurrentNodeData.IsSystemTemplate()))
			    NodeElement.SetAttributeNS("dordarex:version", "http://www.dordarex.se", "1.0");
			else
			    NodeElement.SetAttributeNS("dordarex:version", "http://www.dordarex.se", "0.1");
			ContentElement = OwnerDocument.CreateElement("dordarex:content", "http://www.dordarex.se");
			NodeElement.GetChildNodes().Add(ContentElement);
			Borland.Vcl.IXMLNode FrameElement = default(Borland.Vcl.IXMLNode);
			switch (NodeType)
			{
			    case TTreeNodeDataType.tndtText:
			        NodeElement.SetAttributeNS("dordarex:node_kind", "http://www.dordarex.se", "text");
			        FrameElement = OwnerDocument.CreateElement("dordarex:text-frame", "http://www.dordarex.se");
			        ContentElement.GetChildNodes().Add(FrameElement);
			        break;
			    case TTreeNodeDataType.tndtTable:
			        NodeElement.SetAttributeNS("dordarex:node_kind", "http://www.dordarex.se", "table");
			        FrameElement = OwnerDocument.CreateElement("dordarex:table-frame", "http://www.dordarex.se");
			        ContentElement.GetChildNodes().Add(FrameElement);
			        break;
			    case TTreeNodeDataType.tndtTOC:
			        NodeElement.SetAttributeNS("dordarex:node_kind", "http://www.dordarex.se", "toc");
			        FrameElement = OwnerDocument.CreateElement("dordarex:toc-frame", "http://www.dordarex.se");
			        ContentElement.GetChildNodes().Add(FrameElement);
			        break;
			}
			Result = CurrentNodeData.AddNode(NodeElement);
			return Result;
		}
		
		public static TTreeNodeData CreateGroup(TTreeNodeData CurrentNodeData, string Name)
		{
			return CurrentNodeData.AddGroup(Local_CreateGroup(CurrentNodeData, Name, ""));
		}
		
		/// <summary>
		/// Marks the group with group_kind "external" and stores the address as an attribute;
		/// CreateNewNode turns that kind into an external group node.
		/// </summary>
		public static TTreeNodeData CreateExternalGroup(TTreeNodeData CurrentNodeData, string Name, string Adress)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Borland.Vcl.IXMLNode GroupElement = default(Borland.Vcl.IXMLNode);
			GroupElement = Local_CreateGroup(CurrentNodeData, Name, "");
			GroupElement.SetAttributeNS("dordarex:group_kind", "http://www.dordarex.se", "external");
			GroupElement.SetAttributeNS("dordarex:externaladdress", "http://www.dordarex.se", Adress);
			Result = CurrentNodeData.AddGroup(GroupElement);
			return Result;
		}
		
		/// <summary>
		/// Marks the group with group_kind "import" and stores the file name; a given NodeId is
		/// kept instead of a new GUID.
		/// </summary>
		public static TTreeNodeData CreateImportGroup(TTreeNodeData CurrentNodeData, string Name, string FileName, string NodeId = "")
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Borland.Vcl.IXMLNode GroupElement = default(Borland.Vcl.IXMLNode);
			GroupElement = Local_CreateGroup(CurrentNodeData, Name, NodeId);
			GroupElement.SetAttributeNS("dordarex:group_kind", "http://www.dordarex.se", "import");
			GroupElement.SetAttributeNS("dordarex:importfilename", "http://www.dordarex.se", FileName);
			Result = CurrentNodeData.AddGroup(GroupElement);
			return Result;
		}

		/// <summary>
		/// importNode copies NodeToClone into the target's owner document, so the source may come
		/// from another document; Deep becomes WordBool -1 for true and 0 for false. The copy is
		/// appended through the DOM, so callers Resync before reading the XML node list.
		/// </summary>
		public static void DuplicateNetNode_AddToNode(Borland.Vcl.IXMLNode TargetNode, Borland.Vcl.IXMLNode NodeToClone, bool Deep)
		{
			Borland.Vcl.IDOMNode DuplicatedNode = default(Borland.Vcl.IDOMNode);
			DuplicatedNode = TargetNode.GetOwnerDocument().GetDOMDocument().importNode(NodeToClone.GetDOMNode(), (Borland.Delphi.WordBool)(-(Deep != false ? 1 : 0)));
			TargetNode.GetDOMNode().appendChild(DuplicatedNode);
		}

		/// <summary>
		/// An index at or past the child count appends; otherwise the copy is inserted before the
		/// child now at Index and so ends up at that index.
		/// </summary>
		public static void DuplicateNetNode_InsertToNode(int Index, Borland.Vcl.IXMLNode TargetNode, Borland.Vcl.IXMLNode NodeToClone, bool Deep)
		{
			Borland.Vcl.IDOMNode DuplicatedNode = default(Borland.Vcl.IDOMNode);
			DuplicatedNode = TargetNode.GetOwnerDocument().GetDOMDocument().importNode(NodeToClone.GetDOMNode(), (Borland.Delphi.WordBool)(-(Deep != false ? 1 : 0)));
			if ((Index >= TargetNode.GetChildNodes().GetCount()))
			    TargetNode.GetDOMNode().appendChild(DuplicatedNode);
			else
			    TargetNode.GetDOMNode().insertBefore(DuplicatedNode, TargetNode.GetChildNodes().GetNode(Index).GetDOMNode());
		}

		/// <summary>
		/// Appends the imported copy directly under the target document node.
		/// </summary>
		public static void DuplicateNetNode_AddToDocument(Borland.Vcl.IXMLDocument TargetDocument, Borland.Vcl.IXMLNode NodeToClone, bool Deep)
		{
			Borland.Vcl.IDOMNode DuplicatedNode = default(Borland.Vcl.IDOMNode);
			DuplicatedNode = TargetDocument.GetDOMDocument().importNode(NodeToClone.GetDOMNode(), (Borland.Delphi.WordBool)(-(Deep != false ? 1 : 0)));
			TargetDocument.GetDOMDocument().appendChild(DuplicatedNode);
		}
		
		/// <summary>
		/// Returns the imported copy without attaching it anywhere.
		/// </summary>
		public static Borland.Vcl.IDOMNode DuplicateNetNode(Borland.Vcl.IXMLDocument TargetDocument, Borland.Vcl.IXMLNode NodeToClone, bool Deep)
		{
			return TargetDocument.GetDOMDocument().importNode(NodeToClone.GetDOMNode(), (Borland.Delphi.WordBool)(-(Deep != false ? 1 : 0)));
		}

		/// <summary>
		/// Gives each structural element (document, group or node) a new GUID id and recurses into
		/// its children; any other element stops the descent, so structural elements nested below a
		/// non-structural one keep their ids.
		/// </summary>
		private static void Local_SetIdAttributesRecursive([System.Runtime.InteropServices.In()]Borland.Vcl.IXMLNode aElement)
		{
			var I = default(int);
			string id;
			id = aElement.GetNodeName();
			if ((SysUtils.CompareStr(id, "dordarex:document") == 0 || SysUtils.CompareStr(id, "dordarex:group") == 0 || SysUtils.CompareStr(id, "dordarex:node") == 0))
			{
			    aElement.SetAttributeNS("dordarex:id", "http://www.dordarex.se", DocumentGeneratorUtilsUnit.Units.DocumentGeneratorUtilsUnit.CreateGUIDStr());
			    int upperBound = aElement.GetChildNodes().GetCount() - 1;
			    for (I = 0; I <= upperBound; I++)
			        Local_SetIdAttributesRecursive(aElement.GetChildNodes().Get(I));
			}
		}
		
		/// <summary>
		/// Cuts a bookmark at every "}{" boundary, keeping the closing brace with the left part:
		/// "{A}{B}{C}" gives "{A}", "{B}" and "{C}". Pos is 1-based, so Substring(0, P) ends at the
		/// "}" and Substring(P) starts at the "{". A remaining tail is added only when it is not
		/// empty.
		/// </summary>
		private static void Local_SplitBookmark(Borland.Vcl.TStringList BookmarkList, string aBookmarkId)
		{
			int P = default(int);
			P = Borland.Delphi.Units.System.Pos("}{", aBookmarkId);
			while ((P > 0))
			{
			    BookmarkList.Add(aBookmarkId.Substring(0, P));
			    aBookmarkId = aBookmarkId.Substring(P);
			    P = Borland.Delphi.Units.System.Pos("}{", aBookmarkId);
			}
			if ((SysUtils.CompareStr(aBookmarkId, "") != 0))
			    BookmarkList.Add(aBookmarkId);
		}
		
	    /// <summary>
	    /// Matches Parent against the id at Level. On a match with deeper levels left, it tries
	    /// each child at the next level and returns the first hit; if none hits, Parent is returned
	    /// unless MustMatch is set. A mismatch returns null, so the search never looks below a node
	    /// whose id does not match.
	    /// </summary>
	    private static TTreeNodeData Local_Find(ref TFindByBookmarkContext Context, TTreeNodeData Self, TTreeNodeData Parent, Borland.Vcl.TStringList BookmarkList, int Level)
	    {
	        TTreeNodeData Result = default(TTreeNodeData);
	        DGDStreamUnit.TDataProviderEventList DataProviderEvents = default(DGDStreamUnit.TDataProviderEventList);
	        int I = default(int);
	        Result = null;
	        if ((SysUtils.CompareStr(Parent.NodeId, BookmarkList.get_Strings(Level)) == 0))
	        {
	            if ((BookmarkList.Count > Level + 1))
	            {
	                // Children of a node may only exist after external content is loaded, so a
	                // node with no children is loaded before its children are searched, using an
	                // event list created and freed just for this.
	                if (Parent.Count == 0)
	                {
	                    DataProviderEvents = new DGDStreamUnit.TDataProviderEventList();
	                    Parent.LoadExternal(DataProviderEvents, Self.DGDStream.CurrentLanguage);
	                    DataProviderEvents.Free();
	                }
	                for (I = 0; I < Parent.Count; I++)
	                {
	                    Result = Local_Find(ref Context, Self, (TTreeNodeData)Parent.get_Items(I), BookmarkList, Level + 1);
	                    if (Result != null)
	                        return Result;
	                }
	                if ((!Context.MustMatch))
	                    Result = Parent;
	            }
	            else
	                Result = Parent;
	        }
	        return Result;
	    }

		/// <summary>
		/// The skip id is checked before the searched id, so a node carrying both is skipped.
		/// </summary>
		private static TTreeNodeData Local_FindNode(ref TFindByIdContext Context, TTreeNodeData Parent)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			int I = default(int);
			if ((SysUtils.CompareStr(Parent.NodeId, Context.SkipNodeId) == 0))
			    Result = null;
			else
			    if ((SysUtils.CompareStr(Parent.NodeId, Context.aNodeId) != 0))
			{
			    Result = null;
			    for (I = 0; I < Parent.Count; I++)
			    {
			        Result = Local_FindNode(ref Context, (TTreeNodeData)Parent.get_Items(I));
			        if (Result != null)
			            break;
			    }
			}
			else
			    Result = Parent;
			return Result;
		}

		/// <summary>
		/// Climbs until a node has a later sibling and returns that sibling; returns null once the
		/// root is reached.
		/// </summary>
		private static TTreeNodeData Local_NextSibling(TTreeNodeData Node)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			int NodeIndex = default(int);
			if ((Node.FParentNode != null))
			{
			    NodeIndex = Node.FParentNode.IndexOf(Node);
			    if ((NodeIndex + 1 < Node.FParentNode.Count))
			        Result = Node.FParentNode.get_Items(NodeIndex + 1) as TTreeNodeData;
			    else
			        Result = Local_NextSibling(Node.FParentNode);
			}
			else
			    Result = null;
			return Result;
		}

		/// <summary>
		/// Reads the element into a fresh manager, hands each entry to the callback, then clears
		/// the element and writes the manager's entries back. A null element is ignored.
		/// </summary>
		private static void Local_CallbackAddressDomElement(ref TIterateAddressesContext Context, Borland.Vcl.IXMLNode aNode)
		{
			NjXMLAddressManagerUnit.TNjXMLAddressManager AddressManager = default(NjXMLAddressManagerUnit.TNjXMLAddressManager);
			var I = default(int);
			if ((aNode != null))
			{
			    AddressManager = new NjXMLAddressManagerUnit.TNjXMLAddressManager();
			    try
			    {
			        AddressManager.ReadXML(aNode, false);
			        for (I = 0; I < AddressManager.Count; I++)
			            Context.Callback(AddressManager[I]);
			        aNode.GetChildNodes().Clear();
			        AddressManager.WriteXML(aNode);
			    }
			    finally
			    {
			        AddressManager.Free();
			    }
			}
		}

		/// <summary>
		/// A null factory result means the element has no tree node class; it is removed from its
		/// parent so the DOM and the tree stay in step.
		/// </summary>
		private static TTreeNodeData Local_CreateNewNodeFromDomElement(TTreeNodeData Self, Borland.Vcl.IXMLNode aDOMElement, TTreeNodeData CurrentNode)
		{
			TTreeNodeData Result = default(TTreeNodeData);
			Result = TTreeNodeData.CreateNewNode(aDOMElement, Self.DGDStream);
			if ((Result != null))
			    CurrentNode.Add(Result);
			else
			{
			    aDOMElement.GetParentNode().GetChildNodes().Remove(aDOMElement);
			}
			return Result;
		}

		/// <summary>
		/// Creates tree nodes for group and node elements in DOM order, recursing only into groups,
		/// since node elements hold content rather than child nodes. Other elements, such as
		/// content elements, get no tree node.
		/// </summary>
		private static void Local_MapDomNodesToTreeNodes(TTreeNodeData Self, Borland.Vcl.IXMLNodeList DomNodeList, TTreeNodeData CurrentNode)
		{
			TTreeNodeData NewTreeNode = default(TTreeNodeData);
			Borland.Vcl.IXMLNode DomNode = default(Borland.Vcl.IXMLNode);
			string NodeName = default(string);
			var I = default(int);
			for (I = 0; I < DomNodeList.GetCount(); I++)
			{
			    DomNode = DomNodeList.GetNode(I);
			    if (DomNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)
			    {
			        NodeName = DomNode.GetNodeName();
			        if ((SysUtils.CompareStr(NodeName, "dordarex:group") == 0))
			        {
			            NewTreeNode = Local_CreateNewNodeFromDomElement(Self, DomNode, CurrentNode);
			            if ((NewTreeNode != null))
			                Local_MapDomNodesToTreeNodes(Self, DomNode.GetChildNodes(), NewTreeNode);
			            else
			                I--;
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "dordarex:node") == 0))
			        {
			            NewTreeNode = Local_CreateNewNodeFromDomElement(Self, DomNode, CurrentNode);
			            if ((NewTreeNode == null))
			                I--;
			        }
			    }
			}
		}

		/// <summary>
		/// Renames a style attribute to the current style manager's converted name; an empty
		/// attribute is left alone. When NewHeadFootParagraph is set, the first styled element
		/// after it gets a copy of its style, added under a generated name, based on the original
		/// and tied to the master page of the last page style; the flag is then cleared, so only
		/// that one element gets a copy.
		/// </summary>
		private static void Local_CallbackConvertStyle(ref TPreCompileContext Previous, Borland.Vcl.IXMLNode aNode, string aAttribute)
		{
			NjXMLStyleManagerUnit.TXMLStyle Style = default(NjXMLStyleManagerUnit.TXMLStyle);
			DGDStreamUnit.TPreCompilePageStyle PageStyle = default(DGDStreamUnit.TPreCompilePageStyle);
			string StyleName = default(string);
			StyleName = System.Convert.ToString(aNode.GetAttribute(aAttribute));
			if ((SysUtils.CompareStr(StyleName, "") != 0))
			{
			    StyleName = Previous.PreCompileData.CurrentStyleManager.GetConvertedName(StyleName);
			    if ((Previous.PreCompileData.NewHeadFootParagraph))
			    {
			        PageStyle = (DGDStreamUnit.TPreCompilePageStyle)Previous.PreCompileData.PageStyles.get_Items(Previous.PreCompileData.PageStyles.Count - 1);
			        Style = Previous.PreCompileData.CurrentStyleManager.FindStyle(StyleName);
			        Style = Style.CreateCopy(null);
			        string BaseStyleName = StyleName;
			        // AddNewStyle returns the generated name, which is what gets written to the
			        // element; the original name is kept as the base style.
			        StyleName = Previous.PreCompileData.CurrentStyleManager.AddNewStyle("", Style);
			        Style.SetBaseStyle(BaseStyleName, Previous.PreCompileData.CurrentStyleManager, true);
			        Style.MasterPageStyleName = PageStyle.MasterPageStyleName;
			        Previous.PreCompileData.NewHeadFootParagraph = false;
			    }
			    aNode.SetAttribute(aAttribute, StyleName);
			}
		}

		/// <summary>
		/// Maps a non-empty format reference to the field format manager's converted name.
		/// </summary>
		private static void Local_CallbackConvertFormat(ref TPreCompileContext Previous, Borland.Vcl.IXMLNode aNode, string aAttribute)
		{
			string Format = default(string);
			Format = System.Convert.ToString(aNode.GetAttribute(aAttribute));
			if ((SysUtils.CompareStr(Format, "") != 0))
			    aNode.SetAttribute(aAttribute, Previous.PreCompileData.FieldFormatManager.GetConvertedName(Format));
		}

		/// <summary>
		/// Walks a content subtree element by element. Style, address and format tables are loaded
		/// into the precompile managers. At the top level, where InRecursion is false, tables,
		/// paragraphs and sections are deep-copied into the current parent element and the copy is
		/// processed, with InRecursion set so their descendants, already part of the copy, are
		/// changed in place. Cells and spans are processed where they stand; other elements are
		/// only descended into.
		/// </summary>
		private static void Local_IterateXMLDocument(TTreeNodeData Self, ref TPreCompileContext Previous, Borland.Vcl.IXMLNodeList DomNodeList)
		{
			Borland.Vcl.IXMLNode domNode = default(Borland.Vcl.IXMLNode);
			var I = default(int);
			string NodeName = default(string);
			bool SaveMOPU = default(bool);
			int upperBound = DomNodeList.GetCount() - 1;
			for (I = 0; I <= upperBound; I++)
			{
			    domNode = DomNodeList.GetNode(I);
			    if (domNode.GetNodeType() == Borland.Vcl.TNodeType.ntElement)
			    {
			        NodeName = domNode.GetNodeName();
			        if ((SysUtils.CompareStr(NodeName, "office:automatic-styles") == 0))
			            Previous.PreCompileData.CurrentStyleManager.ReadXML(domNode, true);
			        else
			            if ((SysUtils.CompareStr(NodeName, "special-field-addresses") == 0))
			            Previous.PreCompileData.AddressManager.ReadXML(domNode, true);
			        else
			            if ((SysUtils.CompareStr(NodeName, "special-field-formats") == 0))
			            Previous.PreCompileData.FieldFormatManager.ReadXML(domNode, true);
			        else
			            if ((SysUtils.CompareStr(NodeName, "table:table") == 0))
			        {
			            if ((!Previous.InRecursion))
			            {
			                DuplicateNetNode_AddToNode(Previous.PreCompileData.CurrentParentElement, domNode, true);
			                Previous.PreCompileData.CurrentParentElement.Resync();
			                // Resync makes the DOM-level append visible to the XML node list, and
			                // Last() gives the wrapper of the copy, so the changes below go to the
			                // target document and not to the template.
			                domNode = Previous.PreCompileData.CurrentParentElement.GetChildNodes().Last();
			            }
			            Local_CallbackConvertStyle(ref Previous, domNode, "table:style-name");
			            SaveMOPU = Previous.InRecursion;
			            Previous.InRecursion = true;
			            Local_IterateXMLDocument(Self, ref Previous, domNode.GetChildNodes());
			            // The flag is restored rather than set to false, so a paragraph inside a
			            // table stays in recursion mode after its own children are done.
			            Previous.InRecursion = SaveMOPU;
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "text:p") == 0))
			        {
			            if ((!Previous.InRecursion))
			            {
			                DuplicateNetNode_AddToNode(Previous.PreCompileData.CurrentParentElement, domNode, true);
			                Previous.PreCompileData.CurrentParentElement.Resync();
			                domNode = Previous.PreCompileData.CurrentParentElement.GetChildNodes().Last();
			            }
			            Local_CallbackConvertStyle(ref Previous, domNode, "text:style-name");
			            SaveMOPU = Previous.InRecursion;
			            Previous.InRecursion = true;
			            Local_IterateXMLDocument(Self, ref Previous, domNode.GetChildNodes());
			            Previous.InRecursion = SaveMOPU;
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "table:table-column") == 0))
			            Local_CallbackConvertStyle(ref Previous, domNode, "table:style-name");
			        else
			            if ((SysUtils.CompareStr(NodeName, "table:table-cell") == 0))
			        {
			            Local_CallbackConvertStyle(ref Previous, domNode, "table:style-name");
			            Local_IterateXMLDocument(Self, ref Previous, domNode.GetChildNodes());
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "text:span") == 0))
			        {
			            Local_CallbackConvertStyle(ref Previous, domNode, "text:style-name");
			            Local_IterateXMLDocument(Self, ref Previous, domNode.GetChildNodes());
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "addr-fld") == 0))
			        {
			            // Address fields are only expected inside a copied element; one met at the
			            // top level raises an exception instead of being converted in the
			            // template.
			            if ((!Previous.InRecursion))
			                throw new System.Exception("bugg ADDRESS_FIELD_ELEMENT");
			            Self.ConvertAddress(domNode, "addr-ref", Previous.PreCompileData.AddressManager);
			            Local_CallbackConvertFormat(ref Previous, domNode, "format-ref");
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "sum-fld") == 0 || SysUtils.CompareStr(NodeName, "tot-sum-fld") == 0))
			        {
			            // Sum and total-sum fields get the same address and format conversion,
			            // without the top-level check.
			            Self.ConvertAddress(domNode, "addr-ref", Previous.PreCompileData.AddressManager);
			            Local_CallbackConvertFormat(ref Previous, domNode, "format-ref");
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "sec") == 0))
			        {
			            if ((!Previous.InRecursion))
			            {
			                DuplicateNetNode_AddToNode(Previous.PreCompileData.CurrentParentElement, domNode, true);
			                Previous.PreCompileData.CurrentParentElement.Resync();
			                domNode = Previous.PreCompileData.CurrentParentElement.GetChildNodes().Last();
			            }
			            // A section's loop address and condition are converted to the precompile
			            // manager's names, as GetSectionGroupElement does for the node's own
			            // section.
			            Self.ConvertAddress(domNode, "loop-addr-ref", Previous.PreCompileData.AddressManager);
			            Self.ConvertCondition(domNode, "condition", Previous.PreCompileData.AddressManager);
			            SaveMOPU = Previous.InRecursion;
			            Previous.InRecursion = true;
			            Local_IterateXMLDocument(Self, ref Previous, domNode.GetChildNodes());
			            Previous.InRecursion = SaveMOPU;
			        }
			        else
			            if ((SysUtils.CompareStr(NodeName, "draw:image") == 0))
			        {
			            if ((!Previous.InRecursion))
			                throw new System.Exception("bugg draw:image");
			            Local_CallbackConvertStyle(ref Previous, domNode, "draw:style-name");
			            // The picture manager is fetched on the first image and kept in the
			            // context, so PreCompileContent frees it once at the end.
			            if ((Previous.PictureManager == null))
			                Previous.PictureManager = Self.GetPictureManager();
			            Previous.PreCompileData.ImageFileNames.Add(Previous.PictureManager.GetFileNameFromHRef(domNode));
			        }
			        else
			            Local_IterateXMLDocument(Self, ref Previous, domNode.GetChildNodes());
			    }
			}
		}
		
		/// <summary>
		/// Returns the named child of the node element, appending it when missing; an existing one
		/// is emptied of children but keeps its attributes.
		/// </summary>
		private static Borland.Vcl.IXMLNode Local_AddElement([System.Runtime.InteropServices.In()]TTreeNodeData Self, string aDOMElementName)
		{
			Borland.Vcl.IXMLNode Result = default(Borland.Vcl.IXMLNode);
			Result = Self.GetChildElement(Self.NodeElement, aDOMElementName);
			if ((Result == null))
			    Result = Self.NodeElement.AddChild(aDOMElementName, string.Empty, false, -1);
			else
			    Result.GetChildNodes().Clear();
			return Result;
		}

		/// <summary>
		/// Removes the first child with this name, if there is one.
		/// </summary>
		private static void Local_RemoveElement([System.Runtime.InteropServices.In()]TTreeNodeData Self, string aDOMElementName)
		{
			Borland.Vcl.IXMLNode domNode = default(Borland.Vcl.IXMLNode);
			domNode = Self.GetChildElement(Self.NodeElement, aDOMElementName);
			if ((domNode != null))
			    Self.NodeElement.GetChildNodes().Remove(domNode);
		}

		/// <summary>
		/// Carries the MustMatch flag through the recursive bookmark search.
		/// </summary>
		private struct TFindByBookmarkContext
		{
			public bool MustMatch;
		}

		/// <summary>
		/// Carries the searched id and the id whose subtree is skipped through the recursive id
		/// search.
		/// </summary>
		private struct TFindByIdContext
		{
			public string SkipNodeId;
			public string aNodeId;
		}

		private struct TIterateAddressesContext
		{
			public NjXMLAddressManagerUnit.TIterateAddressesCallback Callback;
		}

		/// <summary>
		/// State passed by reference through the precompile walk: the precompile data, a lazily
		/// fetched picture manager, and whether the walk is inside a copied element.
		/// </summary>
		private struct TPreCompileContext
		{
			public DGDStreamUnit.TPreCompileData PreCompileData;
			public NjXMLPictureManagerUnit.TNjXMLPictureManager PictureManager;
			public bool InRecursion;
		}

		/// <summary>
		/// Relays external notifications to a list of event handlers: DGDNotify raises every
		/// observer with the notifier itself, the command and the node. The interface members
		/// forward to the internal methods.
		/// </summary>
		protected internal class TDGDExternalNodeNotifier : DocumentGeneratorTypes.IDGDExternalNodeNotifier, System.IDisposable
		{
			internal TObservers FObservers;
			protected internal bool Disposed_;

			internal void DGDNotify([System.Runtime.InteropServices.In()]DocumentGeneratorTypes.TDGDExternalNotifyCommand Command, [System.Runtime.InteropServices.In()]object Node)
			{
				FObservers.DoEvent(new object[] { this, Command, Node });
			}

			void DocumentGeneratorTypes.IDGDExternalNodeNotifier.DGDNotify(DocumentGeneratorTypes.TDGDExternalNotifyCommand Command, object Node)
			{
				DGDNotify(Command, Node);
			}

			internal void AddObserver([System.Runtime.InteropServices.In()]DocumentGeneratorTypes.TDGDExternalNotifyEvent Event)
			{
				FObservers.Add(Event);
			}

			void DocumentGeneratorTypes.IDGDExternalNodeNotifier.AddObserver(DocumentGeneratorTypes.TDGDExternalNotifyEvent Event)
			{
				AddObserver(Event);
			}

			internal void RemoveObserver([System.Runtime.InteropServices.In()]DocumentGeneratorTypes.TDGDExternalNotifyEvent Event)
			{
				FObservers.Remove(Event);
			}

			void DocumentGeneratorTypes.IDGDExternalNodeNotifier.RemoveObserver(DocumentGeneratorTypes.TDGDExternalNotifyEvent Event)
			{
				RemoveObserver(Event);
			}

			public TDGDExternalNodeNotifier()
			{
				FObservers = new TObservers();
			}

			/// <summary>
			/// FreeAndNil takes an object reference, so the list goes through a local and the
			/// resulting null is assigned back to the field.
			/// </summary>
			public virtual void Dispose()
			{
				if (!Disposed_)
				{
					object Observers = FObservers;
					SysUtils.FreeAndNil(ref Observers);
					FObservers = Observers as TObservers;
					Disposed_ = true;
				}
			}

			/// <summary>
			/// Typed Add and Remove over the base event observer, converting each handler to a
			/// TMethod.
			/// </summary>
			internal class TObservers : EventObserverUnit.TEventObserver
			{
				public void Add([System.Runtime.InteropServices.In()]DocumentGeneratorTypes.TDGDExternalNotifyEvent aMethod)
				{
					base.Add_((Borland.Delphi.TMethod)aMethod);
				}

				public void Remove([System.Runtime.InteropServices.In()]DocumentGeneratorTypes.TDGDExternalNotifyEvent aMethod)
				{
					base.Remove_((Borland.Delphi.TMethod)aMethod);
				}
			}
		}
	}
}
