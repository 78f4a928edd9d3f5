// PrintIncommingBalanceUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintIncommingBalanceUnit
{
  partial class TPrintIncommingBalance
  {
    public class TMetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public TMetaClass() { FInstanceTypeHandle = typeof(TPrintIncommingBalance).TypeHandle; } public static readonly TMetaClass Instance = new TMetaClass(); }
  }
}
