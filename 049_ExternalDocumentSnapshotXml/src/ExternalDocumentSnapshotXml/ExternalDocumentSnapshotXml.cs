/*
 * Provides typed access to an XML snapshot element and its list of items, layered over the VCL XML
 * node framework. TXMLED_SnapshotType exposes two parts of the element: a text child named
 * "TempPath", and a "child-list" child that it reads as a TXMLChildlistType collection.
 * TXMLChildlistType treats its "item" children as an indexed list of IXMLItemType nodes that can
 * be read, appended and inserted. Both classes register their child classes in AfterConstruction,
 * which lets the framework build the right wrapper type for each tag. Almost every other member
 * passes the call to the base node or collection without change.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using ExternalDocumentSnapshotXml.Units;

namespace ExternalDocumentSnapshotXml
{
	[TUnitName("ExternalDocumentSnapshotXml")]
	public partial class TXMLED_SnapshotType : TXMLNode, IXMLED_SnapshotType, IXMLNode
	{
		/// <summary>
		/// The value lives in the text of a child element named "TempPath", not in an attribute, so
		/// it is read and written through ChildNodes by tag name.
		/// </summary>
		string IXMLED_SnapshotType.TempPath
		{
			get
			{
				// Returns the text content of the "TempPath" child that ChildNodes looks up by
				// name.
				return ChildNodes.GetNode("TempPath").GetText();
			}
			set
			{
				// The string is converted to an OleVariant through the implicit operator, because
				// SetNodeValue takes a variant and not a string.
				ChildNodes.GetNode("TempPath").SetNodeValue(OleVariantHelper.op_Implicit(value));
			}
		}

		/// <summary>
		/// Read-only: callers change the list through the returned collection, not by replacing the
		/// node.
		/// </summary>
		IXMLChildlistType IXMLED_SnapshotType.Childlist
		{
			get
			{
				// The cast relies on the registration in AfterConstruction, which makes the
				// framework create a TXMLChildlistType for "child-list". Without that
				// registration, the node would not implement IXMLChildlistType and the cast would
				// throw InvalidCastException.
				return (IXMLChildlistType)ChildNodes.GetNode("child-list");
			}
		}

		/// <summary>
		/// Registers TXMLChildlistType for the tag "child-list" with an empty namespace URI. This
		/// must happen before any child node is created, so the Childlist getter can cast the node
		/// it gets back.
		/// </summary>
		public override void AfterConstruction()
		{
			RegisterChildNode(
				"child-list",
				typeof(TXMLChildlistType),
				string.Empty);
			// The base is called after the registration so that its own setup already sees the
			// child class mapping.
			base.AfterConstruction();
		}

		/// <summary>
		/// Forces the class constructor of the unit type Units.ExternalDocumentSnapshotXml to run
		/// before this class is first used, so that unit-level initialization is done before any
		/// instance exists.
		/// </summary>
		static TXMLED_SnapshotType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.ExternalDocumentSnapshotXml).TypeHandle);
		}

		/// <summary>
		/// Wraps an existing DOM node and hands the node, its parent wrapper and the owning
		/// document to the base class unchanged.
		/// </summary>
		public TXMLED_SnapshotType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Constructor marked with the identifier CreateHosted; it passes the host node and the
		/// second argument straight to the base constructor.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLED_SnapshotType(TXMLNode HostNode, [In][DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a DUMMY1) : base(HostNode, DUMMY1)
		{
		}

		/// <summary>
		/// Each protected internal member from here on calls the matching base member, and the
		/// explicit IXMLNode implementation beside it calls that member, so interface callers and
		/// subclasses reach the same base code.
		/// </summary>
		[return: OleVariant]
		protected internal object GetAttribute([In]string AttrName)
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
		/// IndexOrName is a variant, so one call can select a child either by position or by tag
		/// name, whichever the base accepts.
		/// </summary>
		[return: OleVariant]
		protected internal object GetChildValue([In][OleVariant] object IndexOrName)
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

		/// <summary>
		/// Attribute values go in as variants and are passed on unconverted.
		/// </summary>
		protected internal void SetAttribute([In] string AttrName, [In][OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue([In][OleVariant] object IndexOrName, [In][OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue([In][OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}

		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}

		protected internal void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}

		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}

		protected internal void SetText([In] string Value)
		{
			base.SetText(Value);
		}

		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}

		/// <summary>
		/// The default Index of -1 is the position the base receives when the caller gives none.
		/// </summary>
		protected internal IXMLNode AddChild([In] string TagName, [In][DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}

		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}

		/// <summary>
		/// This namespace-aware overload has no protected counterpart: the interface implementation
		/// calls the base directly.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In][DefaultParameterValue(false)] bool GenPrefix,
			[In][DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		/// <summary>
		/// Deep selects whether the base copies descendants along with the node itself.
		/// </summary>
		protected internal IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}

		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant]
		protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}

		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}

		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}

		/// <summary>
		/// As with the namespaced AddChild, this two-argument overload goes straight to the base,
		/// with no protected wrapper in between.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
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

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In][OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// The string overload returns the transform result through the ref parameter.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// The document overload writes the transform result into the given IXMLDocument, and it
		/// calls the base directly instead of going through the ref-string method above.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}

	/// <summary>
	/// Collection node for "child-list". Its "item" children are counted, indexed, added and
	/// removed as typed IXMLItemType entries, and the rest of its node behaviour is passed to
	/// TXMLNodeCollection.
	/// </summary>
	[TUnitName("ExternalDocumentSnapshotXml")]
	public class TXMLChildlistType : TXMLNodeCollection, IXMLChildlistType, IXMLNodeCollection, IXMLNode
	{
		/// <summary>
		/// Takes the node at Index from the base List and casts it to IXMLItemType. The cast works
		/// because AfterConstruction registers TXMLItemType for "item".
		/// </summary>
		IXMLItemType IXMLChildlistType.this[int Index]
		{
			get
			{
				return (IXMLItemType)List.GetNode(Index);
			}
		}

		/// <summary>
		/// Passes -1 to AddItem, where Insert passes the caller's index. This makes -1 the base
		/// collection's append position, so new items go after the existing ones.
		/// </summary>
		protected internal IXMLItemType Add()
		{
			// The result of AddItem is cast to IXMLItemType, which depends on ItemInterface and
			// the "item" registration set in AfterConstruction.
			return (IXMLItemType)AddItem(-1);
		}

		IXMLItemType IXMLChildlistType.Add()
		{
			return Add();
		}

		/// <summary>
		/// Index is the position the new item takes among the collection's items. Range checking is
		/// left to AddItem.
		/// </summary>
		protected internal IXMLItemType Insert([In] int Index)
		{
			return (IXMLItemType)AddItem(Index);
		}

		IXMLItemType IXMLChildlistType.Insert(int Index)
		{
			return Insert(Index);
		}

		/// <summary>
		/// Setup order matters: the child class, ItemTag and ItemInterface are all set before the
		/// base AfterConstruction runs.
		/// </summary>
		public override void AfterConstruction()
		{
			// Maps the tag "item" to TXMLItemType, so each item node is created as that class and
			// the casts in the indexer, Add and Insert succeed.
			RegisterChildNode(
				"item",
				typeof(TXMLItemType),
				string.Empty);
			// ItemTag names the child elements the collection treats as its items and the tag that
			// AddItem creates.
			ItemTag = "item";
			// ItemInterface is the interface type items are handed out as; it matches the
			// IXMLItemType casts in this class.
			ItemInterface = typeof(IXMLItemType);
			base.AfterConstruction();
		}

		/// <summary>
		/// As in TXMLED_SnapshotType, forces the unit's class constructor to run before this class
		/// is first used.
		/// </summary>
		static TXMLChildlistType()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Units.ExternalDocumentSnapshotXml).TypeHandle);
		}

		public TXMLChildlistType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
		{
		}

		/// <summary>
		/// Hosted constructor with the identifier CreateHosted; both arguments go straight to the
		/// base.
		/// </summary>
		[TIdentifier("CreateHosted")]
		public TXMLChildlistType(TXMLNode HostNode, [In][DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a DUMMY1) : base(HostNode, DUMMY1)
		{
		}

		/// <summary>
		/// The count comes from the base collection, which counts the children that match ItemTag.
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
		/// Returns the item at Index as a plain IXMLNode; the typed indexer above adds the
		/// IXMLItemType cast.
		/// </summary>
		protected internal IXMLNode GetNode([In] int Index)
		{
			return base.GetNode(Index);
		}

		IXMLNode IXMLNodeCollection.GetNode(int Index)
		{
			return GetNode(Index);
		}

		/// <summary>
		/// Clear, Delete and Remove change the item list in the base collection; later Count and
		/// indexer calls see the change.
		/// </summary>
		protected internal void Clear()
		{
			base.Clear();
		}

		void IXMLNodeCollection.Clear()
		{
			Clear();
		}

		protected internal void Delete([In] int Index)
		{
			base.Delete(Index);
		}

		void IXMLNodeCollection.Delete(int Index)
		{
			Delete(Index);
		}

		/// <summary>
		/// Returns the int the base Remove reports for the removed item.
		/// </summary>
		protected internal int Remove([In] IXMLNode AItem)
		{
			return base.Remove(AItem);
		}

		int IXMLNodeCollection.Remove(IXMLNode AItem)
		{
			return Remove(AItem);
		}

		/// <summary>
		/// The IXMLNode members below follow the same two-layer forwarding as in
		/// TXMLED_SnapshotType.
		/// </summary>
		[return: OleVariant]
		protected internal object GetAttribute([In] string AttrName)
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
		protected internal object GetChildValue([In][OleVariant] object IndexOrName)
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

		protected internal void SetAttribute([In] string AttrName, [In][OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue([In][OleVariant] object IndexOrName, [In][OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue([In][OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}

		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}

		protected internal void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}

		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}

		protected internal void SetText([In] string Value)
		{
			base.SetText(Value);
		}

		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}

		protected internal IXMLNode AddChild([In] string TagName, [In][DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}

		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}

		/// <summary>
		/// Like the matching member of TXMLED_SnapshotType, this namespace overload calls the base
		/// directly, with no protected wrapper.
		/// </summary>
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In][DefaultParameterValue(false)] bool GenPrefix,
			[In][DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		protected internal IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}

		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant]
		protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}

		object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}

		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}

		/// <summary>
		/// Two-argument HasAttribute checks the attribute name within NamespaceURI by calling the
		/// base directly.
		/// </summary>
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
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

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In][OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// String-output transform: the result comes back through the ref parameter.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		/// <summary>
		/// Document-output transform, written into the given IXMLDocument by the base.
		/// </summary>
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
