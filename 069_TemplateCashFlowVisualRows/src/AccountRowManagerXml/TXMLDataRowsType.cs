/*
 * Wraps a collection of "datarow" child elements as typed data-row nodes for the account row
 * manager's XML binding. AfterConstruction registers the item tag and item interface, and Add,
 * Insert and get_DataRow depend on that registration to return IXMLDataRowType. Each
 * IXMLNodeCollection and IXMLNode member is exposed twice. An explicit interface implementation
 * forwards to a protected internal method of the same name, which passes the call to the base node
 * class unchanged. Three interface overloads (namespaced AddChild, namespaced HasAttribute and
 * TransformNode into a document) skip the named wrapper and call the base class directly.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace AccountRowManagerXml
{
    [TUnitName("AccountRowManagerXml")]
    public partial class TXMLDataRowsType : TXMLNodeCollection, IXMLDataRowsType, IXMLNode, IXMLNodeCollection
    {
        /// <summary>
        /// Returns the row at a zero-based position among the collection's items. The int index is
        /// converted to an OLE variant because the node list's lookup takes a variant. The cast
        /// succeeds only because AfterConstruction registered TXMLDataRowType for the item tag.
        /// </summary>
        protected internal IXMLDataRowType get_DataRow(int Index)
        {
            return (IXMLDataRowType)this.List.GetNode(OleVariantHelper.op_Implicit(Index));
        }

        /// <summary>
        /// Passing -1 to AddItem appends a new row after the existing ones. Insert passes a real
        /// position instead.
        /// </summary>
        protected internal IXMLDataRowType Add() => (IXMLDataRowType)AddItem(-1);

        /// <summary>
        /// Interface callers reach the protected internal Add through this forwarder, so both paths
        /// produce the same appended row.
        /// </summary>
        IXMLDataRowType IXMLDataRowsType.Add()
        {
            return this.Add();
        }

        /// <summary>
        /// Creates a new datarow element at the given position through the same AddItem path as
        /// Add. The element is then cast to the row interface.
        /// </summary>
        protected internal IXMLDataRowType Insert([In] int Index) => (IXMLDataRowType)AddItem(Index);

        IXMLDataRowType IXMLDataRowsType.Insert(int Index)
        {
            return this.Insert(Index);
        }

        /// <summary>
        /// Registers TXMLDataRowType as the class for "datarow" children and fixes ItemTag and
        /// ItemInterface. These values make the collection's items datarow elements that can be
        /// cast to IXMLDataRowType. Without them the casts in get_DataRow, Add and Insert would
        /// fail. The base AfterConstruction is called once these settings are in place.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("datarow",
                TXMLDataRowType.MetaClass.Instance, "");
            ItemTag = "datarow";
            ItemInterface = typeof(IXMLDataRowType);
            base.AfterConstruction();
        }

        /// <summary>
        /// Forces the class constructor of the AccountRowManagerXml unit type to run before this
        /// type is first used. Any static setup that unit performs is therefore complete before
        /// rows are created.
        /// </summary>
        static TXMLDataRowsType()
        {
            RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
        }

        /// <summary>
        /// Wraps an existing DOM node that has a parent node and an owner document. The base
        /// constructor handles all of the state.
        /// </summary>
        public TXMLDataRowsType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(
            ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// Builds the collection hosted on another node. The hosted-node kind is passed through
        /// unchanged, and its default is taken from TXMLNode.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLDataRowsType(TXMLNode HostNode,
            [In] [DefaultParameterValue(global::Borland.Vcl.TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)]
            TXMLNode.__n067d0dea821bcc8cf9e4e63a HostedNodeKind) : base(HostNode, HostedNodeKind)
        {
        }

        /// <summary>
        /// Returns the number of items as counted by the base collection. get_DataRow, Add and
        /// Insert work on the same set of items.
        /// </summary>
        protected internal int GetCount() => base.GetCount();

        int IXMLNodeCollection.GetCount()
        {
            return this.GetCount();
        }

        protected internal IXMLNode GetNode(int Index) => base.GetNode(Index);

        IXMLNode IXMLNodeCollection.GetNode(int Index)
        {
            return this.GetNode(Index);
        }

        protected internal void Clear() => base.Clear();

        void IXMLNodeCollection.Clear()
        {
            this.Clear();
        }

        /// <summary>
        /// Removes the item at the given position by delegating to the base collection. Items after
        /// it move down by one index.
        /// </summary>
        protected internal void Delete(int Index) => base.Delete(Index);

        void IXMLNodeCollection.Delete(int Index)
        {
            this.Delete(Index);
        }

        /// <summary>
        /// Delegates to the base collection and returns its int result for the removed item.
        /// </summary>
        protected internal int Remove([In] IXMLNode AItem) => base.Remove(AItem);

        int IXMLNodeCollection.Remove(IXMLNode AItem)
        {
            return this.Remove(AItem);
        }

        [return: OleVariant]
        protected internal object GetAttribute([In] string AttrName) => base.GetAttribute(AttrName);

        object IXMLNode.GetAttribute(string AttrName)
        {
            return this.GetAttribute(AttrName);
        }

        protected internal IXMLNodeList GetAttributeNodes() => base.GetAttributeNodes();

        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return this.GetAttributeNodes();
        }

        protected internal IXMLNodeList GetChildNodes() => base.GetChildNodes();

        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return this.GetChildNodes();
        }

        [return: OleVariant]
        protected internal object GetChildValue([In] [OleVariant] object IndexOrName) => base.GetChildValue(IndexOrName);

        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return this.GetChildValue(IndexOrName);
        }

        protected internal IXMLNodeCollection GetCollection() => base.GetCollection();

        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return this.GetCollection();
        }

        protected internal IDOMNode GetDOMNode() => base.GetDOMNode();

        IDOMNode IXMLNode.GetDOMNode()
        {
            return this.GetDOMNode();
        }

        protected internal bool GetHasChildNodes() => base.GetHasChildNodes();

        bool IXMLNode.GetHasChildNodes()
        {
            return this.GetHasChildNodes();
        }

        protected internal bool GetIsTextElement() => base.GetIsTextElement();

        bool IXMLNode.GetIsTextElement()
        {
            return this.GetIsTextElement();
        }

        protected internal string GetLocalName() => base.GetLocalName();

        string IXMLNode.GetLocalName()
        {
            return this.GetLocalName();
        }

        protected internal string GetNamespaceURI() => base.GetNamespaceURI();

        string IXMLNode.GetNamespaceURI()
        {
            return this.GetNamespaceURI();
        }

        protected internal string GetNodeName() => base.GetNodeName();

        string IXMLNode.GetNodeName()
        {
            return this.GetNodeName();
        }

        protected internal TNodeType GetNodeType() => base.GetNodeType();

        TNodeType IXMLNode.GetNodeType()
        {
            return this.GetNodeType();
        }

        [return: OleVariant]
        protected internal object GetNodeValue() => base.GetNodeValue();

        object IXMLNode.GetNodeValue()
        {
            return this.GetNodeValue();
        }

        protected internal IXMLDocument GetOwnerDocument() => base.GetOwnerDocument();

        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return this.GetOwnerDocument();
        }

        protected internal IXMLNode GetParentNode() => base.GetParentNode();

        IXMLNode IXMLNode.GetParentNode()
        {
            return this.GetParentNode();
        }

        protected internal string GetPrefix() => base.GetPrefix();

        string IXMLNode.GetPrefix()
        {
            return this.GetPrefix();
        }

        protected internal bool GetReadOnly() => base.GetReadOnly();

        bool IXMLNode.GetReadOnly()
        {
            return this.GetReadOnly();
        }

        protected internal string GetText() => base.GetText();

        string IXMLNode.GetText()
        {
            return this.GetText();
        }

        protected internal string GetXML() => base.GetXML();

        string IXMLNode.GetXML()
        {
            return this.GetXML();
        }

        /// <summary>
        /// Sets an attribute on this collection's own element, not on any of its rows.
        /// </summary>
        protected internal void SetAttribute([In] string AttrName, [In] [OleVariant] object Value) =>
            base.SetAttribute(AttrName, Value);

        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
            this.SetAttribute(AttrName, Value);
        }

        protected internal void SetChildValue([In] [OleVariant] object IndexOrName, [In] [OleVariant] object Value) =>
            base.SetChildValue(IndexOrName, Value);

        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
            this.SetChildValue(IndexOrName, Value);
        }

        protected internal void SetNodeValue([In] [OleVariant] object Value) => base.SetNodeValue(Value);

        void IXMLNode.SetNodeValue(object Value)
        {
            this.SetNodeValue(Value);
        }

        protected internal void SetReadOnly([In] bool Value) => base.SetReadOnly(Value);

        void IXMLNode.SetReadOnly(bool Value)
        {
            this.SetReadOnly(Value);
        }

        protected internal void SetText([In] string Value) => base.SetText(Value);

        void IXMLNode.SetText(string Value)
        {
            this.SetText(Value);
        }

        /// <summary>
        /// The Index default of -1 is forwarded as given, matching the -1 that Add passes to
        /// AddItem.
        /// </summary>
        protected internal IXMLNode AddChild([In] string TagName,
            [DefaultParameterValue(-1)] int Index) => base.AddChild(TagName, Index);

        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return this.AddChild(TagName, Index);
        }

        /// <summary>
        /// The namespaced overload has no protected internal wrapper, so interface calls go
        /// straight to the base AddChild. GenPrefix defaults to false and Index to -1.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI,
            [In] [DefaultParameterValue(false)] bool GenPrefix, [In] [DefaultParameterValue(-1)] int Index) =>
            base.AddChild(TagName, NamespaceURI, GenPrefix, Index);

        protected internal IXMLNode CloneNode([In] bool Deep) => base.CloneNode(Deep);

        IXMLNode IXMLNode.CloneNode([In] bool Deep)
        {
            return this.CloneNode(Deep);
        }

        protected internal void DeclareNamespace([In] string Prefix, [In] string URI) => base.DeclareNamespace(Prefix, URI);

        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
            this.DeclareNamespace(Prefix, URI);
        }

        protected internal string FindNamespaceURI([In] string TagOrPrefix) => base.FindNamespaceURI(TagOrPrefix);

        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return this.FindNamespaceURI(TagOrPrefix);
        }

        protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI) => base.FindNamespaceDecl(NamespaceURI);

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return this.FindNamespaceDecl(NamespaceURI);
        }

        [return: OleVariant]
        protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI) => base.GetAttributeNS(AttrName, NamespaceURI);

        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }

        protected internal bool HasAttribute([In] string Name) => base.HasAttribute(Name);

        bool IXMLNode.HasAttribute(string Name)
        {
            return this.HasAttribute(Name);
        }

        /// <summary>
        /// The two-argument HasAttribute exists only through the interface and calls the base class
        /// directly.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI) =>
            base.HasAttribute(Name, NamespaceURI);

        protected internal IXMLNode NextSibling() => base.NextSibling();

        IXMLNode IXMLNode.NextSibling()
        {
            return this.NextSibling();
        }

        protected internal void Normalize() => base.Normalize();

        void IXMLNode.Normalize()
        {
            this.Normalize();
        }

        protected internal IXMLNode PreviousSibling() => base.PreviousSibling();

        IXMLNode IXMLNode.PreviousSibling()
        {
            return this.PreviousSibling();
        }

        protected internal void Resync() => base.Resync();

        void IXMLNode.Resync()
        {
            this.Resync();
        }

        protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI,
            [In] [OleVariant] object Value) => base.SetAttributeNS(AttrName, NamespaceURI, Value);

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// The string overload returns the transformed result through the ref parameter. The
        /// interface overload writes it into an IXMLDocument.
        /// </summary>
        protected internal void TransformNode([In] IXMLNode stylesheet, ref string output) =>
            base.TransformNode(stylesheet, ref output);

        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) =>
            base.TransformNode(stylesheet, output);
    }
}
