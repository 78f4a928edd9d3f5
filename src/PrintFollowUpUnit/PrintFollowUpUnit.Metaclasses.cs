// PrintFollowUpUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintFollowUpUnit
{
  partial class TPrintFollowUP
  {
    public class MetaClass : AuditPrint.TAuditMvPrintout.MetaClass { public MetaClass() { FInstanceTypeHandle = typeof(TPrintFollowUP).TypeHandle; } public static readonly MetaClass Instance = new MetaClass(); }
  }
}
