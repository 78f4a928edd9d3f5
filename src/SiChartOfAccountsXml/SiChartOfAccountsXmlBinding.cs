// 059's chart-of-accounts XML binding: the members of the column-def, column, table-data and row classes, which the
// first commit declares empty (UnitChartOfAccountsXML.cs), and the metaclasses its code names. Columns are child
// elements of "column-def" (width unit in its "width-unit" attribute); a row holds one child element per column.
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using StructuredInfoXml;

namespace SiChartOfAccountsXml
{
  public partial class TXMLStructuredinfoType { public class b : XmlBindingMeta<TXMLStructuredinfoType> { public static readonly b x = new b(); } }
  public partial class TXMLMetadataType
  {
    public class c : XmlBindingMeta<TXMLMetadataType> { public static readonly c y = new c(); }
    public class MetaTXMLMetadataType : XmlBindingMeta<TXMLMetadataType> { public static new readonly MetaTXMLMetadataType Instance = new MetaTXMLMetadataType(); }
  }
  public partial class TXMLTableType { public class MetaTXMLTableType : XmlBindingMeta<TXMLTableType> { public static new readonly MetaTXMLTableType Instance = new MetaTXMLTableType(); } }

  public partial class TXMLColumndefType
  {
    public class MetaClass : XmlBindingMeta<TXMLColumndefType> { public static new readonly MetaClass Instance = new MetaClass(); }
    public TXMLColumndefType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    [TIdentifier("CreateHosted")]
    public TXMLColumndefType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a AAutoCreate = default) : base(HostNode, AAutoCreate) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("column", TXMLColumnType.MetaClass.Instance, "");
      ItemTag = "column";
      ItemInterface = ClassInfo(TXMLColumnType.MetaClass.Instance);
      base.AfterConstruction();
    }
    public string Widthunit { get => AttributeNodes.GetNode(OleVariantHelper.op_Implicit("width-unit")).GetText(); set => SetAttribute("width-unit", OleVariantHelper.op_Implicit(value)); }
    public IXMLColumnType this[int Index] => (IXMLColumnType)List.GetNode(OleVariantHelper.op_Implicit(Index));
    public IXMLColumnType Add() => (IXMLColumnType)AddItem(-1);
    public IXMLColumnType Insert(int Index) => (IXMLColumnType)AddItem(Index);
  }

  public partial class TXMLColumnType
  {
    public class MetaClass : XmlBindingMeta<TXMLColumnType> { public static new readonly MetaClass Instance = new MetaClass(); }
    public TXMLColumnType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    [TIdentifier("CreateHosted")]
    public TXMLColumnType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a AAutoCreate = default) : base(HostNode, AAutoCreate) { }
    string Get(string tag) => ChildNodes.GetNode(tag).GetText();
    void Set(string tag, object value) => ChildNodes.GetNode(tag).SetNodeValue(value);
    public string Name { get => Get("name"); set => Set("name", value); }
    public string Caption { get => Get("caption"); set => Set("caption", value); }
    public string Visible { get => Get("visible"); set => Set("visible", value); }
    public string Align { get => Get("align"); set => Set("align", value); }
    public int Width { get => int.TryParse(Get("width"), out int w) ? w : 0; set => Set("width", value.ToString()); }
    public string Datatype { get => Get("data-type"); set => Set("data-type", value); }
    public string Calculated { get => Get("calculated"); set => Set("calculated", value); }
    public string Expression { get => Get("expression"); set => Set("expression", value); }
    public string Format { get => Get("format"); set => Set("format", value); }
    public string Sort { get => Get("sort"); set => Set("sort", value); }
  }

  public partial class TXMLTabledataType
  {
    public class MetaClass : XmlBindingMeta<TXMLTabledataType> { public static new readonly MetaClass Instance = new MetaClass(); }
    public TXMLTabledataType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    [TIdentifier("CreateHosted")]
    public TXMLTabledataType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a AAutoCreate = default) : base(HostNode, AAutoCreate) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("row", TXMLRowType.MetaClass.Instance, "");
      ItemTag = "row";
      ItemInterface = ClassInfo(TXMLRowType.MetaClass.Instance);
      base.AfterConstruction();
    }
    public IXMLRowType this[int Index] => (IXMLRowType)List.GetNode(OleVariantHelper.op_Implicit(Index));
    public IXMLRowType Add() => (IXMLRowType)AddItem(-1);
    public IXMLRowType Insert(int Index) => (IXMLRowType)AddItem(Index);
  }

  public partial class TXMLRowType
  {
    public class MetaClass : XmlBindingMeta<TXMLRowType> { public static new readonly MetaClass Instance = new MetaClass(); }
    public TXMLRowType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    [TIdentifier("CreateHosted")]
    public TXMLRowType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a AAutoCreate = default) : base(HostNode, AAutoCreate) { }
    public string Account { get => ChildNodes.GetNode("account").GetText(); set => ChildNodes.GetNode("account").SetNodeValue(value); }
    public string Accountname { get => ChildNodes.GetNode("account-name").GetText(); set => ChildNodes.GetNode("account-name").SetNodeValue(value); }
    public int Sru1 { get => int.TryParse(ChildNodes.GetNode("sru1").GetText(), out int v) ? v : 0; set => ChildNodes.GetNode("sru1").SetNodeValue(value.ToString()); }
    public int Sru2 { get => int.TryParse(ChildNodes.GetNode("sru2").GetText(), out int v) ? v : 0; set => ChildNodes.GetNode("sru2").SetNodeValue(value.ToString()); }
  }
}
