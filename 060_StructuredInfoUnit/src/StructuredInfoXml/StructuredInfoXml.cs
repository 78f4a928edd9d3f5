/*
 * Provides typed access over a generic XML node tree for a table element and its column
 * definitions. TXMLTableType exposes its "column-def" and "table-data" children as typed
 * interfaces. TXMLColumndefType is a node collection whose "column" children come back as
 * IXMLColumnType and whose "width-unit" attribute converts to and from TWidthUnit through
 * TSiParser. Both classes register their tag-to-class mappings in AfterConstruction before calling
 * the base, so the nodes behind those tags are created as the classes the accessors cast to. The
 * long "Ancestor Methods" regions forward each IXMLNode or IXMLNodeCollection call to the base
 * class, and both static constructors first run the StructuredInfoXml.Units.StructuredInfoXml type
 * initializer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Classes;
using Borland.Vcl;

using StructuredInfoMisc;

namespace StructuredInfoXml
{
  /// <summary>
  /// Typed node for a table element; it adds no state of its own, only two typed child accessors
  /// plus the registration that makes them work.
  /// </summary>
  [TUnitName("StructuredInfoXml")]
  public class TXMLTableType : TXMLNode, IXMLTableType, Borland.Vcl.IXMLNode
  {

    #region Ancestor Methods

    /// <summary>
    /// Most members in this region come in pairs: a protected internal method that calls the
    /// same-named TXMLNode method, and an explicit IXMLNode implementation that calls that
    /// protected method, so interface callers and code inside the assembly reach the same base
    /// behaviour.
    /// </summary>
    [return: OleVariant]
    protected internal object GetAttribute([In] String AttrName)
    {
      return base.GetAttribute(AttrName);
    }

    /// <summary>
    /// Explicit implementation, reachable only through an IXMLNode reference; it routes to the
    /// protected internal method above rather than to base directly, so both paths share one body.
    /// </summary>
    object Borland.Vcl.IXMLNode.GetAttribute(String AttrName)
    {
      return GetAttribute(AttrName);
    }

    protected internal IXMLNodeList GetAttributeNodes()
    {
      return base.GetAttributeNodes();
    }

    IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
    {
      return GetAttributeNodes();
    }

    protected internal IXMLNodeList GetChildNodes()
    {
      return base.GetChildNodes();
    }

    IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
    {
      return GetChildNodes();
    }

    /// <summary>
    /// IndexOrName is an OleVariant, so the base call may select the child either by position or by
    /// tag name, depending on what the caller passes.
    /// </summary>
    [return: OleVariant]
    protected internal object GetChildValue([In][OleVariant] Object IndexOrName)
    {
      return base.GetChildValue(IndexOrName);
    }

    object Borland.Vcl.IXMLNode.GetChildValue(Object IndexOrName)
    {
      return GetChildValue(IndexOrName);
    }

    protected internal IXMLNodeCollection GetCollection()
    {
      return base.GetCollection();
    }

    IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
    {
      return GetCollection();
    }

    protected internal IDOMNode GetDOMNode()
    {
      return base.GetDOMNode();
    }

    IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
    {
      return GetDOMNode();
    }

    protected internal bool GetHasChildNodes()
    {
      return base.GetHasChildNodes();
    }

    bool Borland.Vcl.IXMLNode.GetHasChildNodes()
    {
      return GetHasChildNodes();
    }

    protected internal bool GetIsTextElement()
    {
      return base.GetIsTextElement();
    }

    bool Borland.Vcl.IXMLNode.GetIsTextElement()
    {
      return GetIsTextElement();
    }

    protected internal string GetLocalName()
    {
      return base.GetLocalName();
    }

    string Borland.Vcl.IXMLNode.GetLocalName()
    {
      return GetLocalName();
    }

    protected internal string GetNamespaceURI()
    {
      return base.GetNamespaceURI();
    }

    string Borland.Vcl.IXMLNode.GetNamespaceURI()
    {
      return GetNamespaceURI();
    }

    protected internal string GetNodeName()
    {
      return base.GetNodeName();
    }

    string Borland.Vcl.IXMLNode.GetNodeName()
    {
      return GetNodeName();
    }

    protected internal TNodeType GetNodeType()
    {
      return base.GetNodeType();
    }

    TNodeType Borland.Vcl.IXMLNode.GetNodeType()
    {
      return GetNodeType();
    }

    [return: OleVariant]
    protected internal object GetNodeValue()
    {
      return base.GetNodeValue();
    }

    object Borland.Vcl.IXMLNode.GetNodeValue()
    {
      return GetNodeValue();
    }

    protected internal IXMLDocument GetOwnerDocument()
    {
      return base.GetOwnerDocument();
    }

    IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
    {
      return GetOwnerDocument();
    }

    protected internal IXMLNode GetParentNode()
    {
      return base.GetParentNode();
    }

    IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
    {
      return GetParentNode();
    }

    protected internal string GetPrefix()
    {
      return base.GetPrefix();
    }

    string Borland.Vcl.IXMLNode.GetPrefix()
    {
      return GetPrefix();
    }

    protected internal bool GetReadOnly()
    {
      return base.GetReadOnly();
    }

    bool Borland.Vcl.IXMLNode.GetReadOnly()
    {
      return GetReadOnly();
    }

    protected internal string GetText()
    {
      return base.GetText();
    }

    string Borland.Vcl.IXMLNode.GetText()
    {
      return GetText();
    }

    protected internal string GetXML()
    {
      return base.GetXML();
    }

    string Borland.Vcl.IXMLNode.GetXML()
    {
      return GetXML();
    }

    /// <summary>
    /// Writes the attribute through the base node; the Widthunit setter in TXMLColumndefType relies
    /// on its own copy of this wrapper.
    /// </summary>
    protected internal void SetAttribute([In] String AttrName, [In][OleVariant] Object Value)
    {
      base.SetAttribute(AttrName, Value);
    }

    void Borland.Vcl.IXMLNode.SetAttribute(String AttrName, Object Value)
    {
      SetAttribute(AttrName, Value);
    }

    protected internal void SetChildValue([In][OleVariant] Object IndexOrName, [In][OleVariant] Object Value)
    {
      base.SetChildValue(IndexOrName, Value);
    }

    void Borland.Vcl.IXMLNode.SetChildValue(Object IndexOrName, Object Value)
    {
      SetChildValue(IndexOrName, Value);
    }

    protected internal void SetNodeValue([In][OleVariant] Object Value)
    {
      base.SetNodeValue(Value);
    }

    void Borland.Vcl.IXMLNode.SetNodeValue(Object Value)
    {
      SetNodeValue(Value);
    }

    protected internal void SetReadOnly([In] bool Value)
    {
      base.SetReadOnly(Value);
    }

    void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
    {
      SetReadOnly(Value);
    }

    protected internal void SetText([In] String Value)
    {
      base.SetText(Value);
    }

    void Borland.Vcl.IXMLNode.SetText(String Value)
    {
      SetText(Value);
    }

    /// <summary>
    /// Index defaults to -1 here, and the explicit IXMLNode version below passes through whatever
    /// index the interface caller supplies.
    /// </summary>
    protected internal IXMLNode AddChild([In] String TagName, int Index = -1)
    {
      return base.AddChild(TagName, Index);
    }

    IXMLNode Borland.Vcl.IXMLNode.AddChild(String TagName, int Index)
    {
      return AddChild(TagName, Index);
    }

    /// <summary>
    /// This namespace-aware overload has no protected counterpart, so it calls base.AddChild
    /// directly instead of going through a wrapper.
    /// </summary>
    IXMLNode Borland.Vcl.IXMLNode.AddChild([In] String TagName, [In] String NamespaceURI, bool GenPrefix, int Index)
    {
      return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
    }

    protected internal IXMLNode CloneNode(bool Deep)
    {
      return base.CloneNode(Deep);
    }

    IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
    {
      return CloneNode(Deep);
    }

    protected internal void DeclareNamespace([In] String Prefix, [In] String URI)
    {
      base.DeclareNamespace(Prefix, URI);
    }

    void Borland.Vcl.IXMLNode.DeclareNamespace(String Prefix, String URI)
    {
      DeclareNamespace(Prefix, URI);
    }

    protected internal String FindNamespaceURI([In] String TagOrPrefix)
    {
      return base.FindNamespaceURI(TagOrPrefix);
    }

    String Borland.Vcl.IXMLNode.FindNamespaceURI(String TagOrPrefix)
    {
      return FindNamespaceURI(TagOrPrefix);
    }

    protected internal IXMLNode FindNamespaceDecl([In] String NamespaceURI)
    {
      return base.FindNamespaceDecl(NamespaceURI);
    }

    IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(String NamespaceURI)
    {
      return FindNamespaceDecl(NamespaceURI);
    }

    [return: OleVariant]
    protected internal object GetAttributeNS([In] String AttrName, [In] String NamespaceURI)
    {
      return base.GetAttributeNS(AttrName, NamespaceURI);
    }

    object Borland.Vcl.IXMLNode.GetAttributeNS(String AttrName, String NamespaceURI)
    {
      return GetAttributeNS(AttrName, NamespaceURI);
    }

    protected internal bool HasAttribute([In] String Name)
    {
      return base.HasAttribute(Name);
    }

    bool Borland.Vcl.IXMLNode.HasAttribute(String Name)
    {
      return HasAttribute(Name);
    }

    /// <summary>
    /// Like the namespaced AddChild, this two-argument HasAttribute has no protected wrapper and
    /// calls the base directly.
    /// </summary>
    bool Borland.Vcl.IXMLNode.HasAttribute([In] String Name, [In] String NamespaceURI)
    {
      return base.HasAttribute(Name, NamespaceURI);
    }

    protected internal IXMLNode NextSibling()
    {
      return base.NextSibling();
    }

    IXMLNode Borland.Vcl.IXMLNode.NextSibling()
    {
      return NextSibling();
    }

    protected internal void Normalize()
    {
      base.Normalize();
    }

    void Borland.Vcl.IXMLNode.Normalize()
    {
      Normalize();
    }

    protected internal IXMLNode PreviousSibling()
    {
      return base.PreviousSibling();
    }

    IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
    {
      return PreviousSibling();
    }

    protected internal void Resync()
    {
      base.Resync();
    }

    void Borland.Vcl.IXMLNode.Resync()
    {
      Resync();
    }

    protected internal void SetAttributeNS([In] String AttrName, [In] String NamespaceURI, [In][OleVariant] Object Value)
    {
      base.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    void Borland.Vcl.IXMLNode.SetAttributeNS(String AttrName, String NamespaceURI, Object Value)
    {
      SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    /// <summary>
    /// Overload whose result is written back into the caller's string through the ref parameter.
    /// </summary>
    protected internal void TransformNode([In] IXMLNode stylesheet, ref String output)
    {
      base.TransformNode(stylesheet, ref output);
    }

    /// <summary>
    /// The interface overload sends the transform result into an IXMLDocument and calls base
    /// directly, with no protected wrapper.
    /// </summary>
    void Borland.Vcl.IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
    {
      base.TransformNode(stylesheet, output);
    }

    #endregion

    #region IXMLTableType

    /// <summary>
    /// Looks the child up by tag name on ChildNodes and casts it; the cast holds because
    /// AfterConstruction registers "column-def" with TXMLColumndefType, and any other node class
    /// there would make the cast throw InvalidCastException.
    /// </summary>
    IXMLColumndefType IXMLTableType.Columndef
    {
      get
      {
        // op_Implicit turns the string into a variant, so GetNode looks the child up by name
        // rather than by position.
        return (IXMLColumndefType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("column-def"));
      }
    }

    /// <summary>
    /// Same name lookup and cast as Columndef, relying on the "table-data" registration to
    /// TXMLTabledataType in AfterConstruction.
    /// </summary>
    IXMLTabledataType IXMLTableType.Tabledata
    {
      get
      {
        return (IXMLTabledataType)ChildNodes.GetNode(OleVariantHelper.op_Implicit("table-data"));
      }
    }

    #endregion

    /// <summary>
    /// Both registrations run before base.AfterConstruction, so the tag-to-class mapping is in
    /// place before the base finishes setting up the node and before any typed accessor is used.
    /// </summary>
    public override void AfterConstruction()
    {
      // The empty third argument registers the tag with no namespace URI.
      base.RegisterChildNode("column-def", TXMLColumndefType.MetaClass.Instance, "");
      base.RegisterChildNode("table-data", TXMLTabledataType.MetaClass.Instance, "");
      base.AfterConstruction();
    }

    /// <summary>
    /// Wraps an existing DOM node, linking it to its parent wrapper and owning document; the base
    /// constructor does the wiring.
    /// </summary>
    public TXMLTableType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
    :
      base(ADOMNode, AParentNode, OwnerDoc)
    {
    }

    /// <summary>
    /// Hosted form, tagged with the CreateHosted identifier; it forwards HostNode and the optional
    /// second argument unchanged to the base constructor.
    /// </summary>
    [TIdentifier("CreateHosted")]
    public TXMLTableType(TXMLNode HostNode, [In] [System.Runtime.InteropServices.Optional] [DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a  @as)
    :
      base(HostNode, @as)
    {
    }

    /// <summary>
    /// Forces the StructuredInfoXml.Units.StructuredInfoXml type initializer to run before this
    /// class is first used; RunClassConstructor does nothing if that initializer has already run.
    /// </summary>
    static TXMLTableType()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoXml.Units.StructuredInfoXml).TypeHandle);
    }

  }

  [TUnitName("StructuredInfoXml")]
  public partial class TXMLColumndefType : TXMLNodeCollection, IXMLColumndefType, Borland.Vcl.IXMLNode, Borland.Vcl.IXMLNodeCollection
  {

    #region Ancestor Methods

    /// <summary>
    /// TXMLColumndefType repeats the same forwarding pattern as TXMLTableType: each protected
    /// internal method calls its TXMLNodeCollection base, and each explicit IXMLNode member calls
    /// that method.
    /// </summary>
    [return: OleVariant]
    protected internal object GetAttribute([In] String AttrName)
    {
      return base.GetAttribute(AttrName);
    }

    /// <summary>
    /// Explicit IXMLNode implementation; as in TXMLTableType, it goes through the protected wrapper
    /// so both access paths run the same code.
    /// </summary>
    object Borland.Vcl.IXMLNode.GetAttribute(String AttrName)
    {
      return GetAttribute(AttrName);
    }

    protected internal IXMLNodeList GetAttributeNodes()
    {
      return base.GetAttributeNodes();
    }

    IXMLNodeList Borland.Vcl.IXMLNode.GetAttributeNodes()
    {
      return GetAttributeNodes();
    }

    protected internal IXMLNodeList GetChildNodes()
    {
      return base.GetChildNodes();
    }

    IXMLNodeList Borland.Vcl.IXMLNode.GetChildNodes()
    {
      return GetChildNodes();
    }

    [return: OleVariant]
    protected internal object GetChildValue([In][OleVariant] Object IndexOrName)
    {
      return base.GetChildValue(IndexOrName);
    }

    object Borland.Vcl.IXMLNode.GetChildValue(Object IndexOrName)
    {
      return GetChildValue(IndexOrName);
    }

    protected internal IXMLNodeCollection GetCollection()
    {
      return base.GetCollection();
    }

    IXMLNodeCollection Borland.Vcl.IXMLNode.GetCollection()
    {
      return GetCollection();
    }

    protected internal IDOMNode GetDOMNode()
    {
      return base.GetDOMNode();
    }

    IDOMNode Borland.Vcl.IXMLNode.GetDOMNode()
    {
      return GetDOMNode();
    }

    protected internal bool GetHasChildNodes()
    {
      return base.GetHasChildNodes();
    }

    bool Borland.Vcl.IXMLNode.GetHasChildNodes()
    {
      return GetHasChildNodes();
    }

    protected internal bool GetIsTextElement()
    {
      return base.GetIsTextElement();
    }

    bool Borland.Vcl.IXMLNode.GetIsTextElement()
    {
      return GetIsTextElement();
    }

    protected internal string GetLocalName()
    {
      return base.GetLocalName();
    }

    string Borland.Vcl.IXMLNode.GetLocalName()
    {
      return GetLocalName();
    }

    protected internal string GetNamespaceURI()
    {
      return base.GetNamespaceURI();
    }

    string Borland.Vcl.IXMLNode.GetNamespaceURI()
    {
      return GetNamespaceURI();
    }

    protected internal string GetNodeName()
    {
      return base.GetNodeName();
    }

    string Borland.Vcl.IXMLNode.GetNodeName()
    {
      return GetNodeName();
    }

    protected internal TNodeType GetNodeType()
    {
      return base.GetNodeType();
    }

    TNodeType Borland.Vcl.IXMLNode.GetNodeType()
    {
      return GetNodeType();
    }

    [return: OleVariant]
    protected internal object GetNodeValue()
    {
      return base.GetNodeValue();
    }

    object Borland.Vcl.IXMLNode.GetNodeValue()
    {
      return GetNodeValue();
    }

    protected internal IXMLDocument GetOwnerDocument()
    {
      return base.GetOwnerDocument();
    }

    IXMLDocument Borland.Vcl.IXMLNode.GetOwnerDocument()
    {
      return GetOwnerDocument();
    }

    protected internal IXMLNode GetParentNode()
    {
      return base.GetParentNode();
    }

    IXMLNode Borland.Vcl.IXMLNode.GetParentNode()
    {
      return GetParentNode();
    }

    protected internal string GetPrefix()
    {
      return base.GetPrefix();
    }

    string Borland.Vcl.IXMLNode.GetPrefix()
    {
      return GetPrefix();
    }

    protected internal bool GetReadOnly()
    {
      return base.GetReadOnly();
    }

    bool Borland.Vcl.IXMLNode.GetReadOnly()
    {
      return GetReadOnly();
    }

    protected internal string GetText()
    {
      return base.GetText();
    }

    string Borland.Vcl.IXMLNode.GetText()
    {
      return GetText();
    }

    protected internal string GetXML()
    {
      return base.GetXML();
    }

    string Borland.Vcl.IXMLNode.GetXML()
    {
      return GetXML();
    }

    /// <summary>
    /// The Widthunit setter below calls this wrapper, which passes the already-converted string
    /// straight to the base node.
    /// </summary>
    protected internal void SetAttribute([In] String AttrName, [In][OleVariant] Object Value)
    {
      base.SetAttribute(AttrName, Value);
    }

    void Borland.Vcl.IXMLNode.SetAttribute(String AttrName, Object Value)
    {
      SetAttribute(AttrName, Value);
    }

    protected internal void SetChildValue([In][OleVariant] Object IndexOrName, [In][OleVariant] Object Value)
    {
      base.SetChildValue(IndexOrName, Value);
    }

    void Borland.Vcl.IXMLNode.SetChildValue(Object IndexOrName, Object Value)
    {
      SetChildValue(IndexOrName, Value);
    }

    protected internal void SetNodeValue([In][OleVariant] Object Value)
    {
      base.SetNodeValue(Value);
    }

    void Borland.Vcl.IXMLNode.SetNodeValue(Object Value)
    {
      SetNodeValue(Value);
    }

    protected internal void SetReadOnly([In] bool Value)
    {
      base.SetReadOnly(Value);
    }

    void Borland.Vcl.IXMLNode.SetReadOnly(bool Value)
    {
      SetReadOnly(Value);
    }

    protected internal void SetText([In] String Value)
    {
      base.SetText(Value);
    }

    void Borland.Vcl.IXMLNode.SetText(String Value)
    {
      SetText(Value);
    }

    /// <summary>
    /// Default index -1 matches the index that Add below hands to AddItem.
    /// </summary>
    protected internal IXMLNode AddChild([In] String TagName, int Index = -1)
    {
      return base.AddChild(TagName, Index);
    }

    IXMLNode Borland.Vcl.IXMLNode.AddChild(String TagName, int Index)
    {
      return AddChild(TagName, Index);
    }

    /// <summary>
    /// Namespace-aware AddChild goes straight to base because there is no protected counterpart.
    /// </summary>
    IXMLNode Borland.Vcl.IXMLNode.AddChild([In] String TagName, [In] String NamespaceURI, bool GenPrefix, int Index)
    {
      return base.AddChild(TagName, NamespaceURI, GenPrefix, Index);
    }

    protected internal IXMLNode CloneNode(bool Deep)
    {
      return base.CloneNode(Deep);
    }

    IXMLNode Borland.Vcl.IXMLNode.CloneNode(bool Deep)
    {
      return CloneNode(Deep);
    }

    protected internal void DeclareNamespace([In] String Prefix, [In] String URI)
    {
      base.DeclareNamespace(Prefix, URI);
    }

    void Borland.Vcl.IXMLNode.DeclareNamespace(String Prefix, String URI)
    {
      DeclareNamespace(Prefix, URI);
    }

    protected internal String FindNamespaceURI([In] String TagOrPrefix)
    {
      return base.FindNamespaceURI(TagOrPrefix);
    }

    String Borland.Vcl.IXMLNode.FindNamespaceURI(String TagOrPrefix)
    {
      return FindNamespaceURI(TagOrPrefix);
    }

    protected internal IXMLNode FindNamespaceDecl([In] String NamespaceURI)
    {
      return base.FindNamespaceDecl(NamespaceURI);
    }

    IXMLNode Borland.Vcl.IXMLNode.FindNamespaceDecl(String NamespaceURI)
    {
      return FindNamespaceDecl(NamespaceURI);
    }

    [return: OleVariant]
    protected internal object GetAttributeNS([In] String AttrName, [In] String NamespaceURI)
    {
      return base.GetAttributeNS(AttrName, NamespaceURI);
    }

    object Borland.Vcl.IXMLNode.GetAttributeNS(String AttrName, String NamespaceURI)
    {
      return GetAttributeNS(AttrName, NamespaceURI);
    }

    protected internal bool HasAttribute([In] String Name)
    {
      return base.HasAttribute(Name);
    }

    bool Borland.Vcl.IXMLNode.HasAttribute(String Name)
    {
      return HasAttribute(Name);
    }

    /// <summary>
    /// Namespaced HasAttribute calls base directly, like the matching member in TXMLTableType.
    /// </summary>
    bool Borland.Vcl.IXMLNode.HasAttribute([In] String Name, [In] String NamespaceURI)
    {
      return base.HasAttribute(Name, NamespaceURI);
    }

    protected internal IXMLNode NextSibling()
    {
      return base.NextSibling();
    }

    IXMLNode Borland.Vcl.IXMLNode.NextSibling()
    {
      return NextSibling();
    }

    protected internal void Normalize()
    {
      base.Normalize();
    }

    void Borland.Vcl.IXMLNode.Normalize()
    {
      Normalize();
    }

    protected internal IXMLNode PreviousSibling()
    {
      return base.PreviousSibling();
    }

    IXMLNode Borland.Vcl.IXMLNode.PreviousSibling()
    {
      return PreviousSibling();
    }

    protected internal void Resync()
    {
      base.Resync();
    }

    void Borland.Vcl.IXMLNode.Resync()
    {
      Resync();
    }

    protected internal void SetAttributeNS([In] String AttrName, [In] String NamespaceURI, [In][OleVariant] Object Value)
    {
      base.SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    void Borland.Vcl.IXMLNode.SetAttributeNS(String AttrName, String NamespaceURI, Object Value)
    {
      SetAttributeNS(AttrName, NamespaceURI, Value);
    }

    protected internal void TransformNode([In] IXMLNode stylesheet, ref String output)
    {
      base.TransformNode(stylesheet, ref output);
    }

    /// <summary>
    /// Document-output TransformNode calls base directly; the string-output overload above keeps
    /// its protected wrapper.
    /// </summary>
    void Borland.Vcl.IXMLNode.TransformNode([In] IXMLNode stylesheet, [In] IXMLDocument output)
    {
      base.TransformNode(stylesheet, output);
    }

    #endregion

    #region Ancestor Methods

    /// <summary>
    /// This second region forwards the IXMLNodeCollection members in the same pairs: a protected
    /// wrapper calling the base and an explicit interface member calling the wrapper.
    /// </summary>
    protected internal int GetCount()
    {
      return base.GetCount();
    }

    int Borland.Vcl.IXMLNodeCollection.GetCount()
    {
      return GetCount();
    }

    /// <summary>
    /// Positional lookup returning a plain IXMLNode; the typed indexer further down is the one that
    /// casts to IXMLColumnType.
    /// </summary>
    protected internal IXMLNode GetNode(int Index)
    {
      return base.GetNode(Index);
    }

    IXMLNode Borland.Vcl.IXMLNodeCollection.GetNode(int Index)
    {
      return GetNode(Index);
    }

    protected internal void Clear()
    {
      base.Clear();
    }

    void Borland.Vcl.IXMLNodeCollection.Clear()
    {
      Clear();
    }

    /// <summary>
    /// Removal by position; the explicit interface member below passes the index through unchanged.
    /// </summary>
    protected internal void Delete(int Index)
    {
      base.Delete(Index);
    }

    void Borland.Vcl.IXMLNodeCollection.Delete(int Index)
    {
      Delete(Index);
    }

    protected internal int Remove([In] IXMLNode AItem)
    {
      return base.Remove(AItem);
    }

    int Borland.Vcl.IXMLNodeCollection.Remove(IXMLNode AItem)
    {
      return Remove(AItem);
    }

    #endregion

    #region IXMLColumndefType

    /// <summary>
    /// Maps the "width-unit" attribute to TWidthUnit. Reading and writing use different paths,
    /// AttributeNodes for get and SetAttribute for set, so GetWidthUnitStr must produce text that
    /// ParseWidthUnit accepts for a value to survive a round trip.
    /// </summary>
    StructuredInfoMisc.TWidthUnit IXMLColumndefType.Widthunit
    {
      get
      {
        // Looks up the attribute node by name, takes its text and parses it, passing
        // TWidthUnit.wuPercentage as the parser's second argument.
        return TSiParser.ParseWidthUnit(AttributeNodes.GetNode(OleVariantHelper.op_Implicit("width-unit")).GetText(), TWidthUnit.wuPercentage);
      }
      set
      {
        // Converts the enum to its string form first, because the attribute stores text;
        // op_Implicit then wraps that string as the variant SetAttribute expects.
        SetAttribute("width-unit", OleVariantHelper.op_Implicit(TSiParser.GetWidthUnitStr(value)));
      }
    }

    /// <summary>
    /// Indexer over the collection items; Index is wrapped as a variant and looked up in List, and
    /// the result is cast to IXMLColumnType.
    /// </summary>
    IXMLColumnType IXMLColumndefType.this[int Index]
    {
      get
      {
        // The cast depends on "column" being registered with TXMLColumnType in AfterConstruction;
        // an item of another node class here would throw InvalidCastException.
        return (IXMLColumnType)List.GetNode(OleVariantHelper.op_Implicit(Index));
      }
    }

    /// <summary>
    /// Appends a new item by passing -1 to AddItem; the new element takes its tag from ItemTag,
    /// which AfterConstruction sets to "column".
    /// </summary>
    protected internal IXMLColumnType Add()
    {
      return (IXMLColumnType)AddItem(-1);
    }

    IXMLColumnType IXMLColumndefType.Add()
    {
      return Add();
    }

    /// <summary>
    /// Same as Add, but puts the new item at the caller's Index instead of passing -1.
    /// </summary>
    protected internal IXMLColumnType Insert([In] int Index)
    {
      return (IXMLColumnType)AddItem(Index);
    }

    IXMLColumnType IXMLColumndefType.Insert(int Index)
    {
      return Insert(Index);
    }

    #endregion

    /// <summary>
    /// Sets up the collection before the base runs: the registration gives "column" children their
    /// node class, ItemTag names the element that AddItem creates, and ItemInterface ties items to
    /// TXMLColumnType.
    /// </summary>
    public override void AfterConstruction()
    {
      // Without this registration, columns would be created as plain nodes and the casts in the
      // indexer, Add and Insert would fail.
      RegisterChildNode("column", TXMLColumnType.MetaClass.Instance, "");
      // ItemTag must agree with the tag registered on the line above, otherwise new items would
      // not match the registered node class.
      ItemTag = "column";
      // ClassInfo is taken from the same TXMLColumnType metaclass used in the registration, so the
      // item type and the registered node class stay the same.
      ItemInterface = ClassInfo(TXMLColumnType.MetaClass.Instance);
      base.AfterConstruction();
    }

    /// <summary>
    /// Wraps an existing DOM node, exactly as TXMLTableType does, leaving all setup to the base
    /// constructor.
    /// </summary>
    public TXMLColumndefType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc)
    :
      base(ADOMNode, AParentNode, OwnerDoc)
    {
    }

    /// <summary>
    /// Hosted constructor under the CreateHosted identifier; it hands HostNode and the optional
    /// argument to the base unchanged.
    /// </summary>
    [TIdentifier("CreateHosted")]
    public TXMLColumndefType(TXMLNode HostNode, [In] [System.Runtime.InteropServices.Optional] [DefaultParameterValue(default(TXMLNode.__n067d0dea821bcc8cf9e4e63a))] TXMLNode.__n067d0dea821bcc8cf9e4e63a  @as)
    :
      base(HostNode, @as)
    {
    }

    /// <summary>
    /// Runs the same unit type initializer as TXMLTableType, so the initializer has run no matter
    /// which of the two classes is used first.
    /// </summary>
    static TXMLColumndefType()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoXml.Units.StructuredInfoXml).TypeHandle);
    }

  }
}
