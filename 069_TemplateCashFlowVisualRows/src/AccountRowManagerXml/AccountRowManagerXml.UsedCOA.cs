namespace AccountRowManagerXml
{
	using System;
	using Borland.Vcl;
	
	/// <summary>
	/// This is the interface-level contract for the id list. Add appends and Insert places an item
	/// at a given position among the "id" items.
	/// </summary>
#if XML_INTERFACE_REPEAT // repeat of the interface in GrossMarginCompanyInfo.cs
	[Borland.Delphi.TUnitNameAttribute("AccountRowManagerXml")]
	public interface IXMLUsedCOAIdType : IXMLNodeCollection
	{
		/// <returns>IXMLNode</returns>
		IXMLNode Add(
			/* in */ string Id);
		
		/// <returns>IXMLNode</returns>
		IXMLNode Insert(
			/* in */ int Index, 
			/* in */ string Id);
	}
#endif
	
	/// <summary>
	/// A typed list of "id" elements. Each item is a text-only node, and the collection adds,
	/// inserts, reads, counts and deletes them. The IXMLNode and IXMLNodeCollection members are
	/// re-exposed here by forwarding to the base collection.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("AccountRowManagerXml")]
	public partial class TXMLUsedCOAIdType : Borland.Vcl.TXMLNodeCollection, IXMLUsedCOAIdType, IXMLNode, IXMLNodeCollection
	{
		
		/// <returns>string</returns>
		protected internal string get_Id(int Index)
		{
			string __result = default(string);
			// Index counts only the "id" items of this collection, not all child nodes. An
			// out-of-range index fails inside the node list rather than returning an empty string.
			// For example, with three ids the valid indexes are 0, 1 and 2.
			__result = this.List.GetNode(Index).GetText();
			return __result;
		}
		
		/// <returns>IXMLNode</returns>
		protected internal virtual IXMLNode Add(
			/* in */ string Id)
		{
			IXMLNode __result = default(IXMLNode);
			// Passing -1 to AddItem appends the new element after the existing items. For example,
			// with two ids present, the new one lands at index 2.
			__result = this.AddItem(-1);
			// The element is created empty first and its value is set afterwards, so the returned
			// node already holds Id when the caller gets it.
			__result.SetNodeValue(Id);
			return __result;
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLUsedCOAIdType.Add(
			/* in */ string Id)
		{
			// The interface call is routed to the virtual Add, so a subclass that overrides Add
			// also changes what interface callers get.
			return this.Add(Id);
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal virtual IXMLNode Insert(
			/* in */ int Index, 
			/* in */ string Id)
		{
			IXMLNode __result = default(IXMLNode);
			// Index is the position among "id" items where the new element goes. Items that were
			// at Index or after it shift up by one. For example, inserting at 0 into [a, b] gives
			// [new, a, b].
			__result = this.AddItem(Index);
			// The value is set only after the element has been placed, so a failing AddItem leaves
			// no partly written node behind.
			__result.SetNodeValue(Id);
			return __result;
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLUsedCOAIdType.Insert(
			/* in */ int Index, 
			/* in */ string Id)
		{
			// Interface callers reach the virtual Insert, so overrides apply to them as well.
			return this.Insert(Index, Id);
		}
        		
		public override void AfterConstruction()
		{
			// The item tag and item interface must be set before base.AfterConstruction runs,
			// because the base collection uses them to decide which child elements belong to this
			// list. Moving this below the base call would leave the list built without a tag, so
			// existing "id" children would not be picked up.
			this.ItemTag = "id";
			// Items are exposed as plain IXMLNode, since each "id" element carries only text and
			// no typed child members.
			this.ItemInterface = typeof(IXMLNode);
			base.AfterConstruction();
		}
        		
		/// <returns>None</returns>
		static TXMLUsedCOAIdType()
		{
			// This forces the unit's class constructor to run before any TXMLUsedCOAIdType is
			// used, so unit-level initialization is always in place before the first instance
			// exists, whichever type is touched first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
		}

		/// <returns>None</returns>
		/// <param name="ADOMNode">In</param>
		/// <param name="AParentNode">In</param>
		/// <param name="OwnerDoc">In</param>
		public TXMLUsedCOAIdType(
			/* in */ IDOMNode ADOMNode, 
			/* in */ TXMLNode AParentNode, 
			/* in */ TXMLDocument OwnerDoc)
			: 
			base(ADOMNode, AParentNode, OwnerDoc)
		{
			// The constructor binds this object to an existing DOM node with its parent and owner
			// document. The item tag is applied later, in AfterConstruction.
			return;
		}
		
		/// <summary>
		/// The hosted form builds the collection on top of an existing host node, and HostMode
		/// defaults to 0.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLUsedCOAIdType(
				TXMLNode HostNode, 
				/* in, opt, default 0 */ TXMLNode.__n067d0dea821bcc8cf9e4e63a HostMode = 0
			)
			:
			base(HostNode, HostMode)
		{
		}
		
		/// <returns>int</returns>
		protected internal int GetCount()
		{
			// The count covers only "id" items, so other child elements are not included.
			return base.GetCount();
		}
		
		/// <returns>int</returns>
		int IXMLNodeCollection.GetCount()
		{
			// The explicit interface members forward to the protected internal ones, so interface
			// callers and code inside the assembly run the same path.
			return this.GetCount();
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode GetNode(int Index)
		{
			return base.GetNode(Index);
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNodeCollection.GetNode(int Index)
		{
			return this.GetNode(Index);
		}

		/// <returns>None</returns>
		protected internal void Clear()
		{
			// This removes every item in the list, after which the count is zero.
			base.Clear();
			return;
		}

		/// <returns>None</returns>
		void IXMLNodeCollection.Clear()
		{
			this.Clear();
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void Delete(int Index)
		{
			// Deleting shifts the later items down by one, so any index held from before the
			// delete may now point at a different id.
			base.Delete(Index);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNodeCollection.Delete(int Index)
		{
			this.Delete(Index);
			return;
		}
        		
		/// <returns>int</returns>
		protected internal int Remove(
			/* in */ IXMLNode AItem)
		{
			// The returned int comes straight from the base collection.
			return base.Remove(AItem);
		}
		
		/// <returns>int</returns>
		int IXMLNodeCollection.Remove(
			/* in */ IXMLNode AItem)
		{
			return this.Remove(AItem);
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetAttribute(
			/* in */ string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetAttribute(
			/* in */ string AttrName)
		{
			return this.GetAttribute(AttrName);
		}
		
		/// <returns>IXMLNodeList</returns>
		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		
		/// <returns>IXMLNodeList</returns>
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}
        		
		/// <returns>IXMLNodeList</returns>
		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		
		/// <returns>IXMLNodeList</returns>
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetChildValue(
			/* in */ [OleVariant()] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetChildValue(
			/* in */ [OleVariant()] object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		/// <returns>IXMLNodeCollection</returns>
		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		/// <returns>IXMLNodeCollection</returns>
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}
        		
		/// <returns>IDOMNode</returns>
		protected internal IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		/// <returns>IDOMNode</returns>
		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}
		
		/// <returns>bool</returns>
		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}
        		
		/// <returns>bool</returns>
		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}
        		
		/// <returns>string</returns>
		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}
        		
		/// <returns>string</returns>
		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}
        		
		/// <returns>string</returns>
		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}
        		
		/// <returns>TNodeType</returns>
		protected internal Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		
		/// <returns>TNodeType</returns>
		Borland.Vcl.TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}
        		
		/// <returns>IXMLDocument</returns>
		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		
		/// <returns>IXMLDocument</returns>
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		
		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}
        		
		/// <returns>string</returns>
		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}
        		
		/// <returns>bool</returns>
		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}
        		
		/// <returns>string</returns>
		protected internal string GetText()
		{
			return base.GetText();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetText()
		{
			return this.GetText();
		}
        		
		/// <returns>string</returns>
		protected internal string GetXML()
		{
			return base.GetXML();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetXML()
		{
			return this.GetXML();
		}
        		
		/// <returns>None</returns>
		protected internal void SetAttribute(
			/* in */ string AttrName, 
			/* in */ [OleVariant()] object Value)
		{
			base.SetAttribute(AttrName, Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetAttribute(
			/* in */ string AttrName, 
			/* in */ [OleVariant()] object Value)
		{
			this.SetAttribute(AttrName, Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetChildValue(
			/* in */ [OleVariant()] object IndexOrName, 
			/* in */ [OleVariant()] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetChildValue(
			/* in */ [OleVariant()] object IndexOrName, 
			/* in */ [OleVariant()] object Value)
		{
			this.SetChildValue(IndexOrName, Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetNodeValue(
			/* in */ [OleVariant()] object Value)
		{
			base.SetNodeValue(Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetNodeValue(
			/* in */ [OleVariant()] object Value)
		{
			this.SetNodeValue(Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetReadOnly(
			/* in */ bool Value)
		{
			base.SetReadOnly(Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetReadOnly(
			/* in */ bool Value)
		{
			this.SetReadOnly(Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetText(
			/* in */ string Value)
		{
			base.SetText(Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetText(
			/* in */ string Value)
		{
			this.SetText(Value);
			return;
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal IXMLNode AddChild(
			/* in */ string TagName, 
			/* in, opt, default -1 */ int Index = -1)
		{
			// An Index of -1 appends the child. Any other value places the child at that position.
			return base.AddChild(TagName, Index);
		}
		
		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.AddChild(
			/* in */ string TagName, 
			/* in, opt, default -1 */ int Index = -1)
		{
			return this.AddChild(TagName, Index);
		}
		
		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.AddChild(
			/* in */ string TagName, 
			/* in */ string NamespaceURI, 
			/* in, opt, default false */ bool GenPrefix = false, 
			/* in, opt, default -1 */ int Index = -1)
		{
			// This namespace-aware overload has no protected counterpart and calls the base class
			// directly.
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal IXMLNode CloneNode(
			/* in */ bool Deep)
		{
			return base.CloneNode(Deep);
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.CloneNode(
			/* in */ bool Deep)
		{
			return this.CloneNode(Deep);
		}

		/// <returns>None</returns>
		protected internal void DeclareNamespace(
			/* in */ string Prefix, 
			/* in */ string URI)
		{
			base.DeclareNamespace(Prefix, URI);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.DeclareNamespace(
			/* in */ string Prefix, 
			/* in */ string URI)
		{
			this.DeclareNamespace(Prefix, URI);
			return;
		}
        		
		/// <returns>string</returns>
		protected internal string FindNamespaceURI(
			/* in */ string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		
		/// <returns>string</returns>
		string IXMLNode.FindNamespaceURI(
			/* in */ string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode FindNamespaceDecl(
			/* in */ string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.FindNamespaceDecl(
			/* in */ string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		/// <returns>bool</returns>
		protected internal bool HasAttribute(
			/* in */ string Name)
		{
			return base.HasAttribute(Name);
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.HasAttribute(
			/* in */ string Name)
		{
			return this.HasAttribute(Name);
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.HasAttribute(
			/* in */ string Name, 
			/* in */ string NamespaceURI)
		{
			// The namespace form of HasAttribute goes straight to the base class.
			return base.HasAttribute(Name, NamespaceURI);
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}
        		
		/// <returns>None</returns>
		protected internal void Normalize()
		{
			base.Normalize();
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.Normalize()
		{
			this.Normalize();
			return;
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}

		/// <returns>None</returns>
		protected internal void Resync()
		{
			base.Resync();
			return;
		}

		/// <returns>None</returns>
		void IXMLNode.Resync()
		{
			this.Resync();
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI, 
			/* in */ [OleVariant()] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI, 
			/* in */ [OleVariant()] object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
			return;
		}
		
		/// <returns>None</returns>
		protected internal void TransformNode(
			/* in */ IXMLNode stylesheet, 
			ref string output)
		{
			// The output string is passed by reference, and the transformed result is written back
			// into it.
			base.TransformNode(stylesheet, ref output);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.TransformNode(
			/* in */ IXMLNode stylesheet, 
			/* in */ IXMLDocument output)
		{
			// The document-output form of TransformNode calls the base class directly, while the
			// string form is reached through the protected wrapper above.
			base.TransformNode(stylesheet, output);
			return;
		}
	}
	
	/// <summary>
	/// This is the interface-level contract for the caption list. Add appends and Insert places an
	/// item at a given position among the captions.
	/// </summary>
#if XML_INTERFACE_REPEAT // repeat of the interface in GrossMarginCompanyInfo.cs
	[Borland.Delphi.TUnitNameAttribute("AccountRowManagerXml")]
	public interface IXMLUsedCOAType : IXMLNodeCollection
	{
		/// <returns>IXMLNode</returns>
		IXMLNode Add(
			/* in */ string Caption);
		
		/// <returns>IXMLNode</returns>
		IXMLNode Insert(
			/* in */ int Index, 
			/* in */ string Caption);
	}
#endif
	
	/// <summary>
	/// A typed list of "caption" elements that works the same way as TXMLUsedCOAIdType but uses a
	/// different item tag. The two lists are kept separately, and nothing here ties a caption to an
	/// id at the same index.
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("AccountRowManagerXml")]
	public partial class TXMLUsedCOAType : Borland.Vcl.TXMLNodeCollection, IXMLUsedCOAType, IXMLNode, IXMLNodeCollection
	{
		
		/// <returns>string</returns>
		protected internal string get_Caption(int Index)
		{
			string __result = default(string);
			// Index counts only the "caption" items. The returned value is the element's text, so
			// a caption added as an empty string reads back as empty.
			__result = this.List.GetNode(Index).GetText();
			return __result;
		}
		
		/// <returns>IXMLNode</returns>
		protected internal virtual IXMLNode Add(
			/* in */ string Caption)
		{
			IXMLNode __result = default(IXMLNode);
			// Passing -1 appends, so the new caption becomes the last item and the count grows by
			// one.
			__result = this.AddItem(-1);
			// The value is written onto the node that was just created, so the caller receives a
			// filled caption element.
			__result.SetNodeValue(Caption);
			return __result;
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLUsedCOAType.Add(
			/* in */ string Caption)
		{
			// This forwards to the virtual Add so that overrides are honoured through
			// IXMLUsedCOAType.
			return this.Add(Caption);
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal virtual IXMLNode Insert(
			/* in */ int Index, 
			/* in */ string Caption)
		{
			IXMLNode __result = default(IXMLNode);
			// Index is a position among caption items, and later captions move up by one.
			// Inserting at the current count behaves like Add.
			__result = this.AddItem(Index);
			// The caption text is applied to the newly placed element before it is returned.
			__result.SetNodeValue(Caption);
			return __result;
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLUsedCOAType.Insert(
			/* in */ int Index, 
			/* in */ string Caption)
		{
			// This forwards to the virtual Insert so that overrides are honoured through
			// IXMLUsedCOAType.
			return this.Insert(Index, Caption);
		}
        		
		public override void AfterConstruction()
		{
			// The tag must be set before base.AfterConstruction for the same reason as in
			// TXMLUsedCOAIdType: only "caption" children are gathered into this collection, and
			// the base step reads the tag when it builds the list.
			this.ItemTag = "caption";
			// Each caption item is a plain text node, so the generic IXMLNode interface is enough.
			this.ItemInterface = typeof(IXMLNode);
			base.AfterConstruction();
		}
        		
		/// <returns>None</returns>
		static TXMLUsedCOAType()
		{
			// This has the same purpose as in TXMLUsedCOAIdType: the unit's class constructor runs
			// before this type is first used, whichever of the two collections is touched first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
		}

		/// <returns>None</returns>
		/// <param name="ADOMNode">In</param>
		/// <param name="AParentNode">In</param>
		/// <param name="OwnerDoc">In</param>
		public TXMLUsedCOAType(
			/* in */ IDOMNode ADOMNode, 
			/* in */ TXMLNode AParentNode, 
			/* in */ TXMLDocument OwnerDoc)
			: 
			base(ADOMNode, AParentNode, OwnerDoc)
		{
			// The constructor only binds the object to the DOM node. The caption tag is set in
			// AfterConstruction.
			return;
		}
		
		/// <summary>
		/// The hosted form builds the caption collection on an existing host node, and HostMode
		/// defaults to 0.
		/// </summary>
		[Borland.Delphi.TIdentifierAttribute("CreateHosted")]
		public TXMLUsedCOAType(
				TXMLNode HostNode, 
				/* in, opt, default 0 */ TXMLNode.__n067d0dea821bcc8cf9e4e63a HostMode = 0
			)
			:
			base(HostNode, HostMode)
		{
		}
		
		/// <returns>int</returns>
		protected internal int GetCount()
		{
			// The count covers only "caption" items.
			return base.GetCount();
		}
		
		/// <returns>int</returns>
		int IXMLNodeCollection.GetCount()
		{
			// Interface calls reach the same count as the protected member.
			return this.GetCount();
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode GetNode(int Index)
		{
			return base.GetNode(Index);
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNodeCollection.GetNode(int Index)
		{
			return this.GetNode(Index);
		}

		/// <returns>None</returns>
		protected internal void Clear()
		{
			// This removes every caption, leaving the count at zero.
			base.Clear();
			return;
		}

		/// <returns>None</returns>
		void IXMLNodeCollection.Clear()
		{
			this.Clear();
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void Delete(int Index)
		{
			// Later captions move down by one after a delete, so saved indexes need to be
			// adjusted.
			base.Delete(Index);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNodeCollection.Delete(int Index)
		{
			this.Delete(Index);
			return;
		}
        		
		/// <returns>int</returns>
		protected internal int Remove(
			/* in */ IXMLNode AItem)
		{
			return base.Remove(AItem);
		}
		
		/// <returns>int</returns>
		int IXMLNodeCollection.Remove(
			/* in */ IXMLNode AItem)
		{
			return this.Remove(AItem);
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetAttribute(
			/* in */ string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetAttribute(
			/* in */ string AttrName)
		{
			return this.GetAttribute(AttrName);
		}
		
		/// <returns>IXMLNodeList</returns>
		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		
		/// <returns>IXMLNodeList</returns>
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return this.GetAttributeNodes();
		}
        		
		/// <returns>IXMLNodeList</returns>
		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		
		/// <returns>IXMLNodeList</returns>
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return this.GetChildNodes();
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetChildValue(
			/* in */ [OleVariant()] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetChildValue(
			/* in */ [OleVariant()] object IndexOrName)
		{
			return this.GetChildValue(IndexOrName);
		}

		/// <returns>IXMLNodeCollection</returns>
		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		/// <returns>IXMLNodeCollection</returns>
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return this.GetCollection();
		}
        		
		/// <returns>IDOMNode</returns>
		protected internal IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		/// <returns>IDOMNode</returns>
		IDOMNode IXMLNode.GetDOMNode()
		{
			return this.GetDOMNode();
		}
		
		/// <returns>bool</returns>
		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.GetHasChildNodes()
		{
			return this.GetHasChildNodes();
		}
        		
		/// <returns>bool</returns>
		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.GetIsTextElement()
		{
			return this.GetIsTextElement();
		}
        		
		/// <returns>string</returns>
		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetLocalName()
		{
			return this.GetLocalName();
		}
        		
		/// <returns>string</returns>
		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetNamespaceURI()
		{
			return this.GetNamespaceURI();
		}
        		
		/// <returns>string</returns>
		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetNodeName()
		{
			return this.GetNodeName();
		}
        		
		/// <returns>TNodeType</returns>
		protected internal Borland.Vcl.TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		
		/// <returns>TNodeType</returns>
		Borland.Vcl.TNodeType IXMLNode.GetNodeType()
		{
			return this.GetNodeType();
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetNodeValue()
		{
			return this.GetNodeValue();
		}
        		
		/// <returns>IXMLDocument</returns>
		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		
		/// <returns>IXMLDocument</returns>
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return this.GetOwnerDocument();
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		
		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.GetParentNode()
		{
			return this.GetParentNode();
		}
        		
		/// <returns>string</returns>
		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetPrefix()
		{
			return this.GetPrefix();
		}
        		
		/// <returns>bool</returns>
		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.GetReadOnly()
		{
			return this.GetReadOnly();
		}
        		
		/// <returns>string</returns>
		protected internal string GetText()
		{
			return base.GetText();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetText()
		{
			return this.GetText();
		}
        		
		/// <returns>string</returns>
		protected internal string GetXML()
		{
			return base.GetXML();
		}
		
		/// <returns>string</returns>
		string IXMLNode.GetXML()
		{
			return this.GetXML();
		}
        		
		/// <returns>None</returns>
		protected internal void SetAttribute(
			/* in */ string AttrName, 
			/* in */ [OleVariant()] object Value)
		{
			base.SetAttribute(AttrName, Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetAttribute(
			/* in */ string AttrName, 
			/* in */ [OleVariant()] object Value)
		{
			this.SetAttribute(AttrName, Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetChildValue(
			/* in */ [OleVariant()] object IndexOrName, 
			/* in */ [OleVariant()] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetChildValue(
			/* in */ [OleVariant()] object IndexOrName, 
			/* in */ [OleVariant()] object Value)
		{
			this.SetChildValue(IndexOrName, Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetNodeValue(
			/* in */ [OleVariant()] object Value)
		{
			base.SetNodeValue(Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetNodeValue(
			/* in */ [OleVariant()] object Value)
		{
			this.SetNodeValue(Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetReadOnly(
			/* in */ bool Value)
		{
			base.SetReadOnly(Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetReadOnly(
			/* in */ bool Value)
		{
			this.SetReadOnly(Value);
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetText(
			/* in */ string Value)
		{
			base.SetText(Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetText(
			/* in */ string Value)
		{
			this.SetText(Value);
			return;
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal IXMLNode AddChild(
			/* in */ string TagName, 
			/* in, opt, default -1 */ int Index = -1)
		{
			// An Index of -1 appends the child at the end.
			return base.AddChild(TagName, Index);
		}
		
		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.AddChild(
			/* in */ string TagName, 
			/* in, opt, default -1 */ int Index = -1)
		{
			return this.AddChild(TagName, Index);
		}
		
		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.AddChild(
			/* in */ string TagName, 
			/* in */ string NamespaceURI, 
			/* in, opt, default false */ bool GenPrefix = false, 
			/* in, opt, default -1 */ int Index = -1)
		{
			// This overload calls the base class directly because there is no protected wrapper
			// for the namespace form.
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}
        		
		/// <returns>IXMLNode</returns>
		protected internal IXMLNode CloneNode(
			/* in */ bool Deep)
		{
			return base.CloneNode(Deep);
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.CloneNode(
			/* in */ bool Deep)
		{
			return this.CloneNode(Deep);
		}

		/// <returns>None</returns>
		protected internal void DeclareNamespace(
			/* in */ string Prefix, 
			/* in */ string URI)
		{
			base.DeclareNamespace(Prefix, URI);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.DeclareNamespace(
			/* in */ string Prefix, 
			/* in */ string URI)
		{
			this.DeclareNamespace(Prefix, URI);
			return;
		}
        		
		/// <returns>string</returns>
		protected internal string FindNamespaceURI(
			/* in */ string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		
		/// <returns>string</returns>
		string IXMLNode.FindNamespaceURI(
			/* in */ string TagOrPrefix)
		{
			return this.FindNamespaceURI(TagOrPrefix);
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode FindNamespaceDecl(
			/* in */ string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.FindNamespaceDecl(
			/* in */ string NamespaceURI)
		{
			return this.FindNamespaceDecl(NamespaceURI);
		}
        		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		protected internal object GetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		/// <returns>OleVariant</returns>
		[return: OleVariant()]
		object IXMLNode.GetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI)
		{
			return this.GetAttributeNS(AttrName, NamespaceURI);
		}
		
		/// <returns>bool</returns>
		protected internal bool HasAttribute(
			/* in */ string Name)
		{
			return base.HasAttribute(Name);
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.HasAttribute(
			/* in */ string Name)
		{
			return this.HasAttribute(Name);
		}
		
		/// <returns>bool</returns>
		bool IXMLNode.HasAttribute(
			/* in */ string Name, 
			/* in */ string NamespaceURI)
		{
			// The namespace form of HasAttribute goes straight to the base class.
			return base.HasAttribute(Name, NamespaceURI);
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.NextSibling()
		{
			return this.NextSibling();
		}
        		
		/// <returns>None</returns>
		protected internal void Normalize()
		{
			base.Normalize();
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.Normalize()
		{
			this.Normalize();
			return;
		}

		/// <returns>IXMLNode</returns>
		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		/// <returns>IXMLNode</returns>
		IXMLNode IXMLNode.PreviousSibling()
		{
			return this.PreviousSibling();
		}

		/// <returns>None</returns>
		protected internal void Resync()
		{
			base.Resync();
			return;
		}

		/// <returns>None</returns>
		void IXMLNode.Resync()
		{
			this.Resync();
			return;
		}
        		
		/// <returns>None</returns>
		protected internal void SetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI, 
			/* in */ [OleVariant()] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.SetAttributeNS(
			/* in */ string AttrName, 
			/* in */ string NamespaceURI, 
			/* in */ [OleVariant()] object Value)
		{
			this.SetAttributeNS(AttrName, NamespaceURI, Value);
			return;
		}
		
		/// <returns>None</returns>
		protected internal void TransformNode(
			/* in */ IXMLNode stylesheet, 
			ref string output)
		{
			// The result of the transform replaces output through the ref parameter.
			base.TransformNode(stylesheet, ref output);
			return;
		}
		
		/// <returns>None</returns>
		void IXMLNode.TransformNode(
			/* in */ IXMLNode stylesheet, 
			/* in */ IXMLDocument output)
		{
			// The document-output form of TransformNode calls the base class directly, while the
			// string form is reached through the protected wrapper.
			base.TransformNode(stylesheet, output);
			return;
		}
	}
}
