// PrintDlgUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintDlgUnit
{
  partial class TNoPageBreakReport
  {
    public class fh : AuditPrint.TAuditMvPrintout.MetaClass { public fh() { FInstanceTypeHandle = typeof(TNoPageBreakReport).TypeHandle; } }
  }
}
