/*
 * Wraps an XML element as a menu item for an attribute. The element's child elements "name" and
 * "id" hold MenuName and AttributeId as their text, and its "used" attribute holds the string
 * "true" or "false". Most of the remaining members forward IXMLNode calls in two steps: an
 * explicit interface member calls a protected internal method of the same name, which calls the
 * TXMLNode base. The two-argument HasAttribute, the namespaced AddChild and the document-output
 * TransformNode are interface-only overloads that skip that middle step and call the base
 * directly.
 */
namespace AccountRowManagerXml {
    using Borland;
    using Borland.Delphi.Units;
    using Borland.Delphi;
    using System;
    using Borland.Vcl;
    using System.Runtime.InteropServices;
    
    
    [TUnitNameAttribute("AccountRowManagerXml")]
    public partial class TXMLAttributeMenuItem : TXMLNode, IXMLAttributeMenuItem, IXMLNode {
        
        /// <summary>
        /// Reads the text of the child element named "name", which is looked up through ChildNodes
        /// by name rather than by position, so its position among the sibling elements does not
        /// matter.
        /// </summary>
        protected internal string get_MenuName() {
            return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("name")).GetText();
        }
        
        /// <summary>
        /// Reads the text of the child element named "id", which is the same lookup as MenuName
        /// with a different tag.
        /// </summary>
        protected internal string get_AttributeId() {
            return this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("id")).GetText();
        }
        
        /// <summary>
        /// Writes MenuName as the text of the "name" child, which is the element that get_MenuName
        /// reads back.
        /// </summary>
        protected internal void set_MenuName(string Value) {
            this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("name")).SetText(Value);
        }
        
        /// <summary>
        /// Writes AttributeId as the text of the "id" child, so a later get_AttributeId returns
        /// this value.
        /// </summary>
        protected internal void set_AttributeId(string Value) {
            this.ChildNodes.GetNode(OleVariantHelper.op_Implicit("id")).SetText(Value);
        }
        
        /// <summary>
        /// Stores the flag as the attribute text "true" or "false" rather than as a boolean, so the
        /// XML holds one of exactly those two literal strings; this class writes "used" but does
        /// not read it.
        /// </summary>
        protected internal void set_Used(bool Value) {
            if (Value) {
                this.SetAttribute("used", OleVariantHelper.op_Implicit("true"));
            }
            else {
                this.SetAttribute("used", OleVariantHelper.op_Implicit("false"));
            }
        }
        
        /// <summary>
        /// Runs the static constructor of the AccountRowManagerXml unit class before this type is
        /// first used, so any unit-level initialization it performs is in place before a menu item
        /// node is built.
        /// </summary>
        static TXMLAttributeMenuItem() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
        }
        
        /// <summary>
        /// Wraps an existing DOM node, linking it to its parent node and owning document through
        /// the base constructor; nothing else is set up here.
        /// </summary>
        public TXMLAttributeMenuItem([InAttribute()] IDOMNode ADOMNode, [InAttribute()] TXMLNode AParentNode, [InAttribute()] TXMLDocument OwnerDoc) : 
                base(ADOMNode, AParentNode, OwnerDoc) {
        }
        
        /// <summary>
        /// Tagged with the identifier CreateHosted, this constructor builds the node on a host node
        /// and passes the options straight to the base; when no options are given, the Default
        /// member of the options type is used.
        /// </summary>
        [TIdentifierAttribute("CreateHosted")]
        public TXMLAttributeMenuItem(TXMLNode HostNode, [InAttribute()] [DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a Options) : 
                base(HostNode, Options) {
        }
        
        /// <summary>
        /// This is the first of the forwarding pairs; it returns whatever the base returns for the
        /// attribute name, and the interface member just below routes IXMLNode callers here.
        /// </summary>
        [return: OleVariant()]
        protected internal object GetAttribute([InAttribute()] string AttrName) {
            return base.GetAttribute(AttrName);
        }
        
        /// <summary>
        /// Explicit interface member; callers holding an IXMLNode reach the protected internal
        /// method above, which then reaches the base, and every later Get/Set pair in this class
        /// follows the same pattern.
        /// </summary>
        object IXMLNode.GetAttribute(string AttrName) {
            return this.GetAttribute(AttrName);
        }
        
        protected internal IXMLNodeList GetAttributeNodes() {
            return base.GetAttributeNodes();
        }
        
        IXMLNodeList IXMLNode.GetAttributeNodes() {
            return this.GetAttributeNodes();
        }
        
        protected internal IXMLNodeList GetChildNodes() {
            return base.GetChildNodes();
        }
        
        IXMLNodeList IXMLNode.GetChildNodes() {
            return this.GetChildNodes();
        }
        
        [return: OleVariant()]
        protected internal object GetChildValue([InAttribute()] [OleVariant()] object IndexOrName) {
            return base.GetChildValue(IndexOrName);
        }
        
        object IXMLNode.GetChildValue(object IndexOrName) {
            return this.GetChildValue(IndexOrName);
        }
        
        protected internal IXMLNodeCollection GetCollection() {
            return base.GetCollection();
        }
        
        IXMLNodeCollection IXMLNode.GetCollection() {
            return this.GetCollection();
        }
        
        protected internal IDOMNode GetDOMNode() {
            return base.GetDOMNode();
        }
        
        IDOMNode IXMLNode.GetDOMNode() {
            return this.GetDOMNode();
        }
        
        protected internal bool GetHasChildNodes() {
            return base.GetHasChildNodes();
        }
        
        bool IXMLNode.GetHasChildNodes() {
            return this.GetHasChildNodes();
        }
        
        protected internal bool GetIsTextElement() {
            return base.GetIsTextElement();
        }
        
        bool IXMLNode.GetIsTextElement() {
            return this.GetIsTextElement();
        }
        
        protected internal string GetLocalName() {
            return base.GetLocalName();
        }
        
        string IXMLNode.GetLocalName() {
            return this.GetLocalName();
        }
        
        protected internal string GetNamespaceURI() {
            return base.GetNamespaceURI();
        }
        
        string IXMLNode.GetNamespaceURI() {
            return this.GetNamespaceURI();
        }
        
        protected internal string GetNodeName() {
            return base.GetNodeName();
        }
        
        string IXMLNode.GetNodeName() {
            return this.GetNodeName();
        }
        
        protected internal TNodeType GetNodeType() {
            return base.GetNodeType();
        }
        
        TNodeType IXMLNode.GetNodeType() {
            return this.GetNodeType();
        }
        
        [return: OleVariant()]
        protected internal object GetNodeValue() {
            return base.GetNodeValue();
        }
        
        object IXMLNode.GetNodeValue() {
            return this.GetNodeValue();
        }
        
        protected internal IXMLDocument GetOwnerDocument() {
            return base.GetOwnerDocument();
        }
        
        IXMLDocument IXMLNode.GetOwnerDocument() {
            return this.GetOwnerDocument();
        }
        
        protected internal IXMLNode GetParentNode() {
            return base.GetParentNode();
        }
        
        IXMLNode IXMLNode.GetParentNode() {
            return this.GetParentNode();
        }
        
        protected internal string GetPrefix() {
            return base.GetPrefix();
        }
        
        string IXMLNode.GetPrefix() {
            return this.GetPrefix();
        }
        
        protected internal bool GetReadOnly() {
            return base.GetReadOnly();
        }
        
        bool IXMLNode.GetReadOnly() {
            return this.GetReadOnly();
        }
        
        protected internal string GetText() {
            return base.GetText();
        }
        
        string IXMLNode.GetText() {
            return this.GetText();
        }
        
        protected internal string GetXML() {
            return base.GetXML();
        }
        
        string IXMLNode.GetXML() {
            return this.GetXML();
        }
        
        /// <summary>
        /// Base attribute writer; set_Used goes through this method, so overriding or changing it
        /// also changes how "used" is stored.
        /// </summary>
        protected internal void SetAttribute([InAttribute()] string AttrName, [InAttribute()] [OleVariant()] object Value) {
            base.SetAttribute(AttrName, Value);
        }
        
        void IXMLNode.SetAttribute(string AttrName, object Value) {
            this.SetAttribute(AttrName, Value);
        }
        
        protected internal void SetChildValue([InAttribute()] [OleVariant()] object IndexOrName, [InAttribute()] [OleVariant()] object Value) {
            base.SetChildValue(IndexOrName, Value);
        }
        
        void IXMLNode.SetChildValue(object IndexOrName, object Value) {
            this.SetChildValue(IndexOrName, Value);
        }
        
        protected internal void SetNodeValue([InAttribute()] [OleVariant()] object Value) {
            base.SetNodeValue(Value);
        }
        
        void IXMLNode.SetNodeValue(object Value) {
            this.SetNodeValue(Value);
        }
        
        protected internal void SetReadOnly([InAttribute()] bool Value) {
            base.SetReadOnly(Value);
        }
        
        void IXMLNode.SetReadOnly(bool Value) {
            this.SetReadOnly(Value);
        }
        
        protected internal void SetText([InAttribute()] string Value) {
            base.SetText(Value);
        }
        
        void IXMLNode.SetText(string Value) {
            this.SetText(Value);
        }
        
        /// <summary>
        /// Index defaults to -1 when not given, and that value is passed to the base unchanged.
        /// </summary>
        protected internal IXMLNode AddChild([InAttribute()] string TagName, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, Index);
        }
        
        IXMLNode IXMLNode.AddChild(string TagName, int Index) {
            return this.AddChild(TagName, Index);
        }
        
        /// <summary>
        /// The namespaced overload exists only on the interface and calls the base directly;
        /// GenPrefix defaults to false and Index to -1.
        /// </summary>
        IXMLNode IXMLNode.AddChild([InAttribute()] string TagName, [InAttribute()] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        
        protected internal IXMLNode CloneNode(bool Deep) {
            return base.CloneNode(Deep);
        }
        
        IXMLNode IXMLNode.CloneNode(bool Deep) {
            return this.CloneNode(Deep);
        }
        
        protected internal void DeclareNamespace([InAttribute()] string Prefix, [InAttribute()] string URI) {
            base.DeclareNamespace(Prefix, URI);
        }
        
        void IXMLNode.DeclareNamespace(string Prefix, string URI) {
            this.DeclareNamespace(Prefix, URI);
        }
        
        protected internal string FindNamespaceURI([InAttribute()] string TagOrPrefix) {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        
        string IXMLNode.FindNamespaceURI(string TagOrPrefix) {
            return this.FindNamespaceURI(TagOrPrefix);
        }
        
        protected internal IXMLNode FindNamespaceDecl([InAttribute()] string NamespaceURI) {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) {
            return this.FindNamespaceDecl(NamespaceURI);
        }
        
        [return: OleVariant()]
        protected internal object GetAttributeNS([InAttribute()] string AttrName, [InAttribute()] string NamespaceURI) {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
            return this.GetAttributeNS(AttrName, NamespaceURI);
        }
        
        protected internal bool HasAttribute([InAttribute()] string Name) {
            return base.HasAttribute(Name);
        }
        
        bool IXMLNode.HasAttribute(string Name) {
            return this.HasAttribute(Name);
        }
        
        /// <summary>
        /// The namespaced HasAttribute is reachable only through IXMLNode and goes straight to the
        /// base, unlike the one-argument form above it.
        /// </summary>
        bool IXMLNode.HasAttribute([InAttribute()] string Name, [InAttribute()] string NamespaceURI) {
            return base.HasAttribute(Name, NamespaceURI);
        }
        
        protected internal IXMLNode NextSibling() {
            return base.NextSibling();
        }
        
        IXMLNode IXMLNode.NextSibling() {
            return this.NextSibling();
        }
        
        protected internal void Normalize() {
            base.Normalize();
        }
        
        void IXMLNode.Normalize() {
            this.Normalize();
        }
        
        protected internal IXMLNode PreviousSibling() {
            return base.PreviousSibling();
        }
        
        IXMLNode IXMLNode.PreviousSibling() {
            return this.PreviousSibling();
        }
        
        protected internal void Resync() {
            base.Resync();
        }
        
        void IXMLNode.Resync() {
            this.Resync();
        }
        
        protected internal void SetAttributeNS([InAttribute()] string AttrName, [InAttribute()] string NamespaceURI, [InAttribute()] [OleVariant()] object Value) {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value) {
            this.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        
        /// <summary>
        /// Hands the string output by reference to the base transform, so the caller's variable
        /// receives the result.
        /// </summary>
        protected internal void TransformNode([InAttribute()] IXMLNode stylesheet, ref string output) {
            base.TransformNode(stylesheet, ref output);
        }
        
        /// <summary>
        /// The overload that writes into an IXMLDocument is reachable only through the interface
        /// and calls the base directly.
        /// </summary>
        void IXMLNode.TransformNode([InAttribute()] IXMLNode stylesheet, [InAttribute()] IXMLDocument output) {
            base.TransformNode(stylesheet, output);
        }
    }
}
