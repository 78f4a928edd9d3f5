// The class reference of AccountStatementUnit.TAccountReportData that the Delphi compiler generated and that TAccountReportData's class methods
// (ClassName(cu Self)...) name; the first commit lacks it.
namespace AccountStatementUnit
{
  internal partial class TAccountReportData
  {
    public class cu : Borland.Delphi.__na21253d601aa31a4612b438b
    {
      public cu() { FInstanceTypeHandle = typeof(TAccountReportData).TypeHandle; }
    }
  }
}
