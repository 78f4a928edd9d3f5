// MvCompanyDescriptionUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
using AuditFormMdUnit;
namespace MvCompanyDescriptionUnit
{
  partial class TInregularityAndErrorsCompanyDescriptionModel
  {
    public class kr : Borland.Delphi.__na21253d601aa31a4612b438b { public kr() { FInstanceTypeHandle = typeof(TInregularityAndErrorsCompanyDescriptionModel).TypeHandle; } public static readonly kr brt = new kr(); }
  }
  partial class TMvCompanyDescriptionModel
  {
    public class _Class : TAuditFormMd.gb { public _Class() { FInstanceTypeHandle = typeof(TMvCompanyDescriptionModel).TypeHandle; } public static readonly _Class Instance = new _Class(); }
    public class ie : TAuditFormMd.gb { public ie() { FInstanceTypeHandle = typeof(TMvCompanyDescriptionModel).TypeHandle; } public static readonly ie bpj = new ie(); }
  }
  partial class TItEnvironmentCompanyDescriptionModel
  {
    public class ks : Borland.Delphi.__na21253d601aa31a4612b438b { public ks() { FInstanceTypeHandle = typeof(TItEnvironmentCompanyDescriptionModel).TypeHandle; } public static readonly ks bru = new ks(); }
  }
  partial class TBookkeepingPrinciplesCompanyDescriptionModel
  {
    public class ku : Borland.Delphi.__na21253d601aa31a4612b438b { public ku() { FInstanceTypeHandle = typeof(TBookkeepingPrinciplesCompanyDescriptionModel).TypeHandle; } public static readonly ku brw = new ku(); }
  }
}
namespace MvCompanyDescriptionUnit
{
  partial class TInregularityAndErrorsCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
  partial class TItEnvironmentCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
  partial class TSummaryCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
  partial class TBookkeepingPrinciplesCompanyDescriptionModel { partial class _Class { public static new _Class Instance; } }
}
