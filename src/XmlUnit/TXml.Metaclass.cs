// The class reference of XmlUnit.TXml that the Delphi compiler generated: the first commit names it MetaTXml in
// TXml.cs and its callers, and k (with the singleton fy, which it lacks) in TaLedgerEntryRelationshipExpressionUnit.cs.
namespace XmlUnit
{
  public partial class TXml
  {
    public class MetaTXml : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public static new readonly MetaTXml Instance = new MetaTXml();
      public MetaTXml() { FInstanceTypeHandle = typeof(TXml).TypeHandle; }
      public static implicit operator MetaTXml(k Meta) => Instance;
    }
    public partial class k { public static k fy; }
  }
}
// Other forms the first commit names the same class reference in (TXml.Meta.Instance, TXml.Settings.Default, TXml.k.userdata).
namespace XmlUnit
{
  public partial class TXml
  {
    public static class Meta { public static MetaTXml Instance => MetaTXml.Instance; }
    public static class Settings { public static MetaTXml Default => MetaTXml.Instance; }
    public partial class k { public static k userdata => fy; }
    // 027's forms: TXml.XMLExpected.ATTRIBUTES, TXml.TFilterCrLfMode.fmDecode, TXml.TAttrDefault.FileVersionBelow
    public static class XMLExpected { public static MetaTXml ATTRIBUTES => MetaTXml.Instance; }
    public static class TFilterCrLfMode { public static MetaTXml fmDecode => MetaTXml.Instance; }
    public static class TAttrDefault { public static MetaTXml FileVersionBelow => MetaTXml.Instance; }
  }
}
