/*
 * Wraps an XML collection element whose items are KeyRatio child elements. It provides typed Add,
 * Insert and indexed access, plus a version attribute. AfterConstruction sets the item tag, item
 * interface and child node class before the base finishes constructing, and the typed members cast
 * their results to IXMLKeyRatioType on the basis of that setup. The other members implement
 * IXMLNode and IXMLNodeCollection explicitly. Most explicit members call a protected internal
 * method of the same name, which passes straight to the TXMLNodeCollection base, so behaviour
 * comes from the base and only the access path differs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;



using Borland.Delphi;
using Borland.Vcl;

namespace KeyRatioXml {
  /// <summary>
  /// IXMLNode and IXMLNodeCollection are listed beside IXMLKeyRatioDefaultType so that their
  /// members can be implemented explicitly below.
  /// </summary>
  [TUnitNameAttribute("KeyRatioXml")]
  public class TXMLKeyRatioDefaultType: TXMLNodeCollection, IXMLKeyRatioDefaultType, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLNodeCollection {
    /// <summary>
    /// Passing -1 to AddItem appends a new KeyRatio element after the existing items and returns it
    /// through its typed interface.
    /// </summary>
    protected internal IXMLKeyRatioType Add() {
      return ((IXMLKeyRatioType)(this.AddItem(-1)));
    }

    /// <summary>
    /// This explicit member only forwards to the protected internal Add, so any change made there
    /// applies to both access paths.
    /// </summary>
    IXMLKeyRatioType IXMLKeyRatioDefaultType.Add() {
      return this.Add();
    }

    /// <summary>
    /// Creates the new element at position Index among the items instead of at the end. The cast
    /// depends on the item interface set in AfterConstruction.
    /// </summary>
    protected internal IXMLKeyRatioType Insert([System.Runtime.InteropServices.In] int Index) {
      return ((IXMLKeyRatioType)(this.AddItem(Index)));
    }

    IXMLKeyRatioType IXMLKeyRatioDefaultType.Insert(int Index) {
      return this.Insert(Index);
    }

    /// <summary>
    /// Registers TXMLKeyRatioType as the node class for KeyRatio children, and names KeyRatio as
    /// the item tag and IXMLKeyRatioType as the item interface. All three are assigned before
    /// base.AfterConstruction, so the base step runs with the collection already configured.
    /// </summary>
    public override void AfterConstruction() {
      this.RegisterChildNode("KeyRatio", TXMLKeyRatioType.ClassRef.Instance, "");
      this.ItemTag = "KeyRatio";
      this.ItemInterface = typeof(IXMLKeyRatioType);
      base.AfterConstruction();
    }

    /// <summary>
    /// Wraps an existing DOM node, given its parent node and owning document.
    /// </summary>
    public TXMLKeyRatioDefaultType([System.Runtime.InteropServices.In] IDOMNode ADOMNode, [System.Runtime.InteropServices.In] TXMLNode AParentNode, [System.Runtime.InteropServices.In] Borland.Vcl.TXMLDocument OwnerDoc)
      : base(ADOMNode, AParentNode, OwnerDoc) {
    }

    /// <summary>
    /// Hosted form built on HostNode. HostKind keeps its default value unless the caller passes
    /// one.
    /// </summary>
    [TIdentifierAttribute("CreateHosted")]
    public TXMLKeyRatioDefaultType(TXMLNode HostNode, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(TXMLNode.__n067d0dea821bcc8cf9e4e63a.Default)] TXMLNode.__n067d0dea821bcc8cf9e4e63a HostKind)
      : base(HostNode, HostKind) {
    }

    /// <summary>
    /// The getter returns the text of the version attribute node. The setter writes through this
    /// class's SetAttribute, which passes to the base.
    /// </summary>
    string IXMLKeyRatioDefaultType.Version {
      get {
        return this.AttributeNodes.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("version")).GetText();
      }
      set {
        this.SetAttribute("version", OleVariantHelper.op_Implicit(value));
      }
    }

    /// <summary>
    /// Index is converted to an OLE variant for List.GetNode, and the node found is cast to
    /// IXMLKeyRatioType. This indexer has no setter.
    /// </summary>
    IXMLKeyRatioType IXMLKeyRatioDefaultType.this[int Index] {
      get {
        return ((IXMLKeyRatioType)(this.List.GetNode(OleVariantHelper.op_Implicit(Index))));
      }
    }

    /// <summary>
    /// Count, node lookup, Clear, Delete and Remove act on the collection's items and return
    /// exactly what TXMLNodeCollection returns.
    /// </summary>
    protected internal int GetCount() {
      return base.GetCount();
    }

    int IXMLNodeCollection.GetCount() {
      return this.GetCount();
    }

    protected internal Borland.Vcl.IXMLNode GetNode(int Index) {
      return base.GetNode(Index);
    }

    Borland.Vcl.IXMLNode IXMLNodeCollection.GetNode(int Index) {
      return this.GetNode(Index);
    }

    protected internal void Clear() {
      base.Clear();
    }

    void IXMLNodeCollection.Clear() {
      this.Clear();
    }

    protected internal void Delete(int Index) {
      base.Delete(Index);
    }

    void IXMLNodeCollection.Delete(int Index) {
      this.Delete(Index);
    }

    /// <summary>
    /// Remove hands AItem to the base unchanged and returns the base's integer result.
    /// </summary>
    protected internal int Remove([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode AItem) {
      return base.Remove(AItem);
    }

    int IXMLNodeCollection.Remove(Borland.Vcl.IXMLNode AItem) {
      return this.Remove(AItem);
    }

    /// <summary>
    /// From here, the node-level reads of IXMLNode follow the same two steps: the explicit member
    /// calls the protected internal method, which calls the base.
    /// </summary>
    [return: OleVariant()]
    protected internal object GetAttribute([System.Runtime.InteropServices.In] string AttrName) {
      return base.GetAttribute(AttrName);
    }

    object IXMLNode.GetAttribute(string AttrName) {
      return this.GetAttribute(AttrName);
    }

    protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes() {
      return base.GetAttributeNodes();
    }

    Borland.Vcl.IXMLNodeList IXMLNode.GetAttributeNodes() {
      return this.GetAttributeNodes();
    }

    protected internal Borland.Vcl.IXMLNodeList GetChildNodes() {
      return base.GetChildNodes();
    }

    Borland.Vcl.IXMLNodeList IXMLNode.GetChildNodes() {
      return this.GetChildNodes();
    }

    [return: OleVariant()]
    protected internal object GetChildValue([System.Runtime.InteropServices.In] [OleVariant()] object IndexOrName) {
      return base.GetChildValue(IndexOrName);
    }

    object IXMLNode.GetChildValue(object IndexOrName) {
      return this.GetChildValue(IndexOrName);
    }

    /// <summary>
    /// GetCollection returns the base result typed as IXMLNodeCollection, not as
    /// IXMLKeyRatioDefaultType.
    /// </summary>
    protected internal Borland.Vcl.IXMLNodeCollection GetCollection() {
      return base.GetCollection();
    }

    Borland.Vcl.IXMLNodeCollection IXMLNode.GetCollection() {
      return this.GetCollection();
    }

    protected internal Borland.Vcl.IDOMNode GetDOMNode() {
      return base.GetDOMNode();
    }

    Borland.Vcl.IDOMNode IXMLNode.GetDOMNode() {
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

    protected internal Borland.Vcl.TNodeType GetNodeType() {
      return base.GetNodeType();
    }

    Borland.Vcl.TNodeType IXMLNode.GetNodeType() {
      return this.GetNodeType();
    }

    /// <summary>
    /// Node values cross as object marked OleVariant, matching the variant-typed IXMLNode
    /// signatures.
    /// </summary>
    [return: OleVariant()]
    protected internal object GetNodeValue() {
      return base.GetNodeValue();
    }

    object IXMLNode.GetNodeValue() {
      return this.GetNodeValue();
    }

    protected internal Borland.Vcl.IXMLDocument GetOwnerDocument() {
      return base.GetOwnerDocument();
    }

    Borland.Vcl.IXMLDocument IXMLNode.GetOwnerDocument() {
      return this.GetOwnerDocument();
    }

    protected internal Borland.Vcl.IXMLNode GetParentNode() {
      return base.GetParentNode();
    }

    Borland.Vcl.IXMLNode IXMLNode.GetParentNode() {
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
    /// Writes forward the same way. The Version setter above reaches the base through this method.
    /// </summary>
    protected internal void SetAttribute([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] [OleVariant()] object Value) {
      base.SetAttribute(AttrName, Value);
    }

    void IXMLNode.SetAttribute(string AttrName, object Value) {
      this.SetAttribute(AttrName, Value);
    }

    protected internal void SetChildValue([System.Runtime.InteropServices.In] [OleVariant()] object IndexOrName, [System.Runtime.InteropServices.In] [OleVariant()] object Value) {
      base.SetChildValue(IndexOrName, Value);
    }

    void IXMLNode.SetChildValue(object IndexOrName, object Value) {
      this.SetChildValue(IndexOrName, Value);
    }

    protected internal void SetNodeValue([System.Runtime.InteropServices.In] [OleVariant()] object Value) {
      base.SetNodeValue(Value);
    }

    void IXMLNode.SetNodeValue(object Value) {
      this.SetNodeValue(Value);
    }

    protected internal void SetReadOnly([System.Runtime.InteropServices.In] bool Value) {
      base.SetReadOnly(Value);
    }

    void IXMLNode.SetReadOnly(bool Value) {
      this.SetReadOnly(Value);
    }

    protected internal void SetText([System.Runtime.InteropServices.In] string Value) {
      base.SetText(Value);
    }

    void IXMLNode.SetText(string Value) {
      this.SetText(Value);
    }

    /// <summary>
    /// Index defaults to -1 here and in the explicit member, and is passed to the base unchanged.
    /// </summary>
    protected internal Borland.Vcl.IXMLNode AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index) {
      return base.AddChild(TagName, Index);
    }

    Borland.Vcl.IXMLNode IXMLNode.AddChild(string TagName, int Index) {
      return this.AddChild(TagName, Index);
    }

    /// <summary>
    /// This namespace-aware overload has no protected internal counterpart and calls the base
    /// directly.
    /// </summary>
    Borland.Vcl.IXMLNode IXMLNode.AddChild([System.Runtime.InteropServices.In] string TagName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool GenPrefix, [System.Runtime.InteropServices.DefaultParameterValue(-1)] int Index) {
      return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
    }

    /// <summary>
    /// Deep is passed unchanged to the base, which builds and returns the copy.
    /// </summary>
    protected internal Borland.Vcl.IXMLNode CloneNode(bool Deep) {
      return base.CloneNode(Deep);
    }

    Borland.Vcl.IXMLNode IXMLNode.CloneNode(bool Deep) {
      return this.CloneNode(Deep);
    }

    /// <summary>
    /// Namespace declaration and lookup members pass their prefix, URI and tag strings to the base
    /// unchanged.
    /// </summary>
    protected internal void DeclareNamespace([System.Runtime.InteropServices.In] string Prefix, [System.Runtime.InteropServices.In] string URI) {
      base.DeclareNamespace(Prefix, URI);
    }

    void IXMLNode.DeclareNamespace(string Prefix, string URI) {
      this.DeclareNamespace(Prefix, URI);
    }

    protected internal string FindNamespaceURI([System.Runtime.InteropServices.In] string TagOrPrefix) {
      return base.FindNamespaceURI(TagOrPrefix);
    }

    string IXMLNode.FindNamespaceURI(string TagOrPrefix) {
      return this.FindNamespaceURI(TagOrPrefix);
    }

    protected internal Borland.Vcl.IXMLNode FindNamespaceDecl([System.Runtime.InteropServices.In] string NamespaceURI) {
      return base.FindNamespaceDecl(NamespaceURI);
    }

    Borland.Vcl.IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) {
      return this.FindNamespaceDecl(NamespaceURI);
    }

    /// <summary>
    /// The namespace-qualified attribute read keeps the OleVariant return marking, matching
    /// GetAttribute.
    /// </summary>
    [return: OleVariant()]
    protected internal object GetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI) {
      return base.GetAttributeNS(AttrName, NamespaceURI);
    }

    object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
      return this.GetAttributeNS(AttrName, NamespaceURI);
    }

    protected internal bool HasAttribute([System.Runtime.InteropServices.In] string Name) {
      return base.HasAttribute(Name);
    }

    bool IXMLNode.HasAttribute(string Name) {
      return this.HasAttribute(Name);
    }

    /// <summary>
    /// The two-argument HasAttribute calls the base directly, bypassing the one-argument protected
    /// internal form.
    /// </summary>
    bool IXMLNode.HasAttribute([System.Runtime.InteropServices.In] string Name, [System.Runtime.InteropServices.In] string NamespaceURI) {
      return base.HasAttribute(Name, NamespaceURI);
    }

    /// <summary>
    /// Sibling navigation returns the base result for this node as IXMLNode. It is not cast to
    /// IXMLKeyRatioType.
    /// </summary>
    protected internal Borland.Vcl.IXMLNode NextSibling() {
      return base.NextSibling();
    }

    Borland.Vcl.IXMLNode IXMLNode.NextSibling() {
      return this.NextSibling();
    }

    protected internal void Normalize() {
      base.Normalize();
    }

    void IXMLNode.Normalize() {
      this.Normalize();
    }

    protected internal Borland.Vcl.IXMLNode PreviousSibling() {
      return base.PreviousSibling();
    }

    Borland.Vcl.IXMLNode IXMLNode.PreviousSibling() {
      return this.PreviousSibling();
    }

    /// <summary>
    /// Forwards to the base. This class declares no fields of its own, so the base resync covers
    /// all of its state.
    /// </summary>
    protected internal void Resync() {
      base.Resync();
    }

    void IXMLNode.Resync() {
      this.Resync();
    }

    /// <summary>
    /// The namespace-qualified attribute write passes name, URI and value to the base unchanged.
    /// </summary>
    protected internal void SetAttributeNS([System.Runtime.InteropServices.In] string AttrName, [System.Runtime.InteropServices.In] string NamespaceURI, [System.Runtime.InteropServices.In] [OleVariant()] object Value) {
      base.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    void IXMLNode.SetAttributeNS(string AttrName, string NamespaceURI, object Value) {
      this.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    /// <summary>
    /// The ref string goes straight to the base, so whatever the base writes into it reaches the
    /// caller.
    /// </summary>
    protected internal void TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, ref string output) {
      base.TransformNode(stylesheet, ref output);
    }

    /// <summary>
    /// The document form of TransformNode is implemented directly against the base and has no
    /// protected internal entry.
    /// </summary>
    void IXMLNode.TransformNode([System.Runtime.InteropServices.In] Borland.Vcl.IXMLNode stylesheet, [System.Runtime.InteropServices.In] Borland.Vcl.IXMLDocument output) {
      base.TransformNode(stylesheet, output);
    }

    /// <summary>
    /// Runs the class constructor of KeyRatioXml.Units.KeyRatioXml before this class is first used,
    /// so unit-level setup has already run.
    /// </summary>
    static TXMLKeyRatioDefaultType() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KeyRatioXml.Units.KeyRatioXml).TypeHandle);
    }
  }
}
