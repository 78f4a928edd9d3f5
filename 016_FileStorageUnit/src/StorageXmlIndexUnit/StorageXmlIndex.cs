/*
 * Defines two typed views over repeated XML child elements for a storage index. TXMLNamesType
 * manages a list of "name" elements whose text is the stored string. TXMLChildEntriesType manages
 * a list of "entry" elements, each handled as an IXMLEntryType. Neither class keeps state of its
 * own: AfterConstruction sets the item tag and item class, and the base collection's AddItem and
 * List then build and find items with those settings. Most interface members are explicit
 * implementations that forward to a protected internal wrapper, which calls the base method; a few
 * overloads skip the wrapper and call the base directly.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.System;
using System.Runtime.CompilerServices;

namespace StorageXmlIndexUnit
{
	#region TXMLNamesType

	/// <summary>
	/// Collection whose items are plain nodes carrying a string value. Strings go in through Add or
	/// Insert, come out through the indexer as element text, and are removed through Delete, Remove
	/// or Clear.
	/// </summary>
	public class TXMLNamesType : TXMLNodeCollection, IXMLNamesType, IXMLNode, IXMLNodeCollection
	{
		/// <summary>
		/// Read-only indexer with no setter. It converts the int to an OLE variant, looks the item
		/// up in List, and returns that node's text, so existing items are changed through the node
		/// or by deleting and re-adding them. For a list holding "a" and "b", index 1 returns "b".
		/// </summary>
		string IXMLNamesType.this[int Index]
		{
			get
			{
				return List.GetNode(OleVariantHelper.op_Implicit(Index)).GetText();
			}
		}

		#region Метод Add

		/// <summary>
		/// Creates a new item element through AddItem(-1), the path that does not take a caller's
		/// position as Insert does, and then stores Name as the node value. It returns the node so
		/// the caller can go on to set attributes. The element exists before the value is set, so a
		/// failure in SetNodeValue leaves an empty item behind.
		/// </summary>
		protected internal virtual IXMLNode Add(/* [In] */ string Name)
		{
			IXMLNode result;
			result = AddItem(-1);
			result.SetNodeValue(OleVariantHelper.op_Implicit(Name));
			return result;
		}
		/// <summary>
		/// The explicit interface member routes calls through the virtual Add, so a subclass
		/// override also applies to callers that hold only IXMLNamesType.
		/// </summary>
		IXMLNode IXMLNamesType.Add(string Name)
		{
			return Add(Name);
		}
		#endregion

		#region Метод Insert

		/// <summary>
		/// Same steps as Add, but the new element is placed at Index through AddItem(Index) before
		/// its value is set. For example, Insert(0, "x") on the list "a","b" is meant to give
		/// "x","a","b", so later indexer reads shift by one.
		/// </summary>
		protected internal virtual IXMLNode Insert(/* [In] */ int Index, /* [In] */ string Name)
		{
			IXMLNode result;
			result = AddItem(Index);
			result.SetNodeValue(OleVariantHelper.op_Implicit(Name));
			return result;
		}
		/// <summary>
		/// Forwards to the virtual Insert so overrides reach interface callers.
		/// </summary>
		IXMLNode IXMLNamesType.Insert(int Index, string Name)
		{
			return Insert(Index, Name);
		}
		#endregion

		/// <summary>
		/// Calls base first so the collection is set up before its item settings are changed.
		/// ItemTag "name" makes AddItem create name elements, and ItemInterface is the plain
		/// TXMLNode class, which is why items are read with GetText instead of through a
		/// specialized interface.
		/// </summary>
		public override void AfterConstruction()
		{
			base.AfterConstruction();
			ItemTag = "name";
			ItemInterface = TXMLNode.ClassInfo(typeof(TXMLNode));
		}

		#region Вспомогательные методы интерфейсов

		#region IXMLNodeCollection

		/// <summary>
		/// The wrappers from here down each forward one call to the base collection or node. The
		/// explicit IXMLNodeCollection or IXMLNode member below each wrapper calls the wrapper, so
		/// behaviour is that of the base class.
		/// </summary>
		protected internal int GetCount()
		{
			return base.GetCount();
		}
		int IXMLNodeCollection.GetCount()
		{
			return GetCount();
		}

		/// <summary>
		/// Takes an int index and returns the base node at that position; the indexer above does
		/// its own lookup through List and the text of the node.
		/// </summary>
		protected internal IXMLNode GetNode(/* [In] */ int Index)
		{
			return base.GetNode(Index);
		}
		IXMLNode IXMLNodeCollection.GetNode(int Index)
		{
			return GetNode(Index);
		}

		protected internal void Clear()
		{
			base.Clear();
		}
		void IXMLNodeCollection.Clear()
		{
			Clear();
		}

		protected internal void Delete(/* [In] */ int Index)
		{
			base.Delete(Index);
		}
		void IXMLNodeCollection.Delete(int Index)
		{
			Delete(Index);
		}

		/// <summary>
		/// Returns the int produced by base.Remove for the given item node.
		/// </summary>
		protected internal int Remove(/* [In] */ IXMLNode AItem)
		{
			return base.Remove(AItem);
		}
		int IXMLNodeCollection.Remove(IXMLNode AItem)
		{
			return Remove(AItem);
		}
		#endregion

		#region IXMLNode

		/// <summary>
		/// Acts on the collection node itself, not on its name items.
		/// </summary>
		[return: OleVariant]
		protected internal object GetAttribute(/* [In] */ string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}

		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}

		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}

		/// <summary>
		/// Takes an index or a child name as an OLE variant and returns the base child value.
		/// </summary>
		[return: OleVariant]
		protected internal object GetChildValue(/* [In] */[OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}

		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}

		protected internal IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}

		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}

		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}

		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}
		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}

		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}

		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}
		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}

		protected internal TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}

		/// <summary>
		/// Returns the value of the collection node, which is separate from the values that Add and
		/// Insert store on each item.
		/// </summary>
		[return: OleVariant]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}

		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}

		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}

		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}
		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}

		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}

		protected internal string GetText()
		{
			return base.GetText();
		}
		string IXMLNode.GetText()
		{
			return GetText();
		}

		protected internal string GetXML()
		{
			return base.GetXML();
		}
		string IXMLNode.GetXML()
		{
			return GetXML();
		}

		protected internal void SetAttribute(/* [In] */ string AttrName, /* [In] */[OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue(/* [In] */[OleVariant] object IndexOrName, /* [In] */[OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue(/* [In] */[OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}

		protected internal void SetReadOnly(/* [In] */ bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}

		protected internal void SetText(/* [In] */ string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}

		/// <summary>
		/// Forwards the tag and position to the base; by the parameter's annotation the Index
		/// default is -1. A child added this way uses the caller's tag instead of ItemTag.
		/// </summary>
		protected internal IXMLNode AddChild(/* [In] */ string TagName, /* [In][DefaultParameterValue(-1)] */ int Index)
		{
			return base.AddChild(TagName, Index);
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}
		/// <summary>
		/// Namespace-aware overload with no protected internal wrapper; it calls the base
		/// implementation directly.
		/// </summary>
		IXMLNode IXMLNode.AddChild(/* [In] */ string TagName, /* [In] */ string NamespaceURI, /* [In][DefaultParameterValue(false)] */ bool GenPrefix, /* [In][DefaultParameterValue(-1)] */ int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		protected internal IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}

		protected internal void DeclareNamespace(/* [In] */ string Prefix, /* [In] */ string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI(/* [In] */ string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl(/* [In] */ string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant]
		protected internal object GetAttributeNS(/* [In] */ string AttrName, /* [In] */ string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute(/* [In] */ string Name)
		{
			return base.HasAttribute(Name);
		}
		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}
		/// <summary>
		/// The namespace-qualified HasAttribute also goes straight to the base, unlike the
		/// one-argument form above it.
		/// </summary>
		bool IXMLNode.HasAttribute(/* [In] */ string Name, /* [In] */ string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}

		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}
		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}

		protected internal void Normalize()
		{
			base.Normalize();
		}
		void IXMLNode.Normalize()
		{
			Normalize();
		}

		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}

		protected internal void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			Resync();
		}

		protected internal void SetAttributeNS(/* [In] */ string AttrName, /* [In] */ string NamespaceURI, /* [In] */[OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// The wrapped form passes output by ref, so the base method can write a string result back
		/// to the caller.
		/// </summary>
		protected internal void TransformNode(/* [In] */ IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		/// <summary>
		/// The form that takes an IXMLDocument output has no wrapper and calls the base directly.
		/// </summary>
		void IXMLNode.TransformNode(/* [In] */ IXMLNode stylesheet, /* [In] */ IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
		#endregion
		#endregion

		/// <summary>
		/// Wraps an existing DOM node with its parent and owning document; the item tag and class
		/// come from AfterConstruction, not from here.
		/// </summary>
		public TXMLNamesType(/* [In] */ IDOMNode ADOMNode, /* [In] */ TXMLNode AParentNode, /* [In] */ TXMLDocument OwnerDoc) : 
			base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
		/// <summary>
		/// Constructor tagged with the identifier CreateHosted; it builds the collection on
		/// HostNode and passes Options through, defaulting to the empty set shown in its comment.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLNamesType(TXMLNode HostNode, /* [In][DefaultParameterValue(0)] */ TXMLNode.__n067d0dea821bcc8cf9e4e63a Options /* = [] */) : 
			base (HostNode, Options)
		{
		}
	}
	#endregion
	#region TXMLChildEntriesType

	/// <summary>
	/// Collection of "entry" elements, each created and returned as an IXMLEntryType, so callers
	/// work with typed entries instead of raw nodes.
	/// </summary>
	public class TXMLChildEntriesType : TXMLNodeCollection, IXMLChildEntriesType, IXMLNode, IXMLNodeCollection
	{
		/// <summary>
		/// Looks the item up in List and casts it to IXMLEntryType. The cast depends on
		/// AfterConstruction having registered TXMLEntryType for "entry"; a node of any other class
		/// at that index would throw InvalidCastException.
		/// </summary>
		IXMLEntryType IXMLChildEntriesType.this[int Index]
		{
			get
			{
				IXMLEntryType result;
				result = (IXMLEntryType)List.GetNode(OleVariantHelper.op_Implicit(Index));
				return result;
			}
		}

		#region Метод Add

		/// <summary>
		/// Creates an empty entry through AddItem(-1) and casts it. The caller fills in its fields
		/// afterwards. Unlike the names collection, this Add is not virtual, so subclasses cannot
		/// change what the interface call does.
		/// </summary>
		protected internal IXMLEntryType Add()
		{
			return (IXMLEntryType)AddItem(-1);
		}
		IXMLEntryType IXMLChildEntriesType.Add()
		{
			return Add();
		}
		#endregion

		#region Метод Insert

		/// <summary>
		/// Creates an entry at Index through AddItem(Index). For example, Insert(0) on two entries
		/// makes the new one index 0 and moves the others to 1 and 2.
		/// </summary>
		protected internal IXMLEntryType Insert(/* [In] */ int Index)
		{
			return (IXMLEntryType)AddItem(Index);
		}
		IXMLEntryType IXMLChildEntriesType.Insert(int Index)
		{
			return Insert(Index);
		}
		#endregion

		/// <summary>
		/// Both steps are needed for the casts in the indexer, Add and Insert. RegisterChildNode
		/// maps the "entry" tag, with an empty namespace, to TXMLEntryType so entries read from the
		/// document come back as that class. ItemTag and ItemInterface make AddItem create new
		/// entries with the same tag and class.
		/// </summary>
		public override void AfterConstruction()
		{
			base.AfterConstruction();
			RegisterChildNode("entry", typeof(TXMLEntryType), "");
			ItemTag = "entry";
			ItemInterface = TXMLNode.ClassInfo(typeof(TXMLEntryType));
		}

		#region Вспомогательные методы интерфейсов

		#region IXMLNodeCollection

		/// <summary>
		/// Wrapper pattern as in the names collection: each protected internal method calls the
		/// base, and the explicit interface member beneath calls the wrapper.
		/// </summary>
		protected internal int GetCount()
		{
			return base.GetCount();
		}
		int IXMLNodeCollection.GetCount()
		{
			return GetCount();
		}

		/// <summary>
		/// Returns the base node at Index; the indexer instead casts its own List lookup to
		/// IXMLEntryType.
		/// </summary>
		protected internal IXMLNode GetNode(/* [In] */ int Index)
		{
			return base.GetNode(Index);
		}
		IXMLNode IXMLNodeCollection.GetNode(int Index)
		{
			return GetNode(Index);
		}

		protected internal void Clear()
		{
			base.Clear();
		}
		void IXMLNodeCollection.Clear()
		{
			Clear();
		}

		/// <summary>
		/// Deletes the item at Index through the base, so later entries move down one position for
		/// the indexer.
		/// </summary>
		protected internal void Delete(/* [In] */ int Index)
		{
			base.Delete(Index);
		}
		void IXMLNodeCollection.Delete(int Index)
		{
			Delete(Index);
		}

		protected internal int Remove(/* [In] */ IXMLNode AItem)
		{
			return base.Remove(AItem);
		}
		int IXMLNodeCollection.Remove(IXMLNode AItem)
		{
			return Remove(AItem);
		}
		#endregion

		#region IXMLNode

		/// <summary>
		/// Reads an attribute of the collection element itself, not of any entry.
		/// </summary>
		[return: OleVariant]
		protected internal object GetAttribute(/* [In] */ string AttrName)
		{
			return base.GetAttribute(AttrName);
		}
		object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}

		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}

		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}

		[return: OleVariant]
		protected internal object GetChildValue(/* [In] */[OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}
		object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}

		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}

		protected internal IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}
		IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}

		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}
		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}

		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}
		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}

		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}
		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}

		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}
		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}

		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}
		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}

		protected internal TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}
		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}

		[return: OleVariant]
		protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}
		object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}

		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}

		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}
		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}

		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}
		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}

		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}
		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}

		protected internal string GetText()
		{
			return base.GetText();
		}
		string IXMLNode.GetText()
		{
			return GetText();
		}

		protected internal string GetXML()
		{
			return base.GetXML();
		}
		string IXMLNode.GetXML()
		{
			return GetXML();
		}

		protected internal void SetAttribute(/* [In] */ string AttrName, /* [In] */[OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue(/* [In] */[OleVariant] object IndexOrName, /* [In] */[OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		/// <summary>
		/// Sets the value on the collection node, not on the entries it contains.
		/// </summary>
		protected internal void SetNodeValue(/* [In] */[OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}

		protected internal void SetReadOnly(/* [In] */ bool Value)
		{
			base.SetReadOnly(Value);
		}
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}

		protected internal void SetText(/* [In] */ string Value)
		{
			base.SetText(Value);
		}
		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}

		/// <summary>
		/// Forwards to the base with the caller's tag; by the parameter's annotation the Index
		/// default is -1. A child with another tag is not typed as an entry by the ItemTag setting.
		/// </summary>
		protected internal IXMLNode AddChild(/* [In] */ string TagName, /* [In][DefaultParameterValue(-1)] */ int Index)
		{
			return base.AddChild(TagName, Index);
		}
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}
		/// <summary>
		/// Namespace-aware AddChild overload without a wrapper; it calls the base directly.
		/// </summary>
		IXMLNode IXMLNode.AddChild(/* [In] */ string TagName, /* [In] */ string NamespaceURI, /* [In][DefaultParameterValue(false)] */ bool GenPrefix, /* [In][DefaultParameterValue(-1)] */ int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		protected internal IXMLNode CloneNode(bool Deep)
		{
			return base.CloneNode(Deep);
		}
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}

		protected internal void DeclareNamespace(/* [In] */ string Prefix, /* [In] */ string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI(/* [In] */ string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl(/* [In] */ string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant]
		protected internal object GetAttributeNS(/* [In] */ string AttrName, /* [In] */ string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}
		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute(/* [In] */ string Name)
		{
			return base.HasAttribute(Name);
		}
		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}
		/// <summary>
		/// Namespace-qualified HasAttribute calls the base directly, with no wrapper.
		/// </summary>
		bool IXMLNode.HasAttribute(/* [In] */ string Name, /* [In] */ string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}

		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}
		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}

		protected internal void Normalize()
		{
			base.Normalize();
		}
		void IXMLNode.Normalize()
		{
			Normalize();
		}

		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}
		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}

		protected internal void Resync()
		{
			base.Resync();
		}
		void IXMLNode.Resync()
		{
			Resync();
		}

		protected internal void SetAttributeNS(/* [In] */ string AttrName, /* [In] */ string NamespaceURI, /* [In] */[OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// The output string is passed by ref so the base transform can return its text through it.
		/// </summary>
		protected internal void TransformNode(/* [In] */ IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}
		/// <summary>
		/// The overload that writes into an IXMLDocument calls the base directly.
		/// </summary>
		void IXMLNode.TransformNode(/* [In] */ IXMLNode stylesheet, /* [In] */ IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
		#endregion
		#endregion

		/// <summary>
		/// Wraps an existing DOM node under its parent in the owning document; the entry mapping
		/// comes from AfterConstruction.
		/// </summary>
		public TXMLChildEntriesType(/* [In] */ IDOMNode ADOMNode, /* [In] */ TXMLNode AParentNode, /* [In] */ TXMLDocument OwnerDoc) : 
			base(ADOMNode, AParentNode, OwnerDoc)
		{
		}
		/// <summary>
		/// Constructor tagged with the identifier CreateHosted; it builds the collection on
		/// HostNode and passes Options through, with the empty set shown in its comment as the
		/// default.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLChildEntriesType(TXMLNode HostNode, /* [In][DefaultParameterValue(0)] */ TXMLNode.__n067d0dea821bcc8cf9e4e63a Options /* = [] */) : 
			base(HostNode, Options)
		{
		}
	}
	#endregion
}
