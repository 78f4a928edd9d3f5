#pragma warning disable 1591

namespace DgdHistoryXml {
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;

using Borland.Delphi.System;
using Borland.Delphi;

	/// <summary>
	/// This interface represents the element &lt;group-list&gt;
	/// </summary>
#if DGDHISTORYXML_REPEAT // repeat of DgdHistoryXml.pas.cs
	public interface IXMLGroupListType : IXMLNodeCollection
	{
		IXMLGroupItemType this[int Index] { get; }
		IXMLGroupItemType Add();
		IXMLGroupItemType Insert(int Index);
	}
#endif

	/// <summary>
	/// This class represents the element &lt;group-list&gt;
	/// </summary>
	[Borland.Delphi.TUnitName("DgdHistoryXml")]
    public class TXMLGrouplistType : TXMLNodeCollection, IXMLGroupListType
	{
		/// <summary>
		/// The index runs over the item list, from 0 to GetCount() - 1. The explicit cast throws if
		/// the node at that position does not implement IXMLGroupItemType.
		/// </summary>
		IXMLGroupItemType IXMLGroupListType.this[int Index] { get {
												return (IXMLGroupItemType) List.GetNode(Index); }
		}

		/// <summary>
		/// This is the class-side helper. The explicit IXMLGroupListType.Add below forwards here,
		/// so both paths create items the same way.
		/// </summary>
		protected internal IXMLGroupItemType Add()
		{
            // An index of -1 tells AddItem to append the new group-item after the last existing
            // one.
            return (IXMLGroupItemType)AddItem(-1);
		}

		// IXMLGroupListType
		IXMLGroupItemType IXMLGroupListType.Add()
		{
			return Add();
		}

		protected internal IXMLGroupItemType Insert([In] int Index)
		{
            // The new group-item is placed at Index, and later items move up by one. Passing -1
            // behaves like Add.
            return (IXMLGroupItemType)AddItem(Index);
		}

		// IXMLGroupListType
		IXMLGroupItemType IXMLGroupListType.Insert(int Index)
		{
			return Insert(Index);
		}

		public override void AfterConstruction()
		{
      // Each "group-item" child is bound to TXMLGroupitemType. This is why the cast in the
      // indexer, Add and Insert can treat every list entry as IXMLGroupItemType. If this
      // registration is removed, or the tag string changes, those casts can fail at run time.
      RegisterChildNode("group-item", typeof(TXMLGroupitemType), "");
      // ItemTag names the element that AddItem creates and that the collection counts as an item.
      // It must match the tag passed to RegisterChildNode above. Otherwise new items and indexed
      // items refer to different elements.
      ItemTag = "group-item";
      // This is the interface the collection hands out for its items. It must match the type
      // registered for "group-item".
      ItemInterface = typeof(IXMLGroupItemType);
			// The base call comes after the item settings. Collection setup done there can then
			// already see the tag and interface.
			base.AfterConstruction();
		}
        /// <summary>
        /// This constructor wraps an existing DOM node inside a parent node and owner document.
        /// </summary>
        public TXMLGrouplistType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) :
            base(ADOMNode, AParentNode, OwnerDoc) { }

        /// <summary>
        /// The CreateHosted form builds the list on top of a host node rather than a fresh DOM
        /// node.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLGrouplistType(TXMLNode HostNode,
                    [In]
                    [DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))]
                    TXMLNode.__n067d0dea821bcc8cf9e4e63a ADOMNode) :
            base(HostNode, ADOMNode) { }

		/// <summary>
		/// From here on, each member comes as a pair. A protected internal method calls the base
		/// class, and an explicit interface implementation forwards to that method. Behaviour
		/// therefore lives only in the base class. Changing one half of a pair without the other
		/// makes class callers and interface callers diverge.
		/// </summary>
		protected internal int GetCount()
		{
			return base.GetCount();
		}

		// IXMLNodeCollection
		int IXMLNodeCollection.GetCount()
		{
			return GetCount();
		}

		protected internal IXMLNode GetNode(int Index)
		{
			return base.GetNode(Index);
		}

		// IXMLNodeCollection
		IXMLNode IXMLNodeCollection.GetNode(int Index)
		{
			return GetNode(Index);
		}

		protected internal void Clear()
		{
			base.Clear();
		}

		// IXMLNodeCollection
		void IXMLNodeCollection.Clear()
		{
			Clear();
		}

		/// <summary>
		/// Removes the item at Index, and items after it shift down by one. Loops that delete
		/// several items should walk the indexes from high to low.
		/// </summary>
		protected internal void Delete(int Index)
		{
			base.Delete(Index);
		}

		// IXMLNodeCollection
		void IXMLNodeCollection.Delete(int Index)
		{
			Delete(Index);
		}

		/// <summary>
		/// Returns the int result of the base Remove for the given item.
		/// </summary>
		protected internal int Remove([In] IXMLNode AItem)
		{
			return base.Remove(AItem);
		}

		// IXMLNodeCollection
		int IXMLNodeCollection.Remove(IXMLNode AItem)
		{
			return Remove(AItem);
		}

		[return: OleVariant] protected internal object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}

		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}

		// IXMLNode
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}

		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}

		// IXMLNode
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}

		[return: OleVariant] protected internal object GetChildValue([In, OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}

		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		// IXMLNode
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}

		protected internal IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		// IXMLNode
		IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}

		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}

		// IXMLNode
		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}

		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}

		// IXMLNode
		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}

		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}

		// IXMLNode
		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}

		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}

		// IXMLNode
		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}

		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}

		// IXMLNode
		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}

		protected internal TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}

		// IXMLNode
		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}

		[return: OleVariant] protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}

		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}

		// IXMLNode
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}

		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}

		// IXMLNode
		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}

		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}

		// IXMLNode
		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}

		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}

		// IXMLNode
		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}

		protected internal string GetText()
		{
			return base.GetText();
		}

		// IXMLNode
		string IXMLNode.GetText()
		{
			return GetText();
		}

		protected internal string GetXML()
		{
			return base.GetXML();
		}

		// IXMLNode
		string IXMLNode.GetXML()
		{
			return GetXML();
		}

		protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		// IXMLNode
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		// IXMLNode
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		protected internal void SetNodeValue([In, OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}

		// IXMLNode
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}

		protected internal void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}

		// IXMLNode
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}

		protected internal void SetText([In] string Value)
		{
			base.SetText(Value);
		}

		// IXMLNode
		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}

		/// <summary>
		/// An Index of -1 appends the new child at the end.
		/// </summary>
		protected internal IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}

		// IXMLNode
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}

		// IXMLNode
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
		{
			// GenPrefix defaults to false and Index to -1, the same append default as the shorter
			// overload.
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		protected internal IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}

		// IXMLNode
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		// IXMLNode
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		// IXMLNode
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		// IXMLNode
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant] protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}

		// IXMLNode
		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}

		// IXMLNode
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}

		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		// IXMLNode
		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}

		protected internal void Normalize()
		{
			base.Normalize();
		}

		// IXMLNode
		void IXMLNode.Normalize()
		{
			Normalize();
		}

		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		// IXMLNode
		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}

		protected internal void Resync()
		{
			base.Resync();
		}

		// IXMLNode
		void IXMLNode.Resync()
		{
			Resync();
		}

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		// IXMLNode
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// This overload returns the transform result through a string passed by ref. The explicit
		/// IXMLNode overload below writes into an IXMLDocument instead.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		// IXMLNode
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			// This overload calls the base class directly rather than going through a helper.
			base.TransformNode(stylesheet, output);
		}
	}
	/// <summary>
	/// This interface represents the element &lt;group-item&gt;
	/// </summary>
#if DGDHISTORYXML_REPEAT // repeat of DgdHistoryXml.pas.cs
	public interface IXMLGroupItemType : IXMLNode
	{
		/// <summary>
		/// Each property maps one child element of group-item: id, name, description-header and
		/// description.
		/// </summary>
		string Id { get; set; }
		string Name { get; set; }
		string Descriptionheader { get; set; }
		string Description { get; set; }
	}
#endif

	/// <summary>
	/// This class represents the element &lt;group-item&gt;
	/// </summary>
	[Borland.Delphi.TUnitName("DgdHistoryXml")]
    public partial class TXMLGroupitemType : TXMLNode, IXMLGroupItemType
	{
		/// <summary>
		/// Id is read as the text of the "id" child and written as its node value. The value is
		/// stored as given, with no conversion.
		/// </summary>
		string IXMLGroupItemType.Id { get { return ChildNodes["id"].GetText(); }
																	set { ChildNodes["id"].SetNodeValue(value); }
		}

		/// <summary>
		/// Name follows the same read-text, write-node-value pattern on the "name" child.
		/// </summary>
		string IXMLGroupItemType.Name { get { return ChildNodes["name"].GetText(); }
																	set { ChildNodes["name"].SetNodeValue(value); }
		}

		/// <summary>
		/// Descriptionheader is stored in the "description-header" element. The property name has
		/// no hyphen, but the element name does.
		/// </summary>
		string IXMLGroupItemType.Descriptionheader { get { return ChildNodes["description-header"].GetText(); }
																	set { ChildNodes["description-header"].SetNodeValue(value); }
		}

		/// <summary>
		/// Description is the only converted field. The element holds the value in the form
		/// TextAsCommaText produces, and the getter passes it back through CommaTextAsText. Code
		/// that reads or writes the "description" element directly skips this step. Such code would
		/// see, or store, a different form than this property does.
		/// </summary>
		string IXMLGroupItemType.Description { get { return DgdHistoryXml.Units.DgdHistoryXml.CommaTextAsText(ChildNodes["description"].GetText()); }
																	// Writes must go through this setter, so that the
																	// stored form is what the getter expects to convert
																	// back.
																	set { ChildNodes["description"].SetNodeValue(DgdHistoryXml.Units.DgdHistoryXml.TextAsCommaText(value)); }
		}
        /// <summary>
        /// This constructor wraps an existing DOM node as a group-item under the given parent and
        /// document.
        /// </summary>
        public TXMLGroupitemType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) :
            base(ADOMNode, AParentNode, OwnerDoc) { }

        /// <summary>
        /// The CreateHosted form builds the item on top of a host node.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateHosted")]
        public TXMLGroupitemType(TXMLNode HostNode,
                    [In]
                    [DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))]
                    TXMLNode.__n067d0dea821bcc8cf9e4e63a ADOMNode) :
            base(HostNode, ADOMNode) { }
        
		/// <summary>
		/// As in the list class, each member here is a protected internal helper calling the base
		/// class, plus an explicit IXMLNode implementation forwarding to it. Keep both halves of a
		/// pair in step.
		/// </summary>
		[return: OleVariant] protected internal object GetAttribute([In] string AttrName)
		{
			return base.GetAttribute(AttrName);
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetAttribute(string AttrName)
		{
			return GetAttribute(AttrName);
		}

		protected internal IXMLNodeList GetAttributeNodes()
		{
			return base.GetAttributeNodes();
		}

		// IXMLNode
		IXMLNodeList IXMLNode.GetAttributeNodes()
		{
			return GetAttributeNodes();
		}

		protected internal IXMLNodeList GetChildNodes()
		{
			return base.GetChildNodes();
		}

		// IXMLNode
		IXMLNodeList IXMLNode.GetChildNodes()
		{
			return GetChildNodes();
		}

		[return: OleVariant] protected internal object GetChildValue([In, OleVariant] object IndexOrName)
		{
			return base.GetChildValue(IndexOrName);
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetChildValue(object IndexOrName)
		{
			return GetChildValue(IndexOrName);
		}

		protected internal IXMLNodeCollection GetCollection()
		{
			return base.GetCollection();
		}

		// IXMLNode
		IXMLNodeCollection IXMLNode.GetCollection()
		{
			return GetCollection();
		}

		protected internal IDOMNode GetDOMNode()
		{
			return base.GetDOMNode();
		}

		// IXMLNode
		IDOMNode IXMLNode.GetDOMNode()
		{
			return GetDOMNode();
		}

		protected internal bool GetHasChildNodes()
		{
			return base.GetHasChildNodes();
		}

		// IXMLNode
		bool IXMLNode.GetHasChildNodes()
		{
			return GetHasChildNodes();
		}

		protected internal bool GetIsTextElement()
		{
			return base.GetIsTextElement();
		}

		// IXMLNode
		bool IXMLNode.GetIsTextElement()
		{
			return GetIsTextElement();
		}

		protected internal string GetLocalName()
		{
			return base.GetLocalName();
		}

		// IXMLNode
		string IXMLNode.GetLocalName()
		{
			return GetLocalName();
		}

		protected internal string GetNamespaceURI()
		{
			return base.GetNamespaceURI();
		}

		// IXMLNode
		string IXMLNode.GetNamespaceURI()
		{
			return GetNamespaceURI();
		}

		protected internal string GetNodeName()
		{
			return base.GetNodeName();
		}

		// IXMLNode
		string IXMLNode.GetNodeName()
		{
			return GetNodeName();
		}

		protected internal TNodeType GetNodeType()
		{
			return base.GetNodeType();
		}

		// IXMLNode
		TNodeType IXMLNode.GetNodeType()
		{
			return GetNodeType();
		}

		[return: OleVariant] protected internal object GetNodeValue()
		{
			return base.GetNodeValue();
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetNodeValue()
		{
			return GetNodeValue();
		}

		protected internal IXMLDocument GetOwnerDocument()
		{
			return base.GetOwnerDocument();
		}

		// IXMLNode
		IXMLDocument IXMLNode.GetOwnerDocument()
		{
			return GetOwnerDocument();
		}

		protected internal IXMLNode GetParentNode()
		{
			return base.GetParentNode();
		}

		// IXMLNode
		IXMLNode IXMLNode.GetParentNode()
		{
			return GetParentNode();
		}

		protected internal string GetPrefix()
		{
			return base.GetPrefix();
		}

		// IXMLNode
		string IXMLNode.GetPrefix()
		{
			return GetPrefix();
		}

		protected internal bool GetReadOnly()
		{
			return base.GetReadOnly();
		}

		// IXMLNode
		bool IXMLNode.GetReadOnly()
		{
			return GetReadOnly();
		}

		/// <summary>
		/// GetText returns the element's text. The typed properties above read their child values
		/// through this on each child element.
		/// </summary>
		protected internal string GetText()
		{
			return base.GetText();
		}

		// IXMLNode
		string IXMLNode.GetText()
		{
			return GetText();
		}

		protected internal string GetXML()
		{
			return base.GetXML();
		}

		// IXMLNode
		string IXMLNode.GetXML()
		{
			return GetXML();
		}

		protected internal void SetAttribute([In] string AttrName, [In, OleVariant] object Value)
		{
			base.SetAttribute(AttrName, Value);
		}

		// IXMLNode
		void IXMLNode.SetAttribute(string AttrName, object Value)
		{
			SetAttribute(AttrName, Value);
		}

		protected internal void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value)
		{
			base.SetChildValue(IndexOrName, Value);
		}

		// IXMLNode
		void IXMLNode.SetChildValue(object IndexOrName, object Value)
		{
			SetChildValue(IndexOrName, Value);
		}

		/// <summary>
		/// SetNodeValue stores the value unconverted. For the description element, callers should
		/// use the Description setter instead.
		/// </summary>
		protected internal void SetNodeValue([In, OleVariant] object Value)
		{
			base.SetNodeValue(Value);
		}

		// IXMLNode
		void IXMLNode.SetNodeValue(object Value)
		{
			SetNodeValue(Value);
		}

		protected internal void SetReadOnly([In] bool Value)
		{
			base.SetReadOnly(Value);
		}

		// IXMLNode
		void IXMLNode.SetReadOnly(bool Value)
		{
			SetReadOnly(Value);
		}

		protected internal void SetText([In] string Value)
		{
			base.SetText(Value);
		}

		// IXMLNode
		void IXMLNode.SetText(string Value)
		{
			SetText(Value);
		}

		protected internal IXMLNode AddChild([In] string TagName, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, Index);
		}

		// IXMLNode
		IXMLNode IXMLNode.AddChild(string TagName, int Index)
		{
			return AddChild(TagName, Index);
		}

		// IXMLNode
		IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [In, DefaultParameterValue(false)] bool GenPrefix, [In, DefaultParameterValue(-1)] int Index)
		{
			return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
		}

		protected internal IXMLNode CloneNode([In] bool Deep)
		{
			return base.CloneNode(Deep);
		}

		// IXMLNode
		IXMLNode IXMLNode.CloneNode(bool Deep)
		{
			return CloneNode(Deep);
		}

		protected internal void DeclareNamespace([In] string Prefix, [In] string URI)
		{
			base.DeclareNamespace(Prefix, URI);
		}

		// IXMLNode
		void IXMLNode.DeclareNamespace(string Prefix, string URI)
		{
			DeclareNamespace(Prefix, URI);
		}

		protected internal string FindNamespaceURI([In] string TagOrPrefix)
		{
			return base.FindNamespaceURI(TagOrPrefix);
		}

		// IXMLNode
		string IXMLNode.FindNamespaceURI(string TagOrPrefix)
		{
			return FindNamespaceURI(TagOrPrefix);
		}

		protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI)
		{
			return base.FindNamespaceDecl(NamespaceURI);
		}

		// IXMLNode
		IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
		{
			return FindNamespaceDecl(NamespaceURI);
		}

		[return: OleVariant] protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI)
		{
			return base.GetAttributeNS(AttrName, NamespaceURI);
		}

		// IXMLNode
		[return: OleVariant] object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
		{
			return GetAttributeNS(AttrName, NamespaceURI);
		}

		protected internal bool HasAttribute([In] string Name)
		{
			return base.HasAttribute(Name);
		}

		// IXMLNode
		bool IXMLNode.HasAttribute(string Name)
		{
			return HasAttribute(Name);
		}

		// IXMLNode
		bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI)
		{
			return base.HasAttribute(Name, NamespaceURI);
		}

		protected internal IXMLNode NextSibling()
		{
			return base.NextSibling();
		}

		// IXMLNode
		IXMLNode IXMLNode.NextSibling()
		{
			return NextSibling();
		}

		protected internal void Normalize()
		{
			base.Normalize();
		}

		// IXMLNode
		void IXMLNode.Normalize()
		{
			Normalize();
		}

		protected internal IXMLNode PreviousSibling()
		{
			return base.PreviousSibling();
		}

		// IXMLNode
		IXMLNode IXMLNode.PreviousSibling()
		{
			return PreviousSibling();
		}

		protected internal void Resync()
		{
			base.Resync();
		}

		// IXMLNode
		void IXMLNode.Resync()
		{
			Resync();
		}

		protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value)
		{
			base.SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		// IXMLNode
		void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
		{
			SetAttributeNS(AttrName, NamespaceURI, Value);
		}

		/// <summary>
		/// The string result comes back through the ref parameter. The explicit overload below
		/// targets an IXMLDocument instead.
		/// </summary>
		protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
		{
			base.TransformNode(stylesheet, ref output);
		}

		// IXMLNode
		void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
		{
			base.TransformNode(stylesheet, output);
		}
	}
}
