// RowManagerPrintoutUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace RowManagerPrintoutUnit
{
  partial class TRowManagerPrintout
  {
    public class MetaClass : AuditPrint.TAuditPrintout.TAuditPrintoutMeta { public MetaClass() { FInstanceTypeHandle = typeof(TRowManagerPrintout).TypeHandle; } }
  }
}
