/*
 * XML node class over the TXMLNode base. Every IXMLNode member is implemented explicitly and hands
 * its arguments to the base, mostly through a protected internal method of the same name whose
 * only work is the base call. Because the class lists IXMLNode again in its own base list, calls
 * made through that interface land on these explicit members and then reach the base. Code in the
 * assembly or in subclasses can reach the same behaviour through the wrappers. A few
 * namespace-aware members and the document form of TransformNode have no wrapper and call the base
 * directly.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace StructuredInfoXml;

[TUnitName("StructuredInfoXml")]
public partial class TXMLRowType : TXMLNode, IXMLRowType, IXMLNode
{
    /// <summary>
    /// Makes the StructuredInfoXml unit initialize before the first instance is built or any static
    /// member is used.
    /// </summary>
    static TXMLRowType()
    {
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoXml.Units.StructuredInfoXml).TypeHandle);
    }

    /// <summary>
    /// Wraps an existing DOM node. ADOMNode, AParentNode and OwnerDoc go to the base unchanged, and
    /// this constructor adds no work of its own.
    /// </summary>
    public TXMLRowType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(
        ADOMNode, AParentNode, OwnerDoc)
    {
    }

    /// <summary>
    /// Exposed under the identifier CreateHosted. It builds the node on HostNode, and HostOptions
    /// defaults to __n067d0dea821bcc8cf9e4e63a.Default when omitted.
    /// </summary>
    [TIdentifier("CreateHosted")]
    public TXMLRowType(TXMLNode HostNode, [In] [DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a HostOptions) : base(HostNode, HostOptions)
    {
    }

    /// <summary>
    /// The attribute value comes back from the base as an OLE variant object, and the explicit
    /// IXMLNode member below returns it unchanged.
    /// </summary>
    [return: OleVariant]
    protected internal object GetAttribute([In] string AttrName) => base.GetAttribute(AttrName);

    object IXMLNode.GetAttribute(string AttrName)
    {
        return GetAttribute(AttrName);
    }

    protected internal IXMLNodeList GetAttributeNodes() => base.GetAttributeNodes();

    IXMLNodeList IXMLNode.GetAttributeNodes()
    {
        return GetAttributeNodes();
    }

    protected internal IXMLNodeList GetChildNodes() => base.GetChildNodes();

    IXMLNodeList IXMLNode.GetChildNodes()
    {
        return GetChildNodes();
    }

    [return: OleVariant]
    protected internal object GetChildValue([In] [OleVariant] object IndexOrName) => base.GetChildValue(IndexOrName);

    object IXMLNode.GetChildValue(object IndexOrName)
    {
        return GetChildValue(IndexOrName);
    }

    protected internal IXMLNodeCollection GetCollection() => base.GetCollection();

    IXMLNodeCollection IXMLNode.GetCollection()
    {
        return GetCollection();
    }

    protected internal IDOMNode GetDOMNode() => base.GetDOMNode();

    IDOMNode IXMLNode.GetDOMNode()
    {
        return GetDOMNode();
    }

    protected internal bool GetHasChildNodes() => base.GetHasChildNodes();

    bool IXMLNode.GetHasChildNodes()
    {
        return GetHasChildNodes();
    }

    protected internal bool GetIsTextElement() => base.GetIsTextElement();

    bool IXMLNode.GetIsTextElement()
    {
        return GetIsTextElement();
    }

    protected internal string GetLocalName() => base.GetLocalName();

    string IXMLNode.GetLocalName()
    {
        return GetLocalName();
    }

    protected internal string GetNamespaceURI() => base.GetNamespaceURI();

    string IXMLNode.GetNamespaceURI()
    {
        return GetNamespaceURI();
    }

    protected internal string GetNodeName() => base.GetNodeName();

    string IXMLNode.GetNodeName()
    {
        return GetNodeName();
    }

    protected internal TNodeType GetNodeType() => base.GetNodeType();

    TNodeType IXMLNode.GetNodeType()
    {
        return GetNodeType();
    }

    [return: OleVariant]
    protected internal object GetNodeValue() => base.GetNodeValue();

    object IXMLNode.GetNodeValue()
    {
        return GetNodeValue();
    }

    protected internal IXMLDocument GetOwnerDocument() => base.GetOwnerDocument();

    IXMLDocument IXMLNode.GetOwnerDocument()
    {
        return GetOwnerDocument();
    }

    protected internal IXMLNode GetParentNode() => base.GetParentNode();

    IXMLNode IXMLNode.GetParentNode()
    {
        return GetParentNode();
    }

    protected internal string GetPrefix() => base.GetPrefix();

    string IXMLNode.GetPrefix()
    {
        return GetPrefix();
    }

    protected internal bool GetReadOnly() => base.GetReadOnly();

    bool IXMLNode.GetReadOnly()
    {
        return GetReadOnly();
    }

    protected internal string GetText() => base.GetText();

    string IXMLNode.GetText()
    {
        return GetText();
    }

    protected internal string GetXML() => base.GetXML();

    string IXMLNode.GetXML()
    {
        return GetXML();
    }

    /// <summary>
    /// AttrName and the OLE variant Value go to the base unchanged; this wrapper performs no
    /// conversion.
    /// </summary>
    protected internal void SetAttribute([In] string AttrName, [In] [OleVariant] object Value)
        => base.SetAttribute(AttrName, Value);

    void IXMLNode.SetAttribute(string AttrName, object Value)
    {
        SetAttribute(AttrName, Value);
    }

    /// <summary>
    /// Both IndexOrName and Value are OLE variant objects, handed to the base exactly as received.
    /// </summary>
    protected internal void SetChildValue([In] [OleVariant] object IndexOrName, [In] [OleVariant] object Value)
        => base.SetChildValue(IndexOrName, Value);

    void IXMLNode.SetChildValue(object IndexOrName, object Value)
    {
        SetChildValue(IndexOrName, Value);
    }

    protected internal void SetNodeValue([In] [OleVariant] object Value) => base.SetNodeValue(Value);

    void IXMLNode.SetNodeValue(object Value)
    {
        SetNodeValue(Value);
    }

    protected internal void SetReadOnly([In] bool Value) => base.SetReadOnly(Value);

    void IXMLNode.SetReadOnly(bool Value)
    {
        SetReadOnly(Value);
    }

    protected internal void SetText([In] string Value) => base.SetText(Value);

    void IXMLNode.SetText(string Value)
    {
        SetText(Value);
    }

    /// <summary>
    /// TagName and Index, which defaults to -1, are passed to the base unchanged.
    /// </summary>
    protected internal IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index)
        => base.AddChild(TagName, Index);

    IXMLNode IXMLNode.AddChild(string TagName, int Index)
    {
        return AddChild(TagName, Index);
    }

    /// <summary>
    /// This namespace overload has no protected internal wrapper and calls the base directly, so it
    /// can only be reached through an IXMLNode reference.
    /// </summary>
    IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI,
        [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index)
        => base.AddChild(TagName, NamespaceURI, GenPrefix, Index);

    /// <summary>
    /// Deep is passed through unchanged, so how much of the subtree is copied is decided by the
    /// base.
    /// </summary>
    protected internal IXMLNode CloneNode(bool Deep) => base.CloneNode(Deep);

    IXMLNode IXMLNode.CloneNode(bool Deep)
    {
        return CloneNode(Deep);
    }

    /// <summary>
    /// Prefix and URI go to the base as given; the namespace lookups below likewise pass their
    /// argument straight through.
    /// </summary>
    protected internal void DeclareNamespace([In] string Prefix, [In] string URI) => base.DeclareNamespace(Prefix, URI);

    void IXMLNode.DeclareNamespace(string Prefix, string URI)
    {
        DeclareNamespace(Prefix, URI);
    }

    protected internal string FindNamespaceURI([In] string TagOrPrefix) => base.FindNamespaceURI(TagOrPrefix);

    string IXMLNode.FindNamespaceURI(string TagOrPrefix)
    {
        return FindNamespaceURI(TagOrPrefix);
    }

    protected internal IXMLNode FindNamespaceDecl([In] string NamespaceURI) => base.FindNamespaceDecl(NamespaceURI);

    IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI)
    {
        return FindNamespaceDecl(NamespaceURI);
    }

    /// <summary>
    /// Looks up AttrName within NamespaceURI through the base and returns the OLE variant object it
    /// yields.
    /// </summary>
    [return: OleVariant]
    protected internal object GetAttributeNS([In] string AttrName, [In] string NamespaceURI) =>
        base.GetAttributeNS(AttrName, NamespaceURI);

    object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI)
    {
        return GetAttributeNS(AttrName, NamespaceURI);
    }

    protected internal bool HasAttribute([In] string Name) => base.HasAttribute(Name);

    bool IXMLNode.HasAttribute(string Name)
    {
        return HasAttribute(Name);
    }

    /// <summary>
    /// Like the namespace AddChild, this namespace-aware HasAttribute has no wrapper and is
    /// reachable only through IXMLNode.
    /// </summary>
    bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI) => base.HasAttribute(Name, NamespaceURI);

    protected internal IXMLNode NextSibling() => base.NextSibling();

    IXMLNode IXMLNode.NextSibling()
    {
        return NextSibling();
    }

    protected internal void Normalize() => base.Normalize();

    void IXMLNode.Normalize()
    {
        Normalize();
    }

    protected internal IXMLNode PreviousSibling() => base.PreviousSibling();

    IXMLNode IXMLNode.PreviousSibling()
    {
        return PreviousSibling();
    }

    protected internal void Resync() => base.Resync();

    void IXMLNode.Resync()
    {
        Resync();
    }

    protected internal void SetAttributeNS([In] string AttrName, [In] string NamespaceURI,
        [In] [OleVariant] object Value) => base.SetAttributeNS(AttrName, NamespaceURI, Value);

    void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value)
    {
        SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    /// <summary>
    /// The IXMLNode member below takes an IXMLDocument and calls the base directly. This overload
    /// writes its result into the ref output string and is reachable only through the class.
    /// </summary>
    protected internal void TransformNode([In] IXMLNode stylesheet, ref string output)
        => base.TransformNode(stylesheet, ref output);

    void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) => base.TransformNode(stylesheet, output);
}
