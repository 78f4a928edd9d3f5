// 043's XLIFF binding: what the first commit calls and does not declare. The metaclass singletons (Instance) that
// the Meta* halves in XLIFF_XML.InterfacesAndMetaclass.cs set, and the bodies of the prop-group and prop nodes (only their metaclass
// halves are there): the prop-group holds "prop" items and a "name" attribute, a prop its "prop-type".
using Borland.Vcl;
namespace XLIFF_XML
{
  public partial class TXMLXliffType
  {
    public partial class MetaTXMLXliffType { public static MetaTXMLXliffType Instance; }
    public TXMLXliffType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where) : base(HostNode, Where) { }
  }
  public partial class TXMLFileType { public partial class MetaTXMLFileType { public static MetaTXMLFileType Instance; } }
  public partial class TXMLHeaderType { public partial class MetaTXMLHeaderType { public static MetaTXMLHeaderType Instance; } }
  public partial class TXMLBodyType { public partial class MetaTXMLBodyType { public static MetaTXMLBodyType Instance; } }
  public partial class TXMLTransunitType { public partial class MetaTXMLTransunitType { public static MetaTXMLTransunitType Instance; } }

  public partial class TXMLPropgroupType
  {
    public partial class MetaTXMLPropgroupType { public static MetaTXMLPropgroupType Instance; }
    public TXMLPropgroupType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLPropgroupType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("prop", TXMLPropType.MetaTXMLPropType.Instance, "");
      ItemTag = "prop";
      ItemInterface = ClassInfo(TXMLPropType.MetaTXMLPropType.Instance);
      base.AfterConstruction();
    }
    public string Name { get { return ToText(GetAttribute("name")); } set { SetAttribute("name", value); } }
    IXMLPropType IXMLPropGroupType.this[int Index] { get { return (IXMLPropType)List.Get(Index); } }
    public IXMLPropType Add() { return (IXMLPropType)AddItem(-1); }
    public IXMLPropType Insert(int Index) { return (IXMLPropType)AddItem(Index); }
  }
  public partial class TXMLPropType
  {
    public partial class MetaTXMLPropType { public static MetaTXMLPropType Instance; }
    public TXMLPropType(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLPropType(TXMLNode HostNode, __n067d0dea821bcc8cf9e4e63a Where = 0) : base(HostNode, Where) { }
    public string Proptype { get { return ToText(GetAttribute("prop-type")); } set { SetAttribute("prop-type", value); } }
  }
}
