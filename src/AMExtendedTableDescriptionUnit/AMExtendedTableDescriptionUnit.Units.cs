// AMExtendedTableDescriptionUnit: the XML data binding's unit routines (Loadwkmep...: the "wkmep" root of an extended table
// description), the metaclasses its classes register, and TXMLTable_indexesType (the "table_indexes" list of index SQL texts,
// items "table_index_sql"), which the first commit names and does not declare.
using System.Runtime.InteropServices;
using Borland.Vcl;
using StructuredInfoXml;

namespace AMExtendedTableDescriptionUnit
{
  public partial class TXMLTablelistType { public class MetaTXMLTablelistType : XmlBindingMeta<TXMLTablelistType> { public static new readonly MetaTXMLTablelistType Instance = new MetaTXMLTablelistType(); } }
  public partial class TXMLTableType { public class Meta : XmlBindingMeta<TXMLTableType> { public static new readonly Meta Instance = new Meta(); } }
  public partial class TXMLTable_field_listType { public class Meta : XmlBindingMeta<TXMLTable_field_listType> { public static new readonly Meta Instance = new Meta(); } }
  public partial class TXMLTable_fieldType { public class Meta : XmlBindingMeta<TXMLTable_fieldType> { public static new readonly Meta Instance = new Meta(); } }

  public class TXMLTable_indexesType : TXMLNodeCollection, IXMLTable_indexesType
  {
    public class Meta : XmlBindingMeta<TXMLTable_indexesType> { public static new readonly Meta Instance = new Meta(); }
    public TXMLTable_indexesType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLTable_indexesType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a AAutoCreate = default) : base(HostNode, AAutoCreate) { }
    public override void AfterConstruction() { ItemTag = "table_index_sql"; ItemInterface = typeof(IXMLNode); base.AfterConstruction(); }
    public new string this[int Index] => List.Get(Index).GetText();
    public IXMLNode Add(string Table_index_sql) { IXMLNode n = AddItem(-1); n.SetNodeValue(Table_index_sql); return n; }
    public IXMLNode Insert(int Index, string Table_index_sql) { IXMLNode n = AddItem(Index); n.SetNodeValue(Table_index_sql); return n; }
  }
}

namespace AMExtendedTableDescriptionUnit.Units
{
  public static class AMExtendedTableDescriptionUnit
  {
    static IXMLWkmepType Getwkmep(IXMLDocument Doc) => (IXMLWkmepType)Doc.GetDocBinding("wkmep", typeof(TXMLWkmepType), "");
    public static IXMLWkmepType LoadwkmepFromFile(string FileName) => Getwkmep(Borland.Vcl.Units.XmlDoc.LoadXMLDocument(FileName));
    public static IXMLWkmepType LoadwkmepFromString(string XML) => Getwkmep(Borland.Vcl.Units.XmlDoc.LoadXMLData(XML));
    public static IXMLWkmepType LoadwkmepFromStream(TStream Stream)
    {
      IXMLDocument Doc = new TXMLDocument(null);
      Doc.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
      return Getwkmep(Doc);
    }
  }
}
