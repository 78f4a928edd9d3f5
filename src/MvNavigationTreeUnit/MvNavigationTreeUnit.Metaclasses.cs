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
    public class TMvFormItemMdClass : TItemMd.fl { public TMvFormItemMdClass() { FInstanceTypeHandle = typeof(TMvFormItemMd).TypeHandle; } }
  }
}
namespace MvNavigationTreeUnit
{
  partial class TReportToWp
  {
    internal struct bo { public AuditStorageUnit.TAuditStorageUnit AuditStorageUnit; }
  }
}
