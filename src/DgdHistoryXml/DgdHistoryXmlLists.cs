// 051's history XML (DgdHistoryXml): the <node-list>/<node-item> and <version-list> bindings that the history data
// registers and the first commit lacks (the interfaces are in DgdHistoryXml.pas.cs; items follow the group list's form).
using Borland.Vcl;
using Borland.Vcl.Units;

namespace DgdHistoryXml
{
  public class TXMLNodeitemType : TXMLNode, IXMLNodeItemType
  {
    public TXMLNodeitemType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLNodeitemType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    bool IXMLNodeItemType.Deleted { get { return AttributeNodes.GetNode("deleted").GetText() == "1"; } set { SetAttribute("deleted", StrUtils.IfThen(value, "1", "0")); } }
    string IXMLNodeItemType.Id { get { return ChildNodes.GetNode("id").GetText(); } set { ChildNodes.GetNode("id").SetNodeValue(value); } }
    string IXMLNodeItemType.ParentId { get { return ChildNodes.GetNode("parent-id").GetText(); } set { ChildNodes.GetNode("parent-id").SetNodeValue(value); } }
  }
  public class TXMLNodelistType : TXMLNodeCollection, IXMLNodeListType
  {
    public TXMLNodelistType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLNodelistType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public override void AfterConstruction() { RegisterChildNode("node-item", typeof(TXMLNodeitemType), ""); ItemTag = "node-item"; ItemInterface = typeof(IXMLNodeItemType); base.AfterConstruction(); }
    IXMLNodeItemType IXMLNodeListType.this[int Index] { get { return (IXMLNodeItemType)List.GetNode(Index); } }
    public IXMLNodeItemType Add() { return (IXMLNodeItemType)AddItem(-1); }
    public IXMLNodeItemType Insert(int Index) { return (IXMLNodeItemType)AddItem(Index); }
  }
  public class TXMLVersionlistType : TXMLNodeCollection, IXMLVersionListType
  {
    public TXMLVersionlistType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLVersionlistType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public override void AfterConstruction() { RegisterChildNode("version-item", typeof(TXMLVersionitemType), ""); ItemTag = "version-item"; ItemInterface = typeof(IXMLVersionItemType); base.AfterConstruction(); }
    IXMLVersionItemType IXMLVersionListType.this[int Index] { get { return (IXMLVersionItemType)List.GetNode(Index); } }
    public IXMLVersionItemType Add() { return (IXMLVersionItemType)AddItem(-1); }
    public IXMLVersionItemType Insert(int Index) { return (IXMLVersionItemType)AddItem(Index); }
  }
}
