// PrintReviewAccountsUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintReviewAccountsUnit
{
  partial class TPrintReviewAccountsHead
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintReviewAccountsHead).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
  partial class TPrintReviewAccounts
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintReviewAccounts).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
