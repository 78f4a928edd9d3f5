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
    public class fk : Borland.Delphi.__na21253d601aa31a4612b438b { public fk() { FInstanceTypeHandle = typeof(TMvFormItemMd).TypeHandle; } public static readonly fk bmq = new fk(); }
  }
}
namespace MvNavigationTreeUnit
{
  partial class TReportToWp
  {
    public class bn : Borland.Delphi.__na21253d601aa31a4612b438b { public bn() { FInstanceTypeHandle = typeof(TReportToWp).TypeHandle; } }
  }
  partial class TActionItemMd
  {
    public class MetaTActionItemMd : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaTActionItemMd() { FInstanceTypeHandle = typeof(TActionItemMd).TypeHandle; } }
  }
  partial class TMvFormItemMd
  {
    public class TMvFormItemMdClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TMvFormItemMdClass() { FInstanceTypeHandle = typeof(TMvFormItemMd).TypeHandle; } }
  }
}
namespace MvNavigationTreeUnit
{
  partial class TReportToWp
  {
    public class bo : Borland.Delphi.__na21253d601aa31a4612b438b { public bo() { FInstanceTypeHandle = typeof(TReportToWp).TypeHandle; } }
  }
}
