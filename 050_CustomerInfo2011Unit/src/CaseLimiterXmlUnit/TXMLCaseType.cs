/*
 * Wraps one case element of the case-limiter XML as a typed node: State is read from the "state"
 * attribute, and Key, Description1 and Description2 come from the child elements of the same
 * names. Each IXMLNode member is implemented explicitly and forwards to a protected internal
 * method declared with new, and that method calls the TXMLNode base. A call through the IXMLNode
 * interface therefore takes two hops to the base, while a call through a TXMLNode reference
 * reaches the base directly, because new hides the member instead of overriding it.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;

namespace CaseLimiterXmlUnit {
    [TUnitName("CaseLimiterXmlUnit")]
    public partial class TXMLCaseType : Borland.Vcl.TXMLNode, IXMLCaseType, IXMLNode {
        /// <summary>
        /// Forces the unit class's static initialization before this node type is used.
        /// </summary>
        static TXMLCaseType() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterXmlUnit.Units.CaseLimiterXmlUnit).TypeHandle);
        }

        /// <summary>
        /// Binds the wrapper to an existing DOM node under the given parent and owner document.
        /// </summary>
        public TXMLCaseType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) {
        }
        /// <summary>
        /// Builds the node hosted on another node; the base class does the work.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLCaseType(TXMLNode HostNode, [In, DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a Dummy) : base(HostNode, Dummy) {
        }

        /// <summary>
        /// Returns the attribute as an OLE variant object; the typed State property converts such
        /// values to int.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetAttribute([In] string AttrName) {
            return base.GetAttribute(AttrName);
        }

        /// <summary>
        /// Explicit implementation pattern used throughout: the interface member forwards to the
        /// same-named hiding method.
        /// </summary>
        object IXMLNode.GetAttribute(string AttrName) {
            return GetAttribute(AttrName);
        }

        /// <summary>
        /// State's getter reads its value through this attribute list instead of through
        /// GetAttribute.
        /// </summary>
        protected internal new IXMLNodeList GetAttributeNodes() {
            return base.GetAttributeNodes();
        }

        IXMLNodeList IXMLNode.GetAttributeNodes() {
            return GetAttributeNodes();
        }

        /// <summary>
        /// Key, Description1 and Description2 all look up their child element by name in this list.
        /// </summary>
        protected internal new IXMLNodeList GetChildNodes() {
            return base.GetChildNodes();
        }

        IXMLNodeList IXMLNode.GetChildNodes() {
            return GetChildNodes();
        }

        /// <summary>
        /// IndexOrName is a variant, so a position or an element name can be passed.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetChildValue([In, OleVariant] object IndexOrName) {
            return base.GetChildValue(IndexOrName);
        }

        object IXMLNode.GetChildValue(object IndexOrName) {
            return GetChildValue(IndexOrName);
        }

        protected internal new IXMLNodeCollection GetCollection() {
            return base.GetCollection();
        }

        IXMLNodeCollection IXMLNode.GetCollection() {
            return GetCollection();
        }

        /// <summary>
        /// Gives access to the underlying DOM node that the constructor bound.
        /// </summary>
        protected internal new IDOMNode GetDOMNode() {
            return base.GetDOMNode();
        }

        IDOMNode IXMLNode.GetDOMNode() {
            return GetDOMNode();
        }

        protected internal new bool GetHasChildNodes() {
            return base.GetHasChildNodes();
        }

        bool IXMLNode.GetHasChildNodes() {
            return GetHasChildNodes();
        }

        protected internal new bool GetIsTextElement() {
            return base.GetIsTextElement();
        }

        bool IXMLNode.GetIsTextElement() {
            return GetIsTextElement();
        }

        protected internal new string GetLocalName() {
            return base.GetLocalName();
        }

        string IXMLNode.GetLocalName() {
            return GetLocalName();
        }

        protected internal new string GetNamespaceURI() {
            return base.GetNamespaceURI();
        }

        string IXMLNode.GetNamespaceURI() {
            return GetNamespaceURI();
        }

        /// <summary>
        /// Returns the element's name as the base reports it.
        /// </summary>
        protected internal new string GetNodeName() {
            return base.GetNodeName();
        }

        string IXMLNode.GetNodeName() {
            return GetNodeName();
        }

        protected internal new TNodeType GetNodeType() {
            return base.GetNodeType();
        }

        TNodeType IXMLNode.GetNodeType() {
            return GetNodeType();
        }

        /// <summary>
        /// Returns the raw variant node value; no conversion is applied here.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetNodeValue() {
            return base.GetNodeValue();
        }

        object IXMLNode.GetNodeValue() {
            return GetNodeValue();
        }

        /// <summary>
        /// Returns the document that owns the node, as supplied at construction.
        /// </summary>
        protected internal new IXMLDocument GetOwnerDocument() {
            return base.GetOwnerDocument();
        }

        IXMLDocument IXMLNode.GetOwnerDocument() {
            return GetOwnerDocument();
        }

        protected internal new IXMLNode GetParentNode() {
            return base.GetParentNode();
        }

        IXMLNode IXMLNode.GetParentNode() {
            return GetParentNode();
        }

        protected internal new string GetPrefix() {
            return base.GetPrefix();
        }

        string IXMLNode.GetPrefix() {
            return GetPrefix();
        }

        protected internal new bool GetReadOnly() {
            return base.GetReadOnly();
        }

        bool IXMLNode.GetReadOnly() {
            return GetReadOnly();
        }

        protected internal new string GetText() {
            return base.GetText();
        }

        string IXMLNode.GetText() {
            return GetText();
        }

        protected internal new string GetXML() {
            return base.GetXML();
        }

        string IXMLNode.GetXML() {
            return GetXML();
        }

        /// <summary>
        /// State's setter writes through this method, converting the int into a variant first.
        /// </summary>
        protected internal new void SetAttribute([In] string AttrName, [In, OleVariant] object Value) {
            base.SetAttribute(AttrName, Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value) {
            SetAttribute(AttrName, Value);
        }

        /// <summary>
        /// Sets a child element's value by position or name, using the same variant key rules as
        /// GetChildValue.
        /// </summary>
        protected internal new void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value) {
            base.SetChildValue(IndexOrName, Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value) {
            SetChildValue(IndexOrName, Value);
        }

        /// <summary>
        /// The Key and description setters call this on the child element, not on this node.
        /// </summary>
        protected internal new void SetNodeValue([In, OleVariant] object Value) {
            base.SetNodeValue(Value);
        }

        void IXMLNode.SetNodeValue(object Value) {
            SetNodeValue(Value);
        }

        protected internal new void SetReadOnly([In] bool Value) {
            base.SetReadOnly(Value);
        }

        void IXMLNode.SetReadOnly(bool Value) {
            SetReadOnly(Value);
        }

        protected internal new void SetText([In] string Value) {
            base.SetText(Value);
        }

        void IXMLNode.SetText(string Value) {
            SetText(Value);
        }

        /// <summary>
        /// Index defaults to -1, which is passed to the base unchanged.
        /// </summary>
        protected internal new IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, Index);
        }

        IXMLNode IXMLNode.AddChild(string TagName, int Index) {
            return AddChild(TagName, Index);
        }

        /// <summary>
        /// Unlike most members, this namespaced overload has no hiding wrapper and calls the base
        /// directly.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index) {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }

        /// <summary>
        /// Deep selects whether the base copies child nodes too.
        /// </summary>
        protected internal new IXMLNode CloneNode(bool Deep) {
            return base.CloneNode(Deep);
        }

        IXMLNode IXMLNode.CloneNode(bool Deep) {
            return CloneNode(Deep);
        }

        protected internal new void DeclareNamespace([In] string Prefix, [In] string URI) {
            base.DeclareNamespace(Prefix, URI);
        }

        void IXMLNode.DeclareNamespace(string Prefix, string URI) {
            DeclareNamespace(Prefix, URI);
        }

        /// <summary>
        /// Takes either a tag or a prefix and returns the namespace the base finds for it.
        /// </summary>
        protected internal new string FindNamespaceURI([In] string TagOrPrefix) {
            return base.FindNamespaceURI(TagOrPrefix);
        }

        string IXMLNode.FindNamespaceURI(string TagOrPrefix) {
            return FindNamespaceURI(TagOrPrefix);
        }

        /// <summary>
        /// Returns the node that declares the given namespace, as found by the base.
        /// </summary>
        protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI) {
            return base.FindNamespaceDecl(NamespaceURI);
        }

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) {
            return FindNamespaceDecl(NamespaceURI);
        }

        /// <summary>
        /// Namespaced attribute read; the result is a variant, as with GetAttribute.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI) {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }

        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
            return GetAttributeNS(AttrName, NamespaceURI);
        }

        /// <summary>
        /// Checks an attribute by its plain name only.
        /// </summary>
        protected internal new bool HasAttribute([In] string Name) {
            return base.HasAttribute(Name);
        }

        bool IXMLNode.HasAttribute(string Name) {
            return HasAttribute(Name);
        }

        /// <summary>
        /// This namespaced overload also skips a wrapper and goes straight to the base.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI) {
            return base.HasAttribute(Name, NamespaceURI);
        }

        /// <summary>
        /// Returns the following sibling as the base finds it in the parent.
        /// </summary>
        protected internal new IXMLNode NextSibling() {
            return base.NextSibling();
        }

        IXMLNode IXMLNode.NextSibling() {
            return NextSibling();
        }

        protected internal new void Normalize() {
            base.Normalize();
        }

        void IXMLNode.Normalize() {
            Normalize();
        }

        protected internal new IXMLNode PreviousSibling() {
            return base.PreviousSibling();
        }

        IXMLNode IXMLNode.PreviousSibling() {
            return PreviousSibling();
        }

        /// <summary>
        /// Asks the base to refresh the node from its DOM.
        /// </summary>
        protected internal new void Resync() {
            base.Resync();
        }

        void IXMLNode.Resync() {
            Resync();
        }

        /// <summary>
        /// Writes a namespaced attribute; the value is passed as a variant.
        /// </summary>
        protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value) {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value) {
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// This overload returns the transformed output as a string through the ref parameter.
        /// </summary>
        protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output) {
            base.TransformNode(stylesheet, ref output);
        }

        /// <summary>
        /// The interface overload that writes into an IXMLDocument calls the base directly rather
        /// than the string form.
        /// </summary>
        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) {
            base.TransformNode(stylesheet, output);
        }

        /// <summary>
        /// The value is stored as the "state" attribute and converted to and from int through
        /// OleVariantHelper.
        /// </summary>
        int IXMLCaseType.State {
            get {
                // The attribute is found by name in the attribute node list, and its node value is
                // converted to int.
                return OleVariantHelper.op_Implicit(GetAttributeNodes().GetNode(OleVariantHelper.op_Implicit("state")).GetNodeValue());
            }

            // Writes the attribute by name, so the read and write paths for the same attribute
            // differ.
            set {
                SetAttribute("state", OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Key is held as the text of the child element named "key".
        /// </summary>
        string IXMLCaseType.Key {
            get {
                // Reads the element's text content.
                return GetChildNodes().GetNode(OleVariantHelper.op_Implicit("key")).GetText();
            }

            // Writing sets the node value of the existing "key" child, while reading uses its
            // text.
            set {
                GetChildNodes().GetNode(OleVariantHelper.op_Implicit("key")).SetNodeValue(OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Description1 and Description2 use the same property names that the delete dialog formats
        /// into its info caption.
        /// </summary>
        string IXMLCaseType.Description1 {
            get {
                return GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description1")).GetText();
            }

            set {
                GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description1")).SetNodeValue(OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Same read and write paths as Description1, but with the "description2" child element.
        /// </summary>
        string IXMLCaseType.Description2 {
            get {
                return GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description2")).GetText();
            }

            // Writes the node value of the "description2" child, while the getter reads its text.
            set {
                GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description2")).SetNodeValue(OleVariantHelper.op_Implicit(value));
            }
        }
    }
}
