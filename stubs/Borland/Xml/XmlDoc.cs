// Stand-in for Delphi's XML DOM and XML data binding of VCL.NET (units XmlIntf, XmlDoc, XmlDom): IXMLNode,
// IXMLNodeList, IXMLNodeCollection, IXMLDocument, TXMLDocument, TXMLNode, TXMLNodeCollection and the DOM
// interfaces, doing the real work on System.Xml (load/save of files, streams and text, nodes, attributes, values).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;
using Borland.Delphi;

namespace Borland.Vcl
{
  public enum TNodeType { ntReserved, ntElement, ntAttribute, ntText, ntCData, ntEntityRef, ntEntity, ntProcessingInstr, ntComment, ntDocument, ntDocType, ntDocFragment, ntNotation }
  public enum TXMLDocOption { doNodeAutoCreate, doNodeAutoIndent, doAttrNull, doAutoPrefix, doNamespaceDecl, doAutoSave }
  [Flags] public enum TXMLDocOptions { doNodeAutoCreate = 1, doNodeAutoIndent = 2, doAttrNull = 4, doAutoPrefix = 8, doNamespaceDecl = 16, doAutoSave = 32 }
  public enum TParseOption { poResolveExternals, poValidateOnParse, poPreserveWhiteSpace, poAsyncLoad }
  [Flags] public enum TParseOptions { poResolveExternals = 1, poValidateOnParse = 2, poPreserveWhiteSpace = 4, poAsyncLoad = 8 }
  public enum TXMLEncodingType { xetUnknown, xetUCS_4BE, xetUCS_4LE, xetUCS_4Order2134, xetUCS_4Order3412, xetUTF_16BE, xetUTF_16LE, xetUTF_8, xetUCS_4Like, xetUTF_16BELike, xetUTF_16LELike, xetUTF_8Like, xetEBCDICLike }

  public class EXMLDocError : Exception { public EXMLDocError(string Msg) : base(Msg) { } }

  // ---- DOM (XmlDom) ----
  public interface IDOMNode
  {
    XmlNode Node { get; }
    IDOMNode appendChild(IDOMNode newChild);
    IDOMNode insertBefore(IDOMNode newChild, IDOMNode refChild);
    IDOMNode cloneNode(bool deep);
    IDOMDocument ownerDocument { get; }
  }
  public interface IDOMDocument : IDOMNode { IDOMNode importNode(IDOMNode importedNode, bool deep); }
  public interface IDOMParseOptions { bool preserveWhiteSpace { get; set; } }

  /// <summary>One DOM node (or document) over System.Xml.</summary>
  public class TDOMNode : IDOMDocument, IDOMParseOptions
  {
    public XmlNode Node { get; private set; }
    public TDOMNode(XmlNode node) { Node = node; }
    internal static TDOMNode Of(XmlNode n) { return n == null ? null : new TDOMNode(n); }
    public IDOMNode appendChild(IDOMNode newChild) { return Of(Node.AppendChild(newChild.Node)); }
    public IDOMNode insertBefore(IDOMNode newChild, IDOMNode refChild) { return Of(Node.InsertBefore(newChild.Node, refChild == null ? null : refChild.Node)); }
    public IDOMNode cloneNode(bool deep) { return Of(Node.CloneNode(deep)); }
    public IDOMDocument ownerDocument { get { return Of(Node as XmlDocument ?? Node.OwnerDocument); } }
    public IDOMNode importNode(IDOMNode importedNode, bool deep) { return Of(((XmlDocument)Node).ImportNode(importedNode.Node, deep)); }
    public bool preserveWhiteSpace { get { return ((XmlDocument)Node).PreserveWhitespace; } set { ((XmlDocument)Node).PreserveWhitespace = value; } }
    public override bool Equals(object obj) { return obj is TDOMNode && ((TDOMNode)obj).Node == Node; }
    public override int GetHashCode() { return Node.GetHashCode(); }
  }

  // ---- interfaces (XmlIntf) ----
  public interface IXMLNodeList
  {
    int Count { get; }
    IXMLNode this[object IndexOrName] { get; }
    int GetCount();
    IXMLNode GetNode(object IndexOrName);
    IXMLNode Get(int Index);
    IXMLNode FindNode(string NodeName);
    IXMLNode FindNode(string NodeName, string NamespaceURI);
    IXMLNode FindSibling(IXMLNode Node, int Delta);
    IXMLNode First();
    IXMLNode Last();
    int IndexOf(IXMLNode Node);
    int IndexOf(string Name);
    int Add(IXMLNode Node);
    void Insert(int Index, IXMLNode Node);
    int Delete(int Index);
    int Delete(string Name);
    int Remove(IXMLNode Node);
    IXMLNode ReplaceNode(IXMLNode OldNode, IXMLNode NewNode);
    void Clear();
    IXMLNode GetOwner();
  }

  public interface IXMLNode
  {
    object GetAttribute(string AttrName);
    IXMLNodeList GetAttributeNodes();
    IXMLNodeList GetChildNodes();
    object GetChildValue(object IndexOrName);
    IXMLNodeCollection GetCollection();
    IDOMNode GetDOMNode();
    bool GetHasChildNodes();
    bool GetIsTextElement();
    string GetLocalName();
    string GetNamespaceURI();
    string GetNodeName();
    TNodeType GetNodeType();
    object GetNodeValue();
    IXMLDocument GetOwnerDocument();
    IXMLNode GetParentNode();
    string GetPrefix();
    bool GetReadOnly();
    string GetText();
    string GetXML();
    void SetAttribute(string AttrName, object Value);
    void SetChildValue(object IndexOrName, object Value);
    void SetNodeValue(object Value);
    void SetReadOnly(bool Value);
    void SetText(string Value);
    IXMLNode AddChild(string TagName, int Index = -1);
    IXMLNode AddChild(string TagName, string NamespaceURI, bool GenPrefix = false, int Index = -1);
    IXMLNode CloneNode(bool Deep);
    void DeclareNamespace(string Prefix, string URI);
    string FindNamespaceURI(string TagOrPrefix);
    IXMLNode FindNamespaceDecl(string NamespaceURI);
    object GetAttributeNS(string AttrName, string NamespaceURI);
    bool HasAttribute(string Name);
    bool HasAttribute(string Name, string NamespaceURI);
    IXMLNode NextSibling();
    void Normalize();
    IXMLNode PreviousSibling();
    void Resync();
    void SetAttributeNS(string AttrName, string NamespaceURI, object Value);
    void TransformNode(IXMLNode stylesheet, ref string output);
    void TransformNode(IXMLNode stylesheet, IXMLDocument output);
    // properties of the Delphi interface
    IXMLNodeList ChildNodes { get; }
    IXMLNodeList AttributeNodes { get; }
    TXMLValues Attributes { get; }
    TXMLValues ChildValues { get; }
    object NodeValue { get; set; }
    string Text { get; set; }
    string NodeName { get; }
    string LocalName { get; }
    string NamespaceURI { get; }
    TNodeType NodeType { get; }
    IXMLNode ParentNode { get; }
    IXMLDocument OwnerDocument { get; }
    bool HasChildNodes { get; }
    bool IsTextElement { get; }
    string XML { get; }
    IDOMNode DOMNode { get; }
    IXMLNodeCollection Collection { get; }
  }

  public interface IXMLNodeCollection : IXMLNode
  {
    int GetCount();
    IXMLNode GetNode(int Index);
    void Clear();
    void Delete(int Index);
    int Remove(IXMLNode AItem);
    int Count { get; }
    IXMLNode this[int Index] { get; }
  }

  public interface IXMLDocument
  {
    bool GetActive(); void SetActive(bool Value);
    IXMLNodeList GetChildNodes();
    IDOMDocument GetDOMDocument();
    IXMLNode GetDocumentElement(); void SetDocumentElement(IXMLNode Value);
    string GetEncoding(); void SetEncoding(string Value);
    string GetFileName(); void SetFileName(string Value);
    TXMLDocOptions GetOptions(); void SetOptions(TXMLDocOptions Value);
    TParseOptions GetParseOptions(); void SetParseOptions(TParseOptions Value);
    string GetVersion(); void SetVersion(string Value);
    string GetStandAlone(); void SetStandAlone(string Value);
    TXMLDocument.TXMLText GetXML(); void SetXML(string Value);
    bool GetModified();
    IXMLNode GetNode();
    IXMLNode AddChild(string TagName);
    IXMLNode AddChild(string TagName, string NamespaceURI);
    IXMLNode CreateElement(string TagOrData, string NamespaceURI);
    IXMLNode CreateNode(string NameOrData, TNodeType NodeType = TNodeType.ntElement, string AddlData = "");
    IXMLNode GetDocBinding(string TagName, Type DocNodeClass, string NamespaceURI = "");
    IXMLNode GetDocBinding(string TagName, __na21253d601aa31a4612b438b DocNodeClass, string NamespaceURI = "");
    bool IsEmptyDoc();
    void LoadFromFile(string AFileName);
    void LoadFromStream(TStream Stream, TXMLEncodingType EncodingType = TXMLEncodingType.xetUnknown);
    void LoadFromXML(string XML);
    void Refresh();
    void Resync();
    void SaveToFile(string AFileName);
    void SaveToStream(TStream Stream);
    void SaveToXML(ref string XML);
    bool Active { get; set; }
    IXMLNode DocumentElement { get; set; }
    IXMLNodeList ChildNodes { get; }
    string FileName { get; set; }
    string Encoding { get; set; }
    string Version { get; set; }
    TXMLDocOptions Options { get; set; }
    TParseOptions ParseOptions { get; set; }
    TXMLDocument.TXMLText XML { get; }
    IDOMDocument DOMDocument { get; }
  }

  /// <summary>Indexed access to attribute or child values: node.Attributes["x"], node.ChildValues["x"].</summary>
  public sealed class TXMLValues
  {
    readonly IXMLNode FNode; readonly bool FChild;
    internal TXMLValues(IXMLNode node, bool child) { FNode = node; FChild = child; }
    public object this[object Name]
    {
      get { return FChild ? FNode.GetChildValue(Name) : FNode.GetAttribute(Convert.ToString(Name)); }
      set { if (FChild) FNode.SetChildValue(Name, value); else FNode.SetAttribute(Convert.ToString(Name), value); }
    }
  }

  // ---- implementation (XmlDoc) ----
  /// <summary>A live list of a node's children, attributes, or (for collections) the items with one tag.</summary>
  public class TXMLNodeList : IXMLNodeList
  {
    readonly TXMLNode FOwner; readonly bool FAttrs; readonly string FTag;
    internal TXMLNodeList(TXMLNode owner, bool attrs, string itemTag) { FOwner = owner; FAttrs = attrs; FTag = itemTag; }
    List<XmlNode> Items()
    {
      var r = new List<XmlNode>();
      if (FAttrs) { if (FOwner.FNode.Attributes != null) foreach (XmlNode a in FOwner.FNode.Attributes) r.Add(a); }
      else foreach (XmlNode c in FOwner.FNode.ChildNodes) if (FTag == null || (c.NodeType == XmlNodeType.Element && c.Name == FTag)) r.Add(c);
      return r;
    }
    TXMLNode Wrap(XmlNode n) { return n == null ? null : FOwner.WrapChild(n); }
    public int Count { get { return GetCount(); } }
    public int GetCount() { return Items().Count; }
    public IXMLNode this[object IndexOrName] { get { return GetNode(IndexOrName); } }
    public IXMLNode Get(int Index)
    {
      var l = Items();
      if (Index < 0 || Index >= l.Count) throw new EXMLDocError("List index out of bounds (" + Index + ")");
      return Wrap(l[Index]);
    }
    public IXMLNode GetNode(object IndexOrName)
    {
      if (IndexOrName is string)
      {
        string name = (string)IndexOrName;
        IXMLNode r = FindNode(name);
        if (r == null && (FOwner.Options & TXMLDocOptions.doNodeAutoCreate) != 0)
        {
          if (FAttrs) { FOwner.SetAttribute(name, ""); r = FindNode(name); }
          else r = FOwner.AddChild(name);
        }
        if (r == null) throw new EXMLDocError("Node \"" + name + "\" not found");
        return r;
      }
      return Get(Convert.ToInt32(IndexOrName));
    }
    public IXMLNode FindNode(string NodeName)
    {
      foreach (XmlNode n in Items()) if (n.Name == NodeName || (n.Prefix.Length == 0 && n.LocalName == NodeName)) return Wrap(n);
      return null;
    }
    public IXMLNode FindNode(string NodeName, string NamespaceURI)
    {
      foreach (XmlNode n in Items()) if ((n.LocalName == NodeName || n.Name == NodeName) && n.NamespaceURI == (NamespaceURI ?? "")) return Wrap(n);
      return null;
    }
    public IXMLNode FindSibling(IXMLNode Node, int Delta)
    {
      var l = Items(); int i = l.IndexOf(TXMLNode.DomOf(Node)) + Delta;
      return i < 0 || i >= l.Count ? null : Wrap(l[i]);
    }
    public IXMLNode First() { var l = Items(); return l.Count == 0 ? null : Wrap(l[0]); }
    public IXMLNode Last() { var l = Items(); return l.Count == 0 ? null : Wrap(l[l.Count - 1]); }
    public int IndexOf(IXMLNode Node) { return Node == null ? -1 : Items().IndexOf(TXMLNode.DomOf(Node)); }
    public int IndexOf(string Name) { return IndexOf(FindNode(Name)); }
    public int Add(IXMLNode Node) { Insert(-1, Node); return IndexOf(Node); }
    public void Insert(int Index, IXMLNode Node)
    {
      XmlNode n = TXMLNode.DomOf(Node);
      XmlDocument d = FOwner.FNode as XmlDocument ?? FOwner.FNode.OwnerDocument;
      if (n.OwnerDocument != d) { n = d.ImportNode(n, true); Node = FOwner.WrapChild(n); }
      if (FAttrs) { FOwner.FNode.Attributes.Append((XmlAttribute)n); return; }
      var l = Items();
      if (n.ParentNode != null) n.ParentNode.RemoveChild(n);
      if (Index >= 0 && Index < l.Count) FOwner.FNode.InsertBefore(n, l[Index]);
      else if (FTag != null && l.Count > 0) FOwner.FNode.InsertAfter(n, l[l.Count - 1]);
      else FOwner.FNode.AppendChild(n);
      var t = Node as TXMLNode; if (t != null) t.FParentNode = FOwner.FHostNode ?? FOwner;
    }
    public int Delete(int Index) { Remove(Get(Index)); return Index; }
    public int Delete(string Name) { var n = FindNode(Name); return n == null ? -1 : Remove(n); }
    public int Remove(IXMLNode Node)
    {
      int i = IndexOf(Node); if (i < 0) return -1;
      XmlNode n = TXMLNode.DomOf(Node);
      if (FAttrs) FOwner.FNode.Attributes.Remove((XmlAttribute)n); else FOwner.FNode.RemoveChild(n);
      return i;
    }
    public IXMLNode ReplaceNode(IXMLNode OldNode, IXMLNode NewNode)
    {
      FOwner.FNode.ReplaceChild(TXMLNode.DomOf(NewNode), TXMLNode.DomOf(OldNode)); return OldNode;
    }
    public void Clear() { foreach (XmlNode n in Items()) { if (FAttrs) FOwner.FNode.Attributes.Remove((XmlAttribute)n); else FOwner.FNode.RemoveChild(n); } }
    public IXMLNode GetOwner() { return FOwner; }
  }

  /// <summary>A node of an XML document; the base class of the generated data-binding classes.</summary>
  /// <summary>XMLDoc's IXMLNodeAccess: makes the node object for a DOM node of the document (a child to be added).</summary>
  /// <summary>The node's access to wrapping a DOM node as one of its children (XmlDoc's IXMLNodeAccess).</summary>
  public interface IXMLNodeAccess { IXMLNode CreateChildNode(IDOMNode ADOMNode); }
  public class TXMLNode : IXMLNode, IXMLNodeAccess
  {
    public IXMLNode CreateChildNode(IDOMNode ADOMNode) { return WrapChild(ADOMNode.Node); }
    /// <summary>The (unused) second argument of the hosted constructor.</summary>
    public enum __n067d0dea821bcc8cf9e4e63a { Default }

    /// <summary>Metaclass of TXMLNode: creates the node class that FInstanceTypeHandle names.</summary>
    public class __n17bedd6b75175d1b5022f6ee : __na21253d601aa31a4612b438b
    {
      public static __n17bedd6b75175d1b5022f6ee __nb235c1e93c71e7796b98d39c = new __n17bedd6b75175d1b5022f6ee(typeof(TXMLNode));
      public __n17bedd6b75175d1b5022f6ee() { }
      internal __n17bedd6b75175d1b5022f6ee(Type t) { FInstanceTypeHandle = t.TypeHandle; }
      public virtual object __n44d8890f883820620ec58307(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
      {
        return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), ADOMNode, AParentNode, OwnerDoc);
      }
      public virtual object __nf13772e5a09d564c03722dfc(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = __n067d0dea821bcc8cf9e4e63a.Default)
      {
        return Activator.CreateInstance(Type.GetTypeFromHandle(FInstanceTypeHandle), HostNode, Where);
      }
    }

    internal XmlNode FNode;
    internal TXMLNode FParentNode, FHostNode;
    internal TXMLDocument FDocument;
    readonly Dictionary<string, object> FChildClasses = new Dictionary<string, object>();
    bool FReadOnly;

    public TXMLNode(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc)
    {
      FNode = ADOMNode == null ? null : ADOMNode.Node; FParentNode = AParentNode; FDocument = OwnerDoc;
      if (FNode != null && OwnerDoc != null) OwnerDoc.FWrappers[FNode] = this;
    }
    /// <summary>Hosted node: shares the host's element (a collection of repeated children of the host).</summary>
    public TXMLNode(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = __n067d0dea821bcc8cf9e4e63a.Default)
    {
      FHostNode = HostNode; FNode = HostNode.FNode; FParentNode = HostNode.FParentNode; FDocument = HostNode.FDocument;
    }
    /// <summary>Hosted node at a position of the host (the form some generated bindings call).</summary>
    public TXMLNode(TXMLNode HostNode, int Index) : this(HostNode, __n067d0dea821bcc8cf9e4e63a.Default) { }
    public virtual void AfterConstruction() { }

    public static Type ClassInfo(object NodeClass) { return ClassOf(NodeClass); }
    internal static Type ClassOf(object cls)
    {
      if (cls is Type) return (Type)cls;
      var f = typeof(__na21253d601aa31a4612b438b).GetField("FInstanceTypeHandle", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      return Type.GetTypeFromHandle((RuntimeTypeHandle)f.GetValue(cls));
    }
    /// <summary>Creates a node of the class that cls (a metaclass or a Type) names.</summary>
    internal static TXMLNode Create(object cls, XmlNode n, TXMLNode parent, TXMLDocument doc)
    {
      var mc = cls as __n17bedd6b75175d1b5022f6ee;
      var r = (TXMLNode)(mc != null ? mc.__n44d8890f883820620ec58307(TDOMNode.Of(n), parent, doc)
        : Activator.CreateInstance(cls == null ? typeof(TXMLNode) : ClassOf(cls), TDOMNode.Of(n), parent, doc));
      r.AfterConstruction();
      return r;
    }
    internal static XmlNode DomOf(IXMLNode n) { return n == null ? null : n.GetDOMNode().Node; }

    internal TXMLDocOptions Options { get { return FDocument == null ? TXMLDocument.DefaultOptions : FDocument.Options; } }
    TXMLNode Registrar { get { return FHostNode ?? this; } }

    /// <summary>The wrapper of a DOM child: the one made before, else one of the class registered for its tag.</summary>
    internal TXMLNode WrapChild(XmlNode n)
    {
      TXMLNode r;
      if (FDocument != null && FDocument.FWrappers.TryGetValue(n, out r)) return r;
      object cls = null;
      if (n.NodeType == XmlNodeType.Element) Registrar.FChildClasses.TryGetValue(n.LocalName, out cls);
      return Create(cls, n, Registrar, FDocument);
    }

    protected internal void RegisterChildNode(string TagName, Type ChildNodeClass, string NamespaceURI = "") { Registrar.FChildClasses[TagName] = ChildNodeClass; }
    protected internal void RegisterChildNode(string TagName, __na21253d601aa31a4612b438b ChildNodeClass, string NamespaceURI = "") { Registrar.FChildClasses[TagName] = ChildNodeClass; }

    public IXMLNodeList ChildNodes { get { return GetChildNodes(); } }
    public IXMLNodeList AttributeNodes { get { return GetAttributeNodes(); } }
    public TXMLValues Attributes { get { return new TXMLValues(this, false); } }
    public TXMLValues ChildValues { get { return new TXMLValues(this, true); } }
    public object NodeValue { get { return GetNodeValue(); } set { SetNodeValue(value); } }
    public string Text { get { return GetText(); } set { SetText(value); } }
    public string NodeName { get { return GetNodeName(); } }
    public string LocalName { get { return GetLocalName(); } }
    public string NamespaceURI { get { return GetNamespaceURI(); } }
    public TNodeType NodeType { get { return GetNodeType(); } }
    public IXMLNode ParentNode { get { return GetParentNode(); } }
    public IXMLDocument OwnerDocument { get { return GetOwnerDocument(); } }
    public bool HasChildNodes { get { return GetHasChildNodes(); } }
    public bool IsTextElement { get { return GetIsTextElement(); } }
    public string XML { get { return GetXML(); } }
    public IDOMNode DOMNode { get { return GetDOMNode(); } }
    public IXMLNodeCollection Collection { get { return GetCollection(); } }

    internal static string ToText(object v)
    {
      if (v == null || v is DBNull) return "";
      if (v is bool) return (bool)v ? "true" : "false";
      return Convert.ToString(v, CultureInfo.CurrentCulture);
    }
    void CheckWrite() { if (FReadOnly) throw new EXMLDocError("Node is read only"); }
    XmlElement Elem { get { var e = FNode as XmlElement; if (e == null) throw new EXMLDocError("Node is not an element"); return e; } }

    public object GetAttribute(string AttrName)
    {
      var a = FNode.Attributes == null ? null : FNode.Attributes[AttrName];
      if (a != null) return a.Value;
      return (Options & TXMLDocOptions.doAttrNull) != 0 ? DBNull.Value : "";
    }
    public object GetAttributeNS(string AttrName, string NamespaceURI)
    {
      var a = FNode.Attributes == null ? null : FNode.Attributes[AttrName, NamespaceURI];
      if (a != null) return a.Value;
      return (Options & TXMLDocOptions.doAttrNull) != 0 ? DBNull.Value : "";
    }
    public void SetAttribute(string AttrName, object Value)
    {
      CheckWrite();
      if (Value == null || Value is DBNull) { Elem.RemoveAttribute(AttrName); return; }
      int i = AttrName.IndexOf(':');
      string ns = i > 0 && AttrName.Substring(0, i) != "xmlns" ? FindNamespaceURI(AttrName.Substring(0, i)) : null;
      // a prefixed name keeps its prefix (the attribute is found again by the name it was set under)
      if (!string.IsNullOrEmpty(ns)) (Elem.GetAttributeNode(AttrName.Substring(i + 1), ns) ?? Elem.SetAttributeNode(FNode.OwnerDocument.CreateAttribute(AttrName, ns))).Value = ToText(Value);
      else Elem.SetAttribute(AttrName, ToText(Value));
    }
    public void SetAttributeNS(string AttrName, string NamespaceURI, object Value)
    {
      CheckWrite();
      string local = AttrName.Substring(AttrName.IndexOf(':') + 1);
      if (Value == null || Value is DBNull) Elem.RemoveAttribute(local, NamespaceURI);
      else Elem.SetAttributeNode(FNode.OwnerDocument.CreateAttribute(AttrName, NamespaceURI)).Value = ToText(Value);
    }
    public bool HasAttribute(string Name) { return FNode.Attributes != null && FNode.Attributes[Name] != null; }
    public bool HasAttribute(string Name, string NamespaceURI) { return FNode.Attributes != null && FNode.Attributes[Name, NamespaceURI] != null; }
    public IXMLNodeList GetAttributeNodes() { return new TXMLNodeList(this, true, null); }
    public IXMLNodeList GetChildNodes() { return new TXMLNodeList(this, false, null); }
    public object GetChildValue(object IndexOrName) { return GetChildNodes().GetNode(IndexOrName).GetNodeValue(); }
    public void SetChildValue(object IndexOrName, object Value) { GetChildNodes().GetNode(IndexOrName).SetNodeValue(Value); }
    public IXMLNodeCollection GetCollection() { return FParentNode as IXMLNodeCollection; }
    public IDOMNode GetDOMNode() { return TDOMNode.Of(FNode); }
    public bool GetHasChildNodes() { return FNode.HasChildNodes; }
    public bool GetIsTextElement()
    {
      return FNode.NodeType == XmlNodeType.Element && FNode.ChildNodes.Count == 1
        && (FNode.FirstChild.NodeType == XmlNodeType.Text || FNode.FirstChild.NodeType == XmlNodeType.CDATA);
    }
    public string GetLocalName() { return FNode.LocalName; }
    public string GetNamespaceURI() { return FNode.NamespaceURI; }
    public string GetNodeName() { return FNode.Name; }
    public string GetPrefix() { return FNode.Prefix; }
    public TNodeType GetNodeType()
    {
      switch (FNode.NodeType)
      {
        case XmlNodeType.Element: return TNodeType.ntElement;
        case XmlNodeType.Attribute: return TNodeType.ntAttribute;
        case XmlNodeType.Text: case XmlNodeType.Whitespace: case XmlNodeType.SignificantWhitespace: return TNodeType.ntText;
        case XmlNodeType.CDATA: return TNodeType.ntCData;
        case XmlNodeType.EntityReference: return TNodeType.ntEntityRef;
        case XmlNodeType.Entity: return TNodeType.ntEntity;
        case XmlNodeType.ProcessingInstruction: case XmlNodeType.XmlDeclaration: return TNodeType.ntProcessingInstr;
        case XmlNodeType.Comment: return TNodeType.ntComment;
        case XmlNodeType.Document: return TNodeType.ntDocument;
        case XmlNodeType.DocumentType: return TNodeType.ntDocType;
        case XmlNodeType.DocumentFragment: return TNodeType.ntDocFragment;
        case XmlNodeType.Notation: return TNodeType.ntNotation;
      }
      return TNodeType.ntReserved;
    }
    /// <summary>An element's value is its text; an empty element has Null; an element with child elements has none.</summary>
    public object GetNodeValue()
    {
      if (FNode.NodeType != XmlNodeType.Element) return FNode.Value;
      if (GetIsTextElement()) return FNode.InnerText;
      if (!FNode.HasChildNodes) return DBNull.Value;
      throw new EXMLDocError("Element \"" + FNode.Name + "\" does not contain a single text node");
    }
    public void SetNodeValue(object Value)
    {
      CheckWrite();
      if (FNode.NodeType == XmlNodeType.Element) SetText(ToText(Value)); else FNode.Value = ToText(Value);
    }
    public string GetText()
    {
      if (FNode.NodeType != XmlNodeType.Element) return FNode.Value;
      foreach (XmlNode c in FNode.ChildNodes) if (c.NodeType == XmlNodeType.Element) return "";
      return FNode.InnerText;
    }
    public void SetText(string Value)
    {
      CheckWrite();
      if (FNode.NodeType != XmlNodeType.Element) { FNode.Value = Value; return; }
      while (FNode.HasChildNodes) FNode.RemoveChild(FNode.FirstChild);
      if (!string.IsNullOrEmpty(Value)) FNode.AppendChild(FNode.OwnerDocument.CreateTextNode(Value));
    }
    public IXMLDocument GetOwnerDocument() { return FDocument; }
    public IXMLNode GetParentNode()
    {
      if (FParentNode != null) return FParentNode;
      XmlNode p = FNode is XmlAttribute ? ((XmlAttribute)FNode).OwnerElement : FNode.ParentNode;
      return p == null || FDocument == null ? null : p is XmlDocument ? FDocument.DocNode : FDocument.DocNode.Wrap(p);
    }
    public bool GetReadOnly() { return FReadOnly; }
    public void SetReadOnly(bool Value) { FReadOnly = Value; }
    public string GetXML() { return FNode.OuterXml; }

    public IXMLNode AddChild(string TagName, int Index = -1)
    {
      int i = TagName.IndexOf(':');
      return AddChild(TagName, i > 0 ? FindNamespaceURI(TagName.Substring(0, i)) : FNode.NamespaceURI, false, Index);
    }
    public IXMLNode AddChild(string TagName, string NamespaceURI, bool GenPrefix = false, int Index = -1)
    {
      CheckWrite();
      XmlDocument d = FNode as XmlDocument ?? FNode.OwnerDocument;
      // an unprefixed name in a namespace takes the prefix declared for it (as XmlDoc's AddChild)
      string pfx = string.IsNullOrEmpty(NamespaceURI) || TagName.IndexOf(':') >= 0 ? "" : FNode.GetPrefixOfNamespace(NamespaceURI);
      if (!string.IsNullOrEmpty(pfx)) TagName = pfx + ":" + TagName;
      XmlElement e = d.CreateElement(TagName, NamespaceURI ?? "");
      XmlNode before = Index >= 0 && Index < FNode.ChildNodes.Count ? FNode.ChildNodes[Index] : null;
      FNode.InsertBefore(e, before);
      return WrapChild(e);
    }
    public IXMLNode CloneNode(bool Deep) { return new TXMLNode(TDOMNode.Of(FNode.CloneNode(Deep)), null, FDocument); }
    public void DeclareNamespace(string Prefix, string URI)
    {
      if (string.IsNullOrEmpty(Prefix)) Elem.SetAttribute("xmlns", URI); else Elem.SetAttribute("xmlns:" + Prefix, "http://www.w3.org/2000/xmlns/", URI);
    }
    public string FindNamespaceURI(string TagOrPrefix)
    {
      int i = TagOrPrefix.IndexOf(':');
      return FNode.GetNamespaceOfPrefix(i >= 0 ? TagOrPrefix.Substring(0, i) : TagOrPrefix);
    }
    public IXMLNode FindNamespaceDecl(string NamespaceURI)
    {
      for (XmlNode n = FNode; n is XmlElement; n = n.ParentNode)
        foreach (XmlAttribute a in n.Attributes)
          if ((a.Name == "xmlns" || a.Prefix == "xmlns") && a.Value == NamespaceURI)
            return FDocument == null ? new TXMLNode(TDOMNode.Of(a), null, null) : FDocument.DocNode.Wrap(a);
      return null;
    }
    public IXMLNode NextSibling() { var p = GetParentNode(); return p == null ? null : p.GetChildNodes().FindSibling(this, 1); }
    public IXMLNode PreviousSibling() { var p = GetParentNode(); return p == null ? null : p.GetChildNodes().FindSibling(this, -1); }
    public void Normalize() { FNode.Normalize(); }
    public void Resync() { }
    public void TransformNode(IXMLNode stylesheet, ref string output)
    {
      var x = new System.Xml.Xsl.XslCompiledTransform();
      x.Load(DomOf(stylesheet));
      var w = new StringWriter(); x.Transform(FNode, null, w); output = w.ToString();
    }
    public void TransformNode(IXMLNode stylesheet, IXMLDocument output)
    {
      string s = null; TransformNode(stylesheet, ref s); output.LoadFromXML(s);
    }

    /// <summary>The wrapper of any DOM node of this document (parent found through the DOM).</summary>
    internal TXMLNode Wrap(XmlNode n)
    {
      TXMLNode r;
      if (FDocument != null && FDocument.FWrappers.TryGetValue(n, out r)) return r;
      XmlNode p = n is XmlAttribute ? ((XmlAttribute)n).OwnerElement : n.ParentNode;
      if (p == null || p == FNode) return WrapChild(n);
      return (p is XmlDocument ? this : Wrap(p)).WrapChild(n);
    }
  }

  /// <summary>Base class of generated collections: the children with tag ItemTag are the items.</summary>
  public class TXMLNodeCollection : TXMLNode, IXMLNodeCollection
  {
    /// <summary>Metaclass of TXMLNodeCollection.</summary>
    public class __n571777957b6ffe8ddc66c3be : __n17bedd6b75175d1b5022f6ee
    {
      public static new __n571777957b6ffe8ddc66c3be __nb235c1e93c71e7796b98d39c = new __n571777957b6ffe8ddc66c3be(typeof(TXMLNodeCollection));
      public __n571777957b6ffe8ddc66c3be() { }
      internal __n571777957b6ffe8ddc66c3be(Type t) : base(t) { }
    }
    public TXMLNodeCollection(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLNodeCollection(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = __n067d0dea821bcc8cf9e4e63a.Default) : base(HostNode, Where) { }

    public string ItemTag { get; set; }
    public Type ItemInterface { get; set; }
    public IXMLNodeList List { get { return new TXMLNodeList(this, false, ItemTag); } }
    public int Count { get { return GetCount(); } }
    public IXMLNode this[int Index] { get { return GetNode(Index); } }
    public int GetCount() { return List.GetCount(); }
    public IXMLNode GetNode(int Index) { return List.Get(Index); }
    public void Clear() { List.Clear(); }
    public void Delete(int Index) { List.Delete(Index); }
    public int Remove(IXMLNode AItem) { return List.Remove(AItem); }
    /// <summary>Creates an item element at Index among the items (-1: after the last one).</summary>
    protected internal IXMLNode AddItem(int Index)
    {
      XmlElement e = FNode.OwnerDocument.CreateElement(ItemTag, FNode.NamespaceURI);
      IXMLNode n = WrapChild(e);
      List.Insert(Index, n);
      return n;
    }
  }

  /// <summary>An XML document: load, save, options and the document element.</summary>
  public class TXMLDocument : System.ComponentModel.Component, IXMLDocument
  {
    internal const TXMLDocOptions DefaultOptions = TXMLDocOptions.doNodeAutoCreate | TXMLDocOptions.doAttrNull | TXMLDocOptions.doAutoPrefix | TXMLDocOptions.doNamespaceDecl;
    internal readonly Dictionary<XmlNode, TXMLNode> FWrappers = new Dictionary<XmlNode, TXMLNode>();
    XmlDocument FDoc; TXMLNode FDocNode;
    bool FActive;
    string FFileName = "";
    TXMLDocOptions FOptions = DefaultOptions;
    TParseOptions FParseOptions;

    public TXMLDocument(System.ComponentModel.Component AOwner) { }

    XmlDocument Doc { get { if (FDoc == null) NewDoc(); return FDoc; } }
    void NewDoc()
    {
      FDoc = new XmlDocument(); FDoc.PreserveWhitespace = (FParseOptions & TParseOptions.poPreserveWhiteSpace) != 0;
      FWrappers.Clear(); FDocNode = new TXMLNode(TDOMNode.Of(FDoc), null, this);
    }
    internal TXMLNode DocNode { get { var d = Doc; return FDocNode; } }

    public bool Active { get { return GetActive(); } set { SetActive(value); } }
    public bool GetActive() { return FActive; }
    public void SetActive(bool Value)
    {
      if (Value == FActive) return;
      FActive = Value;
      if (!Value) { FDoc = null; FWrappers.Clear(); }
      else if (FPending != null) { string x = FPending; FPending = null; LoadFromXML(x); }
      else if (!string.IsNullOrEmpty(FFileName)) LoadFromFile(FFileName);
    }
    public IXMLNodeList ChildNodes { get { return GetChildNodes(); } }
    public IXMLNodeList GetChildNodes() { return DocNode.GetChildNodes(); }
    public IDOMDocument DOMDocument { get { return GetDOMDocument(); } }
    public IDOMDocument GetDOMDocument() { return TDOMNode.Of(Doc); }
    public IXMLNode DocumentElement { get { return GetDocumentElement(); } set { SetDocumentElement(value); } }
    public IXMLNode GetDocumentElement() { return Doc.DocumentElement == null ? null : DocNode.WrapChild(Doc.DocumentElement); }
    public void SetDocumentElement(IXMLNode Value)
    {
      XmlNode n = TXMLNode.DomOf(Value);
      if (n.OwnerDocument != Doc) n = Doc.ImportNode(n, true);
      if (Doc.DocumentElement != null) Doc.ReplaceChild(n, Doc.DocumentElement); else Doc.AppendChild(n);
    }
    XmlDeclaration Decl(bool create)
    {
      var d = Doc.FirstChild as XmlDeclaration;
      if (d == null && create) { d = Doc.CreateXmlDeclaration("1.0", null, null); Doc.InsertBefore(d, Doc.FirstChild); }
      return d;
    }
    public string Encoding { get { return GetEncoding(); } set { SetEncoding(value); } }
    public string GetEncoding() { var d = Decl(false); return d == null ? "" : d.Encoding; }
    public void SetEncoding(string Value) { Decl(true).Encoding = Value; }
    public string Version { get { return GetVersion(); } set { SetVersion(value); } }
    public string GetVersion() { var d = Decl(false); return d == null ? "" : d.Version; }
    public void SetVersion(string Value)
    {
      var d = Decl(false);
      var n = Doc.CreateXmlDeclaration(Value, d == null ? null : d.Encoding, d == null ? null : d.Standalone);
      if (d != null) Doc.ReplaceChild(n, d); else Doc.InsertBefore(n, Doc.FirstChild);
    }
    public string GetStandAlone() { var d = Decl(false); return d == null ? "" : d.Standalone; }
    public void SetStandAlone(string Value) { Decl(true).Standalone = Value; }
    public string FileName { get { return GetFileName(); } set { SetFileName(value); } }
    public string GetFileName() { return FFileName; }
    public void SetFileName(string Value) { FFileName = Value ?? ""; }
    public TXMLDocOptions Options { get { return GetOptions(); } set { SetOptions(value); } }
    public TXMLDocOptions GetOptions() { return FOptions; }
    public void SetOptions(TXMLDocOptions Value) { FOptions = Value; }
    public TParseOptions ParseOptions { get { return GetParseOptions(); } set { SetParseOptions(value); } }
    public TParseOptions GetParseOptions() { return FParseOptions; }
    public void SetParseOptions(TParseOptions Value)
    {
      FParseOptions = Value;
      if (FDoc != null) FDoc.PreserveWhitespace = (Value & TParseOptions.poPreserveWhiteSpace) != 0;
    }
    /// <summary>The document's text (Delphi's XML lines): reading gives the XML, setting loads it now or on activation.</summary>
    public class TXMLText
    {
      readonly TXMLDocument FOwner; internal TXMLText(TXMLDocument owner) { FOwner = owner; }
      public string Text
      {
        get { if (FOwner.FPending != null) return FOwner.FPending; string s = null; FOwner.SaveToXML(ref s); return s; }
        set { FOwner.SetXML(value); }
      }
    }
    string FPending;
    public TXMLText XML { get { return GetXML(); } }
    public TXMLText GetXML() { return new TXMLText(this); }
    public void SetXML(string Value) { if (FActive) LoadFromXML(Value); else FPending = Value; }
    public bool GetModified() { return false; }
    public IXMLNode GetNode() { return DocNode; }
    public IXMLNode AddChild(string TagName) { return DocNode.AddChild(TagName, -1); }
    public IXMLNode AddChild(string TagName, string NamespaceURI) { return DocNode.AddChild(TagName, NamespaceURI, false, -1); }
    public IXMLNode CreateElement(string TagOrData, string NamespaceURI)
    {
      return new TXMLNode(TDOMNode.Of(Doc.CreateElement(TagOrData, NamespaceURI ?? "")), null, this);
    }
    public IXMLNode CreateNode(string NameOrData, TNodeType NodeType = TNodeType.ntElement, string AddlData = "")
    {
      XmlNode n;
      switch (NodeType)
      {
        case TNodeType.ntAttribute: n = Doc.CreateAttribute(NameOrData, AddlData ?? ""); break;
        case TNodeType.ntText: n = Doc.CreateTextNode(NameOrData); break;
        case TNodeType.ntCData: n = Doc.CreateCDataSection(NameOrData); break;
        case TNodeType.ntComment: n = Doc.CreateComment(NameOrData); break;
        case TNodeType.ntProcessingInstr: n = Doc.CreateProcessingInstruction(NameOrData, AddlData ?? ""); break;
        default: n = Doc.CreateElement(NameOrData, AddlData ?? ""); break;
      }
      return new TXMLNode(TDOMNode.Of(n), null, this);
    }
    /// <summary>The document element as an object of the binding class DocNodeClass (created if missing).</summary>
    public IXMLNode GetDocBinding(string TagName, Type DocNodeClass, string NamespaceURI = "") { return DocBinding(TagName, DocNodeClass, NamespaceURI); }
    public IXMLNode GetDocBinding(string TagName, __na21253d601aa31a4612b438b DocNodeClass, string NamespaceURI = "") { return DocBinding(TagName, DocNodeClass, NamespaceURI); }
    IXMLNode DocBinding(string TagName, object cls, string ns)
    {
      XmlElement e = Doc.DocumentElement;
      if (e == null) e = (XmlElement)Doc.AppendChild(Doc.CreateElement(TagName, ns ?? ""));
      TXMLNode r;
      if (FWrappers.TryGetValue(e, out r) && TXMLNode.ClassOf(cls).IsInstanceOfType(r)) return r;
      return TXMLNode.Create(cls, e, FDocNode, this);
    }
    public bool IsEmptyDoc() { return FDoc == null || FDoc.DocumentElement == null; }
    public void Refresh() { }
    public void Resync() { }

    void Load(Action<XmlDocument> load)
    {
      NewDoc(); FActive = true;
      try { load(FDoc); } catch (XmlException e) { throw new EXMLDocError(e.Message); }
    }
    public void LoadFromFile(string AFileName)
    {
      if (!string.IsNullOrEmpty(AFileName)) FFileName = AFileName;
      Load(d => d.Load(FFileName));
    }
    public void LoadFromStream(TStream Stream, TXMLEncodingType EncodingType = TXMLEncodingType.xetUnknown) { LoadFromStream((Stream)Stream, EncodingType); }
    public void LoadFromStream(Stream Stream, TXMLEncodingType EncodingType = TXMLEncodingType.xetUnknown)
    {
      Load(d =>
      {
        if (EncodingType == TXMLEncodingType.xetUTF_16LE || EncodingType == TXMLEncodingType.xetUTF_16BE)
          d.Load(new StreamReader(Stream, EncodingType == TXMLEncodingType.xetUTF_16LE ? System.Text.Encoding.Unicode : System.Text.Encoding.BigEndianUnicode));
        else d.Load(Stream);
      });
    }
    public void LoadFromXML(string XML) { Load(d => d.LoadXml(XML)); }

    /// <summary>Writes the document in the encoding its declaration names (UTF-8 if none).</summary>
    void Save(Stream s)
    {
      string enc = GetEncoding();
      var w = new XmlTextWriter(s, string.IsNullOrEmpty(enc) ? new UTF8Encoding(false) : System.Text.Encoding.GetEncoding(enc));
      if ((FOptions & TXMLDocOptions.doNodeAutoIndent) != 0) w.Formatting = Formatting.Indented;
      Doc.WriteTo(w); w.Flush();
    }
    public void SaveToFile(string AFileName)
    {
      if (!string.IsNullOrEmpty(AFileName)) FFileName = AFileName;
      using (var f = new FileStream(FFileName, FileMode.Create, FileAccess.Write)) Save(f);
    }
    public void SaveToStream(TStream Stream) { Save(Stream); }
    public void SaveToStream(Stream Stream) { Save(Stream); }
    public void SaveToXML(ref string XML)
    {
      var m = new MemoryStream(); Save(m);
      m.Position = 0; XML = new StreamReader(m, true).ReadToEnd();
    }
  }
}

namespace Borland.Vcl.Units
{
  /// <summary>The XmlDoc unit's routines.</summary>
  public sealed class XmlDoc
  {
    public static IXMLDocument LoadXMLDocument(string FileName)
    {
      var d = new TXMLDocument(null); d.SetFileName(FileName); d.SetActive(true); return d;
    }
    public static IXMLDocument LoadXMLData(string XMLData)
    {
      var d = new TXMLDocument(null); d.LoadFromXML(XMLData); return d;
    }
    /// <summary>A new active document with an XML declaration of the given version.</summary>
    public static IXMLDocument NewXMLDocument(string Version = "1.0")
    {
      var d = new TXMLDocument(null); d.SetActive(true); d.SetVersion(Version); return d;
    }
  }
  public sealed class XmlIntf { }
  public sealed class XmlDom { }
}
