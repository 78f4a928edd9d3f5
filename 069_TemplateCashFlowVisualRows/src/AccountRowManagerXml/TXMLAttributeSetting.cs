/*
 * Wraps one attribute-setting XML element as a typed node. get_Id and set_Id work on the text of
 * its "id" child element. get_Visible and set_Visible convert the value of its "visible" child to
 * and from bool through OleVariant conversions. Most IXMLNode members are implemented twice: an
 * explicit interface method calls a protected internal method of the same name, which calls the
 * TXMLNode base, so interface callers and subclass code reach the same base behaviour. The
 * namespaced AddChild and HasAttribute overloads and the document-output TransformNode call the
 * base directly, while the string-output TransformNode exists only as a protected internal method.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Delphi;

namespace AccountRowManagerXml
{
  public partial class TXMLAttributeSetting : Borland.Vcl.TXMLNode, IXMLAttributeSetting, Borland.Vcl.IXMLNode
  {
    /// <summary>
    /// Reads the text content of the child element named "id"; the value lives in a child element,
    /// not in an XML attribute of this node.
    /// </summary>
    protected internal string get_Id() {
      return base.ChildNodes.GetNode ("id").GetText ();
    }
    
    /// <summary>
    /// Writes Value as the text of the "id" child element, replacing its current text.
    /// </summary>
    protected internal void set_Id( string Value ) {
      base.ChildNodes.GetNode ("id").SetText (Value);
    }
    
    /// <summary>
    /// Takes the raw OleVariant value of the "visible" child and converts it to bool through the
    /// OleVariantHelper implicit conversion, so the stored value must be one that conversion
    /// accepts as a boolean.
    /// </summary>
    protected internal bool get_Visible() {
      return Borland.Vcl.OleVariantHelper.op_Implicit (base.ChildNodes.GetNode ("visible").GetNodeValue ());
    }
    
    /// <summary>
    /// Converts the bool to an OleVariant first and stores it as the node value of the "visible"
    /// child; get_Visible reverses this conversion.
    /// </summary>
    protected internal void set_Visible( bool Value ) {
      base.ChildNodes.GetNode ("visible").SetNodeValue (Borland.Vcl.OleVariantHelper.op_Implicit (Value));
    }
    
    /// <summary>
    /// Runs the class constructor of AccountRowManagerXml.Units.AccountRowManagerXml before any
    /// member of this type is used, so whatever that type sets up during its initialisation exists
    /// first.
    /// </summary>
    static TXMLAttributeSetting() {
      RuntimeHelpers.RunClassConstructor (typeof (AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
    }
    
    /// <summary>
    /// Passes the DOM node, parent node and owner document unchanged to TXMLNode; this class
    /// declares no fields of its own.
    /// </summary>
    public TXMLAttributeSetting( [In] Borland.Vcl.IDOMNode ADOMNode, [In] Borland.Vcl.TXMLNode AParentNode, [In] Borland.Vcl.TXMLDocument OwnerDoc )
      : base( ADOMNode, AParentNode, OwnerDoc )
    {
    }
    
    [return: OleVariant()]
    protected internal object GetAttribute( [In] string AttrName ) {
      return base.GetAttribute (AttrName);
    }
    
    /// <summary>
    /// Calls made through an IXMLNode reference land here and forward to the protected internal
    /// GetAttribute, which calls the base; the same two-step forwarding repeats for the paired
    /// members below.
    /// </summary>
    object Borland.Vcl.IXMLNode.GetAttribute( string AttrName ) {
      return this.GetAttribute (AttrName);
    }
    
    protected internal Borland.Vcl.IXMLNodeList GetAttributeNodes() {
      return base.GetAttributeNodes ();
    }
    
    Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes() {
      return this.GetAttributeNodes ();
    }
    
    protected internal Borland.Vcl.IXMLNodeList GetChildNodes() {
      return base.GetChildNodes ();
    }
    
    Borland.Vcl.IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes() {
      return this.GetChildNodes ();
    }
    
    [return: OleVariant()]
    protected internal object GetChildValue( [In] [OleVariant()] object IndexOrName ) {
      return base.GetChildValue (IndexOrName);
    }
    
    object Borland.Vcl.IXMLNode.GetChildValue( [OleVariant()] object IndexOrName ) {
      return this.GetChildValue (IndexOrName);
    }
    
    protected internal Borland.Vcl.IXMLNodeCollection GetCollection() {
      return base.GetCollection ();
    }
    
    Borland.Vcl.IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection() {
      return this.GetCollection ();
    }
    
    protected internal Borland.Vcl.IDOMNode GetDOMNode() {
      return base.GetDOMNode ();
    }
    
    Borland.Vcl.IDOMNode Borland.Vcl.IXMLNode.GetDOMNode() {
      return this.GetDOMNode ();
    }
    
    protected internal bool GetHasChildNodes() {
      return base.GetHasChildNodes ();
    }
    
    bool Borland.Vcl.IXMLNode.GetHasChildNodes() {
      return this.GetHasChildNodes ();
    }
    
    protected internal bool GetIsTextElement() {
      return base.GetIsTextElement ();
    }
    
    bool Borland.Vcl.IXMLNode.GetIsTextElement() {
      return this.GetIsTextElement ();
    }
    
    protected internal string GetLocalName() {
      return base.GetLocalName ();
    }
    
    string Borland.Vcl.IXMLNode.GetLocalName() {
      return this.GetLocalName ();
    }
    
    protected internal string GetNamespaceURI() {
      return base.GetNamespaceURI ();
    }
    
    string Borland.Vcl.IXMLNode.GetNamespaceURI() {
      return this.GetNamespaceURI ();
    }
    
    protected internal string GetNodeName() {
      return base.GetNodeName ();
    }
    
    string Borland.Vcl.IXMLNode.GetNodeName() {
      return this.GetNodeName ();
    }
    
    protected internal Borland.Vcl.TNodeType GetNodeType() {
      return base.GetNodeType ();
    }
    
    Borland.Vcl.TNodeType Borland.Vcl.IXMLNode.GetNodeType() {
      return this.GetNodeType ();
    }
    
    [return: OleVariant()]
    protected internal object GetNodeValue() {
      return base.GetNodeValue ();
    }
    
    object Borland.Vcl.IXMLNode.GetNodeValue() {
      return this.GetNodeValue ();
    }
    
    protected internal Borland.Vcl.IXMLDocument GetOwnerDocument() {
      return base.GetOwnerDocument ();
    }
    
    Borland.Vcl.IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument() {
      return this.GetOwnerDocument ();
    }
    
    protected internal Borland.Vcl.IXMLNode GetParentNode() {
      return base.GetParentNode ();
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.GetParentNode() {
      return this.GetParentNode ();
    }
    
    protected internal string GetPrefix() {
      return base.GetPrefix ();
    }
    
    string Borland.Vcl.IXMLNode.GetPrefix() {
      return this.GetPrefix ();
    }
    
    protected internal bool GetReadOnly() {
      return base.GetReadOnly ();
    }
    
    bool Borland.Vcl.IXMLNode.GetReadOnly() {
      return this.GetReadOnly ();
    }
    
    protected internal string GetText() {
      return base.GetText ();
    }
    
    string Borland.Vcl.IXMLNode.GetText() {
      return this.GetText ();
    }
    
    protected internal string GetXML() {
      return base.GetXML ();
    }
    
    string Borland.Vcl.IXMLNode.GetXML() {
      return this.GetXML ();
    }
    
    /// <summary>
    /// Setters forward the same way as getters; the attribute name and OleVariant value reach the
    /// base SetAttribute unchanged.
    /// </summary>
    protected internal void SetAttribute( [In] string AttrName, [In] [OleVariant()] object Value ) {
      base.SetAttribute (AttrName, Value);
    }
    
    void Borland.Vcl.IXMLNode.SetAttribute( string AttrName, [OleVariant()] object Value ) {
      this.SetAttribute (AttrName, Value);
    }
    
    protected internal void SetChildValue( [In] [OleVariant()] object IndexOrName, [In] [OleVariant()] object Value ) {
      base.SetChildValue (IndexOrName, Value);
    }
    
    void Borland.Vcl.IXMLNode.SetChildValue( [OleVariant()] object IndexOrName, [OleVariant()] object Value ) {
      this.SetChildValue (IndexOrName, Value);
    }
    
    protected internal void SetNodeValue( [In] [OleVariant()] object Value ) {
      base.SetNodeValue (Value);
    }
    
    void Borland.Vcl.IXMLNode.SetNodeValue( [OleVariant()] object Value ) {
      this.SetNodeValue (Value);
    }
    
    protected internal void SetReadOnly( [In] bool Value ) {
      base.SetReadOnly (Value);
    }
    
    void Borland.Vcl.IXMLNode.SetReadOnly( bool Value ) {
      this.SetReadOnly (Value);
    }
    
    protected internal void SetText( [In] string Value ) {
      base.SetText (Value);
    }
    
    void Borland.Vcl.IXMLNode.SetText( string Value ) {
      this.SetText (Value);
    }
    
    /// <summary>
    /// When a caller omits Index, it defaults to -1, and that value is passed on to the base
    /// AddChild.
    /// </summary>
    protected internal Borland.Vcl.IXMLNode AddChild( [In] string TagName, [In] [DefaultParameterValue(-1)] int Index ) {
      return base.AddChild (TagName, Index);
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild( string TagName, int Index ) {
      return this.AddChild (TagName, Index);
    }
    
    /// <summary>
    /// This namespaced overload has no protected internal twin and calls the base directly;
    /// GenPrefix defaults to false and Index to -1.
    /// </summary>
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.AddChild( [In] string TagName, [In] string NamespaceURI, [In] [DefaultParameterValue(false)] bool GenPrefix, [In] [DefaultParameterValue(-1)] int Index ) {
      return base.AddChild (TagName, NamespaceURI, GenPrefix, Index);
    }
    
    /// <summary>
    /// Deep selects whether the copy includes the node's descendants or only the node itself.
    /// </summary>
    protected internal Borland.Vcl.IXMLNode CloneNode( [In] bool Deep ) {
      return base.CloneNode (Deep);
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.CloneNode( bool Deep ) {
      return this.CloneNode (Deep);
    }
    
    protected internal void DeclareNamespace( [In] string Prefix, [In] string URI ) {
      base.DeclareNamespace (Prefix, URI);
    }
    
    void Borland.Vcl.IXMLNode.DeclareNamespace( string Prefix, string URI ) {
      this.DeclareNamespace (Prefix, URI);
    }
    
    protected internal string FindNamespaceURI( [In] string TagOrPrefix ) {
      return base.FindNamespaceURI (TagOrPrefix);
    }
    
    string Borland.Vcl.IXMLNode.FindNamespaceURI( string TagOrPrefix ) {
      return this.FindNamespaceURI (TagOrPrefix);
    }
    
    protected internal Borland.Vcl.IXMLNode FindNamespaceDecl( [In] string NamespaceURI ) {
      return base.FindNamespaceDecl (NamespaceURI);
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl( string NamespaceURI ) {
      return this.FindNamespaceDecl (NamespaceURI);
    }
    
    [return: OleVariant()]
    protected internal object GetAttributeNS( [In] string AttrName, [In] string NamespaceURI ) {
      return base.GetAttributeNS (AttrName, NamespaceURI);
    }
    
    object Borland.Vcl.IXMLNode.GetAttributeNS( string AttrName, string NamespaceURI ) {
      return this.GetAttributeNS (AttrName, NamespaceURI);
    }
    
    protected internal bool HasAttribute( [In] string Name ) {
      return base.HasAttribute (Name);
    }
    
    bool Borland.Vcl.IXMLNode.HasAttribute( string Name ) {
      return this.HasAttribute (Name);
    }
    
    /// <summary>
    /// The namespace-aware HasAttribute is reachable only through the IXMLNode interface and calls
    /// the base directly.
    /// </summary>
    bool Borland.Vcl.IXMLNode.HasAttribute( [In] string Name, [In] string NamespaceURI ) {
      return base.HasAttribute (Name, NamespaceURI);
    }
    
    protected internal Borland.Vcl.IXMLNode NextSibling() {
      return base.NextSibling ();
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.NextSibling() {
      return this.NextSibling ();
    }
    
    protected internal void Normalize() {
      base.Normalize ();
    }
    
    void Borland.Vcl.IXMLNode.Normalize() {
      this.Normalize ();
    }
    
    protected internal Borland.Vcl.IXMLNode PreviousSibling() {
      return base.PreviousSibling ();
    }
    
    Borland.Vcl.IXMLNode Borland.Vcl.IXMLNode.PreviousSibling() {
      return this.PreviousSibling ();
    }
    
    protected internal void Resync() {
      base.Resync ();
    }
    
    void Borland.Vcl.IXMLNode.Resync() {
      this.Resync ();
    }
    
    protected internal void SetAttributeNS( [In] string AttrName, [In] string NamespaceURI, [In] [OleVariant()] object Value ) {
      base.SetAttributeNS (AttrName, NamespaceURI, Value);
    }
    
    void Borland.Vcl.IXMLNode.SetAttributeNS( string AttrName, string NamespaceURI, [OleVariant()] object Value ) {
      this.SetAttributeNS (AttrName, NamespaceURI, Value);
    }
    
    /// <summary>
    /// Writes the transform result into the string passed by ref; this overload has no explicit
    /// interface counterpart here.
    /// </summary>
    protected internal void TransformNode( [In] Borland.Vcl.IXMLNode stylesheet, ref string output ) {
      base.TransformNode (stylesheet, ref output);
    }
    
    /// <summary>
    /// This interface overload sends the transform result into an IXMLDocument instead of a string
    /// and calls the base directly.
    /// </summary>
    void Borland.Vcl.IXMLNode.TransformNode( [In] Borland.Vcl.IXMLNode stylesheet, [In] Borland.Vcl.IXMLDocument output ) {
      base.TransformNode (stylesheet, output);
    }
  }
}
