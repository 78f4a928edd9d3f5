// AccountRowManagerXml: the two item collections of "datarowmanager" that the data binding registers and no file
// declares: "attributes-meta-data" (the row attributes' metadata) and "attribute-menu-items" (the attributes' menu entries).
namespace AccountRowManagerXml
{
  using Borland.Vcl;

  public class TXMLAttributesMetaData : TXMLNodeCollection, IXMLAttributesMetaData
  {
    public class MetaClass : TXMLNode.__n17bedd6b75175d1b5022f6ee { public static MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TXMLAttributesMetaData).TypeHandle; } }
    public TXMLAttributesMetaData(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("attribute-meta-data", TXMLAttributeMetaData.ClassMeta.Instance, "");
      ItemTag = "attribute-meta-data";
      ItemInterface = typeof(IXMLAttributeMetaData);
      base.AfterConstruction();
    }
    public IXMLAttributeMetaData Add() => (IXMLAttributeMetaData)AddItem(-1);
    public IXMLAttributeMetaData Insert(int Index) => (IXMLAttributeMetaData)AddItem(Index);
    public new IXMLAttributeMetaData this[int Index] => (IXMLAttributeMetaData)GetNode(Index);
  }

  public class TXMLAttributeMenuItems : TXMLNodeCollection, IXMLAttributeMenuItems
  {
    public class MetaClass : TXMLNode.__n17bedd6b75175d1b5022f6ee { public static MetaClass Instance = new MetaClass(); public MetaClass() { FInstanceTypeHandle = typeof(TXMLAttributeMenuItems).TypeHandle; } }
    public TXMLAttributeMenuItems(IDOMNode ADOMNode, TXMLNode AParentNode, TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("attribute-menu-item", typeof(TXMLAttributeMenuItem), "");
      ItemTag = "attribute-menu-item";
      ItemInterface = typeof(IXMLAttributeMenuItem);
      base.AfterConstruction();
    }
    public IXMLAttributeMenuItem Add() => (IXMLAttributeMenuItem)AddItem(-1);
    public IXMLAttributeMenuItem Insert(int Index) => (IXMLAttributeMenuItem)AddItem(Index);
    public new IXMLAttributeMenuItem this[int Index] => (IXMLAttributeMenuItem)GetNode(Index);
  }
}
