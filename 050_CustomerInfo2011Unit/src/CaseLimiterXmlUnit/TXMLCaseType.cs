using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;

namespace CaseLimiterXmlUnit {
    /// <summary>
    /// Wraps one case element of the licence XML. State is an attribute; Key, Description1 and
    /// Description2 are child elements of the same node.
    /// </summary>
    [TUnitName("CaseLimiterXmlUnit")]
    public partial class TXMLCaseType : Borland.Vcl.TXMLNode, IXMLCaseType, IXMLNode {
        /// <summary>
        /// Runs the unit's class constructor first, so unit-level initialisation is done before any
        /// case node is used.
        /// </summary>
        static TXMLCaseType() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterXmlUnit.Units.CaseLimiterXmlUnit).TypeHandle);
        }

        /// <summary>
        /// Wraps an existing DOM node. The parent and owner document are passed through unchanged
        /// to TXMLNode.
        /// </summary>
        public TXMLCaseType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) {
        }
        [TIdentifier("CreateHosted")]
        public TXMLCaseType(TXMLNode HostNode, [In, DefaultParameterValue((TXMLNode.__n067d0dea821bcc8cf9e4e63a)0)] TXMLNode.__n067d0dea821bcc8cf9e4e63a Dummy) : base(HostNode, Dummy) {
        }

        /// <summary>
        /// Each protected member below hides the TXMLNode member with "new" and calls the base. The
        /// explicit IXMLNode member after it calls the hiding member. That way, calls through
        /// either interface reach the same TXMLNode behaviour.
        /// </summary>
        [return: OleVariant]
        protected internal new object GetAttribute([In] string AttrName) {
            object RESULT = base.GetAttribute(AttrName);
            return RESULT;
        }

        object IXMLNode.GetAttribute(string AttrName) {
            return GetAttribute(AttrName);
        }

        protected internal new IXMLNodeList GetAttributeNodes() {
            IXMLNodeList RESULT = base.GetAttributeNodes();
            return RESULT;
        }

        IXMLNodeList IXMLNode.GetAttributeNodes() {
            return GetAttributeNodes();
        }

        protected internal new IXMLNodeList GetChildNodes() {
            IXMLNodeList RESULT = base.GetChildNodes();
            return RESULT;
        }

        IXMLNodeList IXMLNode.GetChildNodes() {
            return GetChildNodes();
        }

        [return: OleVariant]
        protected internal new object GetChildValue([In, OleVariant] object IndexOrName) {
            object RESULT = base.GetChildValue(IndexOrName);
            return RESULT;
        }

        object IXMLNode.GetChildValue(object IndexOrName) {
            return GetChildValue(IndexOrName);
        }

        protected internal new IXMLNodeCollection GetCollection() {
            IXMLNodeCollection RESULT = base.GetCollection();
            return RESULT;
        }

        IXMLNodeCollection IXMLNode.GetCollection() {
            return GetCollection();
        }

        protected internal new IDOMNode GetDOMNode() {
            IDOMNode RESULT = base.GetDOMNode();
            return RESULT;
        }

        IDOMNode IXMLNode.GetDOMNode() {
            return GetDOMNode();
        }

        protected internal new bool GetHasChildNodes() {
            bool RESULT = base.GetHasChildNodes();
            return RESULT;
        }

        bool IXMLNode.GetHasChildNodes() {
            return GetHasChildNodes();
        }

        protected internal new bool GetIsTextElement() {
            bool RESULT = base.GetIsTextElement();
            return RESULT;
        }

        bool IXMLNode.GetIsTextElement() {
            return GetIsTextElement();
        }

        protected internal new string GetLocalName() {
            string RESULT = base.GetLocalName();
            return RESULT;
        }

        string IXMLNode.GetLocalName() {
            return GetLocalName();
        }

        protected internal new string GetNamespaceURI() {
            string RESULT = base.GetNamespaceURI();
            return RESULT;
        }

        string IXMLNode.GetNamespaceURI() {
            return GetNamespaceURI();
        }

        protected internal new string GetNodeName() {
            string RESULT = base.GetNodeName();
            return RESULT;
        }

        string IXMLNode.GetNodeName() {
            return GetNodeName();
        }

        protected internal new TNodeType GetNodeType() {
            TNodeType RESULT = base.GetNodeType();
            return RESULT;
        }

        TNodeType IXMLNode.GetNodeType() {
            return GetNodeType();
        }

        [return: OleVariant]
        protected internal new object GetNodeValue() {
            object RESULT = base.GetNodeValue();
            return RESULT;
        }

        object IXMLNode.GetNodeValue() {
            return GetNodeValue();
        }

        protected internal new IXMLDocument GetOwnerDocument() {
            IXMLDocument RESULT = base.GetOwnerDocument();
            return RESULT;
        }

        IXMLDocument IXMLNode.GetOwnerDocument() {
            return GetOwnerDocument();
        }

        protected internal new IXMLNode GetParentNode() {
            IXMLNode RESULT = base.GetParentNode();
            return RESULT;
        }

        IXMLNode IXMLNode.GetParentNode() {
            return GetParentNode();
        }

        protected internal new string GetPrefix() {
            string RESULT = base.GetPrefix();
            return RESULT;
        }

        string IXMLNode.GetPrefix() {
            return GetPrefix();
        }

        protected internal new bool GetReadOnly() {
            bool RESULT = base.GetReadOnly();
            return RESULT;
        }

        bool IXMLNode.GetReadOnly() {
            return GetReadOnly();
        }

        protected internal new string GetText() {
            string RESULT = base.GetText();
            return RESULT;
        }

        string IXMLNode.GetText() {
            return GetText();
        }

        protected internal new string GetXML() {
            string RESULT = base.GetXML();
            return RESULT;
        }

        string IXMLNode.GetXML() {
            return GetXML();
        }

        protected internal new void SetAttribute([In] string AttrName, [In, OleVariant] object Value) {
            base.SetAttribute(AttrName, Value);
        }

        void IXMLNode.SetAttribute(string AttrName, object Value) {
            SetAttribute(AttrName, Value);
        }

        protected internal new void SetChildValue([In, OleVariant] object IndexOrName, [In, OleVariant] object Value) {
            base.SetChildValue(IndexOrName, Value);
        }

        void IXMLNode.SetChildValue(object IndexOrName, object Value) {
            SetChildValue(IndexOrName, Value);
        }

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
        /// An Index of -1 is passed through to the base unchanged as the default.
        /// </summary>
        protected internal new IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index) {
            IXMLNode RESULT = base.AddChild(TagName, Index);
            return RESULT;
        }

        IXMLNode IXMLNode.AddChild(string TagName, int Index) {
            return AddChild(TagName, Index);
        }

        /// <summary>
        /// This namespace-aware overload has no hiding member and calls the base directly.
        /// </summary>
        IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index) {
            IXMLNode RESULT = base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
            return RESULT;
        }

        protected internal new IXMLNode CloneNode(bool Deep) {
            IXMLNode RESULT = base.CloneNode(Deep);
            return RESULT;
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

        protected internal new string FindNamespaceURI([In] string TagOrPrefix) {
            string RESULT = base.FindNamespaceURI(TagOrPrefix);
            return RESULT;
        }

        string IXMLNode.FindNamespaceURI(string TagOrPrefix) {
            return FindNamespaceURI(TagOrPrefix);
        }

        protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI) {
            IXMLNode RESULT = base.FindNamespaceDecl(NamespaceURI);
            return RESULT;
        }

        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) {
            return FindNamespaceDecl(NamespaceURI);
        }

        [return: OleVariant]
        protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI) {
            object RESULT = base.GetAttributeNS(AttrName, NamespaceURI);
            return RESULT;
        }

        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
            return GetAttributeNS(AttrName, NamespaceURI);
        }

        protected internal new bool HasAttribute([In] string Name) {
            bool RESULT = base.HasAttribute(Name);
            return RESULT;
        }

        bool IXMLNode.HasAttribute(string Name) {
            return HasAttribute(Name);
        }

        /// <summary>
        /// This namespace-aware overload calls the base directly, bypassing the one-argument
        /// HasAttribute wrapper.
        /// </summary>
        bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI) {
            bool RESULT = base.HasAttribute(Name, NamespaceURI);
            return RESULT;
        }

        protected internal new IXMLNode NextSibling() {
            IXMLNode RESULT = base.NextSibling();
            return RESULT;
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
            IXMLNode RESULT = base.PreviousSibling();
            return RESULT;
        }

        IXMLNode IXMLNode.PreviousSibling() {
            return PreviousSibling();
        }

        protected internal new void Resync() {
            base.Resync();
        }

        void IXMLNode.Resync() {
            Resync();
        }

        protected internal new void SetAttributeNS([In] string AttrName, [In] string NamespaceURI, [In, OleVariant] object Value) {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value) {
            SetAttributeNS(AttrName, NamespaceURI, Value);
        }

        /// <summary>
        /// There are two TransformNode forms. This one writes the result into a string; the
        /// interface form below writes into an IXMLDocument.
        /// </summary>
        protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output) {
            base.TransformNode(stylesheet, ref output);
        }

        void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) {
            base.TransformNode(stylesheet, output);
        }

        /// <summary>
        /// Reads the "state" attribute through the attribute node list, but writes it with
        /// SetAttribute. The getter needs the attribute to exist already; the setter can create it.
        /// </summary>
        int IXMLCaseType.State {
            get {
                // The attribute value arrives as an OLE variant and is converted to int.
                int RESULT = OleVariantHelper.op_Implicit(GetAttributeNodes().GetNode(OleVariantHelper.op_Implicit("state")).GetNodeValue());
                return RESULT;
            }

            set {
                SetAttribute("state", (object) OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Looks up the "key" child by name. The getter reads its text and the setter replaces its
        /// node value, so the child element must already exist.
        /// </summary>
        string IXMLCaseType.Key {
            get {
                string RESULT = GetChildNodes().GetNode(OleVariantHelper.op_Implicit("key")).GetText();
                return RESULT;
            }

            set {
                GetChildNodes().GetNode(OleVariantHelper.op_Implicit("key")).SetNodeValue(OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Same lookup pattern as Key, on the "description1" child.
        /// </summary>
        string IXMLCaseType.Description1 {
            get {
                string RESULT = GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description1")).GetText();
                return RESULT;
            }

            set {
                GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description1")).SetNodeValue(OleVariantHelper.op_Implicit(value));
            }
        }

        /// <summary>
        /// Same lookup pattern as Key, on the "description2" child.
        /// </summary>
        string IXMLCaseType.Description2 {
            get {
                string RESULT = GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description2")).GetText();
                return RESULT;
            }

            set {
                GetChildNodes().GetNode(OleVariantHelper.op_Implicit("description2")).SetNodeValue(OleVariantHelper.op_Implicit(value));
            }
        }
    }
}
