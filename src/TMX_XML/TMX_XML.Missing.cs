// 043's TMX binding: what the first commit calls and does not declare. The interface properties of the root and
// header nodes (TMX_XML.Units.cs has their get_/set_ methods only), the metaclass singletons that the root registers
// its children with (TXMLHeaderType.l.bb, TXMLBodyType.m.bc), and the body, tu and tuv nodes: body holds "tu"
// items, a tu holds "tuv" items, a tuv its "xml:lang" attribute and "seg" text.
using Borland.Delphi;
using Borland.Vcl;
namespace TMX_XML
{
  public partial class TXMLTmxType
  {
    public partial class MetaTXMLTmxType { public static MetaTXMLTmxType Instance; }
    string IXMLTmxType.Version { get { return get_Version(); } set { set_Version(value); } }
    IXMLHeaderType IXMLTmxType.Header { get { return get_Header(); } }
    IXMLBodyType IXMLTmxType.Body { get { return get_Body(); } }
    internal static T Meta<T>(System.Type t) where T : __na21253d601aa31a4612b438b, new() { var m = new T(); m.FInstanceTypeHandle = t.TypeHandle; return m; }
  }
  public partial class TXMLHeaderType
  {
    internal static class l { internal static readonly TXMLNode.__n17bedd6b75175d1b5022f6ee bb = TXMLTmxType.Meta<TXMLNode.__n17bedd6b75175d1b5022f6ee>(typeof(TXMLHeaderType)); }
    string IXMLHeaderType.CreationTool { get { return get_CreationTool(); } set { set_CreationTool(value); } }
    string IXMLHeaderType.CreationToolVersion { get { return get_CreationToolVersion(); } set { set_CreationToolVersion(value); } }
    string IXMLHeaderType.SegType { get { return get_SegType(); } set { set_SegType(value); } }
    string IXMLHeaderType.DataType { get { return get_DataType(); } set { set_DataType(value); } }
    string IXMLHeaderType.CreationDate { get { return get_CreationDate(); } set { set_CreationDate(value); } }
    string IXMLHeaderType.AdminLang { get { return get_AdminLang(); } set { set_AdminLang(value); } }
    string IXMLHeaderType.SrcLang { get { return get_SrcLang(); } set { set_SrcLang(value); } }
    string IXMLHeaderType.ChangeDate { get { return get_ChangeDate(); } set { set_ChangeDate(value); } }
  }

  [TUnitName("TMX_XML")]
  public class TXMLBodyType : TXMLNodeCollection, IXMLBodyType
  {
    internal static class m { internal static readonly TXMLNodeCollection.__n571777957b6ffe8ddc66c3be bc = TXMLTmxType.Meta<TXMLNodeCollection.__n571777957b6ffe8ddc66c3be>(typeof(TXMLBodyType)); }
    public TXMLBodyType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLBodyType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("tu", typeof(TXMLTuType), ""); ItemTag = "tu"; ItemInterface = typeof(TXMLTuType);
      base.AfterConstruction();
    }
    IXMLTuType IXMLBodyType.this[int Index] { get { return (IXMLTuType)List.Get(Index); } }
    public IXMLTuType Add() { return (IXMLTuType)AddItem(-1); }
    public IXMLTuType Insert(int Index) { return (IXMLTuType)AddItem(Index); }
  }

  [TUnitName("TMX_XML")]
  public class TXMLTuType : TXMLNodeCollection, IXMLTuType
  {
    public TXMLTuType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLTuType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("tuv", typeof(TXMLTuvType), ""); ItemTag = "tuv"; ItemInterface = typeof(TXMLTuvType);
      base.AfterConstruction();
    }
    IXMLTuvType IXMLTuType.this[int Index] { get { return (IXMLTuvType)List.Get(Index); } }
    public IXMLTuvType Add() { return (IXMLTuvType)AddItem(-1); }
    public IXMLTuvType Insert(int Index) { return (IXMLTuvType)AddItem(Index); }
  }

  [TUnitName("TMX_XML")]
  public class TXMLTuvType : TXMLNode, IXMLTuvType
  {
    public TXMLTuvType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLTuvType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public string Lang { get { return ToText(GetAttribute("xml:lang")); } set { SetAttributeNS("xml:lang", "http://www.w3.org/XML/1998/namespace", value); } }
    public string Seg { get { return ChildNodes.GetNode("seg").GetText(); } set { ChildNodes.GetNode("seg").SetText(value); } }
  }
}
