// MvNavigationTreeUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace MvNavigationTreeUnit
{
  partial class TExternalItemMd
  {
    public enum afe { None }
    public enum aff { None }
    public enum afg { None }
    public enum afh { None }
  }
  partial class TMvFormItemMd
  {
    public class fk : TMvFormItemMdClass { public fk() { FInstanceTypeHandle = typeof(TMvFormItemMd).TypeHandle; } public static readonly fk bmq = new fk(); }
  }
}
namespace MvNavigationTreeUnit
{
  partial class TReportToWp
  {
    // the frames of the nested routines: the XML read (bci) and the report document (CreateReportData)
    internal struct bn { public Borland.Vcl.IXMLNode ModelElement; }
  }
  partial class TActionItemMd
  {
    public class MetaTActionItemMd : TItemMd.fl { public MetaTActionItemMd() { FInstanceTypeHandle = typeof(TActionItemMd).TypeHandle; } }
  }
  partial class TMvFormItemMd
  {
    public class TMvFormItemMdClass : TItemMd.fl
    { // a read item is made of its own class (the Delphi virtual constructor CreateXml), not TItemMd's
      public TMvFormItemMdClass() { FInstanceTypeHandle = typeof(TMvFormItemMd).TypeHandle; }
      public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode e, string v, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) => new TMvFormItemMd(e, v, a);
    }
  }
}
namespace MvNavigationTreeUnit
{
  partial class TReportToWp
  {
    internal struct bo { public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit; }
  }
}
