// 020's units: the class references (metaclasses) that the Delphi compiler generated and the first commit names
// (as Self of the class methods) without declaring: each stands for its class.
using Borland.Delphi;
namespace AccountsDBCacheUnit { partial class TAccountsDBCache { public class MetaTAccountsDBCache : __na21253d601aa31a4612b438b { public MetaTAccountsDBCache() { FInstanceTypeHandle = typeof(TAccountsDBCache).TypeHandle; } } } }
namespace AccountsDbUnit
{
  partial class TAccountsDatabase { partial class TWrongAccount { public class MetaTWrongAccount : __na21253d601aa31a4612b438b { public MetaTWrongAccount() { FInstanceTypeHandle = typeof(TWrongAccount).TypeHandle; } } } }
  partial class TCompactDataBase { public class TCompactDataBaseClass : __na21253d601aa31a4612b438b { public TCompactDataBaseClass() { FInstanceTypeHandle = typeof(TCompactDataBase).TypeHandle; } } }
}
namespace AMPeriodValueUnit { partial class TCalcPeriodValues { public class dx : __na21253d601aa31a4612b438b { public dx() { FInstanceTypeHandle = typeof(TCalcPeriodValues).TypeHandle; } } } }
namespace AMAccountUnit { partial class TAccountList { public class bw : __na21253d601aa31a4612b438b { public bw() { FInstanceTypeHandle = typeof(TAccountList).TypeHandle; } } } }
namespace AMAccountingObjectTypeUnit
{
  partial class TAccountingObjectTypeQuery { public class cc : __na21253d601aa31a4612b438b { public cc() { FInstanceTypeHandle = typeof(TAccountingObjectTypeQuery).TypeHandle; } } }
  partial class TAccountingObjectTypeList { public class TAccountingObjectTypeListClass : __na21253d601aa31a4612b438b { public TAccountingObjectTypeListClass() { FInstanceTypeHandle = typeof(TAccountingObjectTypeList).TypeHandle; } } }
}
namespace TypesToStringsUnit { partial class TTypesToStrings { public class MetaTTypesToStrings : __na21253d601aa31a4612b438b { public MetaTTypesToStrings() { FInstanceTypeHandle = typeof(TTypesToStrings).TypeHandle; } } } }
namespace AMFinancialYearUnit { partial class TFinancialYearQuery { public class TFinancialYearQueryClass : __na21253d601aa31a4612b438b { public TFinancialYearQueryClass() { FInstanceTypeHandle = typeof(TFinancialYearQuery).TypeHandle; } } } }
namespace PreserveAppJournalEntryInfoUnit
{
  partial class TLE_Item { public class dp : __na21253d601aa31a4612b438b { public dp() { FInstanceTypeHandle = typeof(TLE_Item).TypeHandle; } } }
  partial class TJE_Item { public class dq : __na21253d601aa31a4612b438b { public dq() { FInstanceTypeHandle = typeof(TJE_Item).TypeHandle; } } }
  partial class TJ_Item { public class ds : __na21253d601aa31a4612b438b { public ds() { FInstanceTypeHandle = typeof(TJ_Item).TypeHandle; } } }
}
