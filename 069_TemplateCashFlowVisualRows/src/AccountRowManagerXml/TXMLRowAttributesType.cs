/*
 * Represents an XML element whose children are repeated "row-attribute" elements, and exposes them
 * as a typed, indexable list. Typed access comes from get_RowAttribute, Add and Insert, which cast
 * the nodes the base collection returns to IXMLRowAttributeType. AfterConstruction must tell the
 * base collection which tag and interface its items use before those calls can work. Nearly every
 * other member hides a base method with a protected internal version that only calls base. A
 * matching explicit interface implementation then routes IXMLNode and IXMLNodeCollection calls
 * through that version.
 */
namespace AccountRowManagerXml {
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
[Borland.Delphi.TUnitName("AccountRowManagerXml")]
public partial class TXMLRowAttributesType : TXMLNodeCollection, IXMLRowAttributesType, IXMLNode, IXMLNodeCollection {
  /// <summary>
  /// Looks up the child by position: the int becomes an OleVariant because the list's GetNode
  /// accepts a variant index. The cast relies on AfterConstruction having registered
  /// TXMLRowAttributeType for the item tag, so the stored node supports the interface.
  /// </summary>
  protected internal new IXMLRowAttributeType get_RowAttribute(int Index) {
    return (IXMLRowAttributeType)List.GetNode(OleVariantHelper.op_Implicit(Index));
  }
  /// <summary>
  /// Passes -1 instead of a position, which the base collection reads as "append after the last
  /// item". The new element gets the registered item tag.
  /// </summary>
  protected internal new IXMLRowAttributeType Add() {
    return (IXMLRowAttributeType)AddItem(-1);
  }
  /// <summary>
  /// Interface callers reach the same append logic as code inside the assembly, so both paths build
  /// items the same way.
  /// </summary>
  IXMLRowAttributeType IXMLRowAttributesType.Add() {
                      return Add();
  }
  /// <summary>
  /// Creates the new item at Index instead of appending; items at and after that position move up
  /// by one.
  /// </summary>
  protected internal new IXMLRowAttributeType Insert([In] int Index) {
    return (IXMLRowAttributeType)AddItem(Index);
  }
  IXMLRowAttributeType IXMLRowAttributesType.Insert(int Index) {
                      return Insert(Index);
  }
  /// <summary>
  /// Registers TXMLRowAttributeType as the class built for each "row-attribute" child, then sets
  /// ItemTag and ItemInterface, and only then runs the base setup. The tag string appears in both
  /// places. If the two ever differ, new items would not be created as the registered row-attribute
  /// type.
  /// </summary>
  public override void AfterConstruction() {
    RegisterChildNode("row-attribute", TXMLRowAttributeType.@MetaTXMLRowAttributeType.@Instance, "");
    ItemTag = "row-attribute";
    ItemInterface = typeof(IXMLRowAttributeType);
    base.AfterConstruction();
  }
  /// <summary>
  /// Forces the unit's type initializer to run first, so unit-level setup is done before any
  /// instance of this class is created.
  /// </summary>
  static TXMLRowAttributesType() {
    RuntimeHelpers.RunClassConstructor(typeof( AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
  }
  /// <summary>
  /// Wraps an existing DOM node under a parent node in the given document; the base class does all
  /// the work.
  /// </summary>
  public TXMLRowAttributesType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) {}
  /// <summary>
  /// Builds the collection hosted on another node instead of on its own DOM node, handing both
  /// arguments straight to the base constructor.
  /// </summary>
  [Borland.Delphi.TIdentifierAttribute("CreateHosted")]
  public TXMLRowAttributesType(TXMLNode HostNode, [In, DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a Program) : base(HostNode, Program) {}
  /// <summary>
  /// From here on, each protected internal new method hides the inherited one and only calls base.
  /// Because its explicit interface twin calls it, interface callers and internal callers get
  /// identical behaviour. A change made in the protected version therefore affects both routes.
  /// </summary>
  protected internal new int GetCount() {
    return base.GetCount();
  }
  int IXMLNodeCollection.GetCount() {
                      return GetCount();
  }
  /// <summary>
  /// Returns the item as a plain IXMLNode, with no cast to the row-attribute interface.
  /// </summary>
  protected internal new IXMLNode GetNode(int Index) {
    return base.GetNode(Index);
  }
  IXMLNode IXMLNodeCollection.GetNode(int Index) {
                      return GetNode(Index);
  }
  protected internal new void Clear() {
base.Clear();
  }
  void IXMLNodeCollection.Clear() {
                      Clear();
  }
  /// <summary>
  /// Deletes by position. Remove, below, deletes by node reference and returns an int from the base
  /// call.
  /// </summary>
  protected internal new void Delete(int Index) {
    base.Delete(Index);
  }
  void IXMLNodeCollection.Delete(int Index) {
                      Delete(Index);
  }
  protected internal new int Remove([In] IXMLNode AItem) {
    return base.Remove(AItem);
  }
  int IXMLNodeCollection.Remove(IXMLNode AItem) {
                      return Remove(AItem);
  }
  /// <summary>
  /// The OleVariant return marker matches the variant-typed value the base method returns, so
  /// attribute values keep their variant form.
  /// </summary>
  [return: OleVariant]
  protected internal new object GetAttribute([In] string AttrName) {
    return base.GetAttribute(AttrName);
  }
  object IXMLNode.GetAttribute(string AttrName) {
    return GetAttribute(AttrName);
  }
  protected internal new IXMLNodeList GetAttributeNodes() {
    return base.GetAttributeNodes();
  }
  IXMLNodeList IXMLNode.GetAttributeNodes() {
    return GetAttributeNodes();
  }
  protected internal new IXMLNodeList GetChildNodes() {
    return base.GetChildNodes();
  }
  IXMLNodeList IXMLNode.GetChildNodes() {
    return GetChildNodes();
  }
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
  [return: OleVariant]
  protected internal new object GetNodeValue() {
    return base.GetNodeValue();
  }
  object IXMLNode.GetNodeValue() {
    return GetNodeValue();
  }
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
  /// An Index of -1 is the default, and the call goes straight to the base class, which handles the
  /// position.
  /// </summary>
  protected internal new IXMLNode AddChild([In] string TagName, [DefaultParameterValue(-1)] int Index) {
    return base.AddChild(TagName, Index);
  }
  IXMLNode IXMLNode.AddChild(string TagName, int Index) {
    return AddChild(TagName, Index);
  }
  /// <summary>
  /// This namespace-aware overload has no protected internal counterpart and calls base directly,
  /// so it is reachable only through IXMLNode.
  /// </summary>
  IXMLNode IXMLNode.AddChild([In] string TagName, [In] string NamespaceURI, [DefaultParameterValue(false)] bool GenPrefix, [DefaultParameterValue(-1)] int Index) {
    return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
  }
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
  protected internal new string FindNamespaceURI([In] string TagOrPrefix) {
    return base.FindNamespaceURI(TagOrPrefix);
  }
  string IXMLNode.FindNamespaceURI(string TagOrPrefix) {
    return FindNamespaceURI(TagOrPrefix);
  }
  protected internal new IXMLNode FindNamespaceDecl([In] string NamespaceURI) {
    return base.FindNamespaceDecl(NamespaceURI);
  }
  IXMLNode IXMLNode.FindNamespaceDecl(string NamespaceURI) {
    return FindNamespaceDecl(NamespaceURI);
  }
  [return: OleVariant]
  protected internal new object GetAttributeNS([In] string AttrName, [In] string NamespaceURI) {
    return base.GetAttributeNS(AttrName, NamespaceURI);
  }
  object IXMLNode.GetAttributeNS(string AttrName, string NamespaceURI) {
    return GetAttributeNS(AttrName, NamespaceURI);
  }
  protected internal new bool HasAttribute([In] string Name) {
    return base.HasAttribute(Name);
  }
  bool IXMLNode.HasAttribute(string Name) {
    return HasAttribute(Name);
  }
  /// <summary>
  /// Like the namespace AddChild overload, the two-argument HasAttribute goes straight to base and
  /// exists only on the interface.
  /// </summary>
  bool IXMLNode.HasAttribute([In] string Name, [In] string NamespaceURI) {
    return base.HasAttribute(Name, NamespaceURI);
  }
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
  /// Sends the transformation result back through the ref string.
  /// </summary>
  protected internal new void TransformNode([In] IXMLNode stylesheet, ref string output) {
    base.TransformNode(stylesheet, ref output);
  }
  /// <summary>
  /// This overload writes the transformation into an IXMLDocument through the base class, not into
  /// a string.
  /// </summary>
  void IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output) {
                      base.TransformNode(stylesheet, output);
  }
}

}
