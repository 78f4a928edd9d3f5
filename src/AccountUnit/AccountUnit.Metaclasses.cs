// AccountUnit (001): the class references (metaclasses) that the Delphi compiler generated and the first commit names
// without declaring: each stands for its class; the static field the code names holds the one instance.
namespace AccountUnit { partial class TAccountList { public partial class TAccountListClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TAccountListClass() { FInstanceTypeHandle = typeof(TAccountList).TypeHandle; } } } }
namespace AccountUnit { partial class TAccountManager { public partial class TAccountManagerClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TAccountManagerClass() { FInstanceTypeHandle = typeof(TAccountManager).TypeHandle; } } } }
namespace AccountUnit { partial class TAccountYears { public partial class TAccountYearsClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TAccountYearsClass() { FInstanceTypeHandle = typeof(TAccountYears).TypeHandle; } } } }
