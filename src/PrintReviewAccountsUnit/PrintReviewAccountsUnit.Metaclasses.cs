// PrintReviewAccountsUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintReviewAccountsUnit
{
  partial class TPrintReviewAccountsHead
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPrintReviewAccountsHead).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintReviewAccounts
  {
    public class MetaClass : Borland.Delphi.__na21253d601aa31a4612b438b { public MetaClass() { FInstanceTypeHandle = typeof(TPrintReviewAccounts).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
