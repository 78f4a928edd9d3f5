// ReSRegnskap: the class references (metaclasses) and constructor-marker enums that the first commit names without declaring.
namespace ReSRegnskap
{
  partial class TAccountItem
  {
    public class va : Borland.Delphi.__na21253d601aa31a4612b438b { public va() { FInstanceTypeHandle = typeof(TAccountItem).TypeHandle; } }
  }
  partial class TAccountLedgerItem
  {
    public class uy : Borland.Delphi.__na21253d601aa31a4612b438b { public uy() { FInstanceTypeHandle = typeof(TAccountLedgerItem).TypeHandle; } }
  }
  partial class TSRegnskapReportItem
  {
    public class uz : Borland.Delphi.__na21253d601aa31a4612b438b { public uz() { FInstanceTypeHandle = typeof(TSRegnskapReportItem).TypeHandle; } }
  }
  partial class TSRegnskapReport
  {
    public class TSRegnskapReportClass : Borland.Delphi.__na21253d601aa31a4612b438b { public TSRegnskapReportClass() { FInstanceTypeHandle = typeof(TSRegnskapReport).TypeHandle; } }
  }
}
namespace ReSRegnskap
{
  // the shared locals (frame) of BuildLineList and its nested routines: the account row being read, its index in
  // AllAccounts and the report item being filled
  partial class TSRegnskapReport
  {
    public struct TSubNodeAccounts { public AccountVisualRows.TVisualAccountRow Child; public int Index; public TSRegnskapReportItem SRegnskapReportItem; }
  }
}
