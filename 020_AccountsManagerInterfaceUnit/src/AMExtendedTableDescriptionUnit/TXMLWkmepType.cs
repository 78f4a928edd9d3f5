/*
 * Binds an XML element that holds a "table-list" child to a typed node class built on the VCL XML
 * framework. After construction the node registers TXMLTablelistType as the class for "table-list"
 * children, so the Tablelist property can fetch that child through ChildNodes and cast it to
 * IXMLTablelistType. Most other IXMLNode members are handled in pairs. An explicit interface
 * method calls a protected internal method that hides the inherited one, and that method calls the
 * base TXMLNode implementation. Calls made through the interface and calls made from inside the
 * assembly or a subclass therefore end in the same inherited code.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace AMExtendedTableDescriptionUnit
{
    [TUnitName("AMExtendedTableDescriptionUnit")]
    public class TXMLWkmepType : Borland.Vcl.TXMLNode, IXMLWkmepType, IXMLNode
    {
        /// <summary>
        /// The child is looked up by the tag "table-list" on every read and is not cached. The cast
        /// to IXMLTablelistType only holds because AfterConstruction registered TXMLTablelistType
        /// for that tag, so the child is built as that class rather than as a plain node.
        /// </summary>
        IXMLTablelistType IXMLWkmepType.Tablelist
        {
            get
            {
                IXMLTablelistType Result;

                // op_Implicit turns the tag string into the variant key that GetNode expects,
                // since GetNode takes either a name or an index as an OleVariant.
                Result = (IXMLTablelistType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("table-list"));
                return Result;
            }
        }

        /// <summary>
        /// Maps the "table-list" tag to TXMLTablelistType. The mapping is registered before
        /// base.AfterConstruction runs, so it is already in effect for anything that base step
        /// does. Without this registration, the cast in Tablelist would meet a generic node and
        /// fail.
        /// </summary>
        public override void AfterConstruction()
        {
            RegisterChildNode("table-list", TXMLTablelistType.MetaTXMLTablelistType.Instance, "");
            base.AfterConstruction();
        }

        /// <summary>
        /// Wraps an existing DOM node, with AParentNode as its parent and OwnerDoc as the owning
        /// document. All three are passed to the TXMLNode base unchanged.
        /// </summary>
        public TXMLWkmepType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc)
        {
        }

        /// <summary>
        /// The hosted form builds the node on top of HostNode and passes AddOption, which defaults
        /// to 0, straight to the base. The TIdentifier attribute exposes this constructor under the
        /// name CreateHosted.
        /// </summary>
        [TIdentifier("CreateHosted")]
        public TXMLWkmepType(Borland.Vcl.TXMLNode HostNode, TXMLNode.__n067d0dea821bcc8cf9e4e63a AddOption = 0) : base(HostNode, AddOption)
        {
        }
        /// <summary>
        /// This pair sets the pattern for the pairs below. Each protected internal method hides the
        /// inherited member with new and only calls base. The explicit IXMLNode member that follows
        /// it calls that method, so both routes reach the same base behaviour and the node adds no
        /// logic of its own.
        /// </summary>
        protected internal new object GetAttribute(string AttrName)
        {
            return base.GetAttribute(AttrName);
        }
        object IXMLNode.GetAttribute(string AttrName)
        {
            return GetAttribute(AttrName);
        }
        protected internal new IXMLNodeList GetAttributeNodes()
        {
            return base.GetAttributeNodes();
        }
        IXMLNodeList IXMLNode.GetAttributeNodes()
        {
            return GetAttributeNodes();
        }
        protected internal new IXMLNodeList GetChildNodes()
        {
            return base.GetChildNodes();
        }
        IXMLNodeList IXMLNode.GetChildNodes()
        {
            return GetChildNodes();
        }
        protected internal new object GetChildValue(object IndexOrName)
        {
            return base.GetChildValue(IndexOrName);
        }
        object IXMLNode.GetChildValue(object IndexOrName)
        {
            return GetChildValue(IndexOrName);
        }
        protected internal new IXMLNodeCollection GetCollection()
        {
            return base.GetCollection();
        }
        IXMLNodeCollection IXMLNode.GetCollection()
        {
            return GetCollection();
        }
        protected internal new IDOMNode GetDOMNode()
        {
            return base.GetDOMNode();
        }
        IDOMNode IXMLNode.GetDOMNode()
        {
            return GetDOMNode();
        }
        protected internal new bool GetHasChildNodes()
        {
            return base.GetHasChildNodes();
        }
        bool IXMLNode.GetHasChildNodes()
        {
            return GetHasChildNodes();
        }
        protected internal new bool GetIsTextElement()
        {
            return base.GetIsTextElement();
        }
        bool IXMLNode.GetIsTextElement()
        {
            return GetIsTextElement();
        }
        protected internal new string GetLocalName()
        {
            return base.GetLocalName();
        }
        string IXMLNode.GetLocalName()
        {
            return GetLocalName();
        }
        protected internal new string GetNamespaceURI()
        {
            return base.GetNamespaceURI();
        }
        string IXMLNode.GetNamespaceURI()
        {
            return GetNamespaceURI();
        }
        protected internal new string GetNodeName()
        {
            return base.GetNodeName();
        }
        string IXMLNode.GetNodeName()
        {
            return GetNodeName();
        }
        protected internal new TNodeType GetNodeType()
        {
            return base.GetNodeType();
        }
        TNodeType IXMLNode.GetNodeType()
        {
            return GetNodeType();
        }
        protected internal new object GetNodeValue()
        {
            return base.GetNodeValue();
        }
        object IXMLNode.GetNodeValue()
        {
            return GetNodeValue();
        }
        protected internal new IXMLDocument GetOwnerDocument()
        {
            return base.GetOwnerDocument();
        }
        IXMLDocument IXMLNode.GetOwnerDocument()
        {
            return GetOwnerDocument();
        }
        protected internal new IXMLNode GetParentNode()
        {
            return base.GetParentNode();
        }
        IXMLNode IXMLNode.GetParentNode()
        {
            return GetParentNode();
        }
        protected internal new string GetPrefix()
        {
            return base.GetPrefix();
        }
        string IXMLNode.GetPrefix()
        {
            return GetPrefix();
        }
        protected internal new bool GetReadOnly()
        {
            return base.GetReadOnly();
        }
        bool IXMLNode.GetReadOnly()
        {
            return GetReadOnly();
        }
        protected internal new string GetText()
        {
            return base.GetText();
        }
        string IXMLNode.GetText()
        {
            return GetText();
        }
        protected internal new string GetXML()
        {
            return base.GetXML();
        }
        string IXMLNode.GetXML()
        {
            return GetXML();
        }
        protected internal new void SetAttribute(string AttrName, object Value)
        {
            base.SetAttribute(AttrName, Value);
        }
        void IXMLNode.SetAttribute(string AttrName, object Value)
        {
             SetAttribute(AttrName, Value);
        }
        protected internal new void SetChildValue(object IndexOrName, object Value)
        {
            base.SetChildValue(IndexOrName, Value);
        }
        void IXMLNode.SetChildValue(object IndexOrName, object Value)
        {
             SetChildValue(IndexOrName, Value);
        }
        protected internal new void SetNodeValue(object Value)
        {
            base.SetNodeValue(Value);
        }
        void IXMLNode.SetNodeValue(object Value)
        {
             SetNodeValue(Value);
        }
        protected internal new void SetReadOnly(bool Value)
        {
            base.SetReadOnly(Value);
        }
        void IXMLNode.SetReadOnly(bool Value)
        {
             SetReadOnly(Value);
        }
        protected internal new void SetText(string Value)
        {
            base.SetText(Value);
        }
        void IXMLNode.SetText(string Value)
        {
             SetText(Value);
        }
        /// <summary>
        /// Index defaults to -1 here and is passed to base.AddChild unchanged. The explicit
        /// interface version that follows has no default, so callers going through IXMLNode must
        /// supply the index themselves.
        /// </summary>
        protected internal new IXMLNode AddChild(string TagName, int Index = -1)
        {
            return base.AddChild(TagName, Index);
        }
        IXMLNode IXMLNode.AddChild(string TagName, int Index)
        {
            return AddChild(TagName, Index);
        }
        /// <summary>
        /// This namespace-aware overload has no hiding method. It goes straight to base.AddChild,
        /// passing NamespaceURI, GenPrefix and Index as given.
        /// </summary>
        IXMLNode IXMLNode.AddChild(string TagName, string NamespaceURI, bool GenPrefix, int Index)
        {
            return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
        }
        protected internal new IXMLNode CloneNode(bool Deep)
        {
            return base.CloneNode(Deep);
        }
        IXMLNode IXMLNode.CloneNode(bool Deep)
        {
            return CloneNode(Deep);
        }
        protected internal new void DeclareNamespace(string Prefix, string URI)
        {
            base.DeclareNamespace(Prefix, URI);
        }
        void IXMLNode.DeclareNamespace(string Prefix, string URI)
        {
             DeclareNamespace(Prefix, URI);
        }
        protected internal new string FindNamespaceURI(string TagOrPrefix)
        {
            return base.FindNamespaceURI(TagOrPrefix);
        }
        string IXMLNode.FindNamespaceURI(string TagOrPrefix)
        {
            return FindNamespaceURI(TagOrPrefix);
        }
        protected internal new IXMLNode FindNamespaceDecl(string NamespaceURI)
        {
            return base.FindNamespaceDecl(NamespaceURI);
        }
        IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
        {
            return FindNamespaceDecl(NamespaceURI);
        }
        protected internal new object GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return base.GetAttributeNS(AttrName, NamespaceURI);
        }
        object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
        {
            return GetAttributeNS(AttrName, NamespaceURI);
        }
        protected internal new bool HasAttribute(string Name)
        {
            return base.HasAttribute(Name);
        }
        bool IXMLNode.HasAttribute(string Name)
        {
            return HasAttribute(Name);
        }
        /// <summary>
        /// Like the namespace-aware AddChild, this two-argument HasAttribute skips the wrapper
        /// layer and calls the base directly.
        /// </summary>
        bool IXMLNode.HasAttribute(string Name, string NamespaceURI)
        {
            return base.HasAttribute(Name, NamespaceURI);
        }
        protected internal new IXMLNode NextSibling()
        {
            return base.NextSibling();
        }
        IXMLNode IXMLNode.NextSibling()
        {
            return NextSibling();
        }
        protected internal new void Normalize()
        {
            base.Normalize();
        }
        void IXMLNode.Normalize()
        {
             Normalize();
        }
        protected internal new IXMLNode PreviousSibling()
        {
            return base.PreviousSibling();
        }
        IXMLNode IXMLNode.PreviousSibling()
        {
            return PreviousSibling();
        }
        protected internal new void Resync()
        {
            base.Resync();
        }
        void IXMLNode.Resync()
        {
             Resync();
        }
        protected internal new void SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
            base.SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
        {
             SetAttributeNS(AttrName, NamespaceURI, Value);
        }
        /// <summary>
        /// The transformation result comes back through the ref parameter output. Whatever the base
        /// writes there replaces the caller's string.
        /// </summary>
        protected internal new void TransformNode(IXMLNode stylesheet, ref string output)
        {
            base.TransformNode(stylesheet, ref output);
        }
        /// <summary>
        /// The overload that writes into an IXMLDocument calls the base directly and has no hiding
        /// method in between.
        /// </summary>
        void IXMLNode.TransformNode(IXMLNode stylesheet, IXMLDocument output)
        {
            base.TransformNode(stylesheet, output);
        }
    }
}
