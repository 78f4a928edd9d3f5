// 010's financial-years XML binding: the members of the root, years and year classes, which the first commit declares
// with their metaclasses only (FinancialYearsXml.cs). <financial-years version=".."><years><year><start-date/>
// <end-date/></year>...</years></financial-years>; dates as XML dates (yyyy-MM-dd).
using System.Globalization;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace FinancialYearsXml
{
  public partial class TXMLFinancialYearsType
  {
    public TXMLFinancialYearsType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLFinancialYearsType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a Where = default) : base(HostNode, Where) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("years", TXMLYearsType.MetaClass.Instance, "");
      base.AfterConstruction();
    }
    public int Version { get => int.TryParse(AttributeNodes.GetNode("version").GetText(), out int v) ? v : 0; set => SetAttribute("version", value.ToString()); }
    public IXMLYearsType Years => (IXMLYearsType)ChildNodes.GetNode("years");
  }

  public partial class TXMLYearsType
  {
    public TXMLYearsType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLYearsType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a Where = default) : base(HostNode, Where) { }
    public override void AfterConstruction()
    {
      RegisterChildNode("year", TXMLYearType.MetaClass.Instance, "");
      ItemTag = "year";
      ItemInterface = ClassInfo(TXMLYearType.MetaClass.Instance);
      base.AfterConstruction();
    }
    public new IXMLYearType this[int Index] => (IXMLYearType)List.GetNode(Index);
    public IXMLYearType Add() => (IXMLYearType)AddItem(-1);
    public IXMLYearType Insert(int Index) => (IXMLYearType)AddItem(Index);
  }

  public partial class TXMLYearType
  {
    public TXMLYearType([In] IDOMNode ADOMNode, [In] TXMLNode AParentNode, [In] TXMLDocument OwnerDoc) : base(ADOMNode, AParentNode, OwnerDoc) { }
    public TXMLYearType(TXMLNode HostNode, [In] TXMLNode.__n067d0dea821bcc8cf9e4e63a Where = default) : base(HostNode, Where) { }
    TDateTime Get(string tag) => System.DateTime.ParseExact(ChildNodes.GetNode(tag).GetText(), "yyyy-MM-dd", CultureInfo.InvariantCulture);
    void Set(string tag, TDateTime value) => ChildNodes.GetNode(tag).SetNodeValue(value.ToDateTime().ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
    public TDateTime StartDate { get => Get("start-date"); set => Set("start-date", value); }
    public TDateTime EndDate { get => Get("end-date"); set => Set("end-date", value); }
  }
}

namespace FinancialYearsXml
{
  // Each class reference's own shared instance (the first commit's class constructors set Instance).
  public partial class TXMLFinancialYearsType { public partial class MetaClass { public static new MetaClass Instance; } }
  public partial class TXMLYearsType { public partial class MetaClass { public static new MetaClass Instance; } }
  public partial class TXMLYearType { public partial class MetaClass { public static new MetaClass Instance; } }
}
