// PrintDlgUnit: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace PrintDlgUnit
{
  partial class TNoPageBreakReport
  {
    public class fh : Borland.Delphi.__na21253d601aa31a4612b438b { public fh() { FInstanceTypeHandle = typeof(TNoPageBreakReport).TypeHandle; } }
  }
}
