// The class reference of TaBaseReportUnit.TTaBaseReport that the Delphi compiler generated and that the reports
// deriving from it (027's TAptaTestReport factory) name as their parent; the first commit lacks it.
namespace TaBaseReportUnit
{
  public partial class TTaBaseReport
  {
    public class __n781a53adf2e7ea2de6bc5013 : AlreVia.TCyveviaReport.an
    {
      public static readonly __n781a53adf2e7ea2de6bc5013 __nb235c1e93c71e7796b98d39c = new __n781a53adf2e7ea2de6bc5013();
      public __n781a53adf2e7ea2de6bc5013() { FInstanceTypeHandle = typeof(TTaBaseReport).TypeHandle; FClassParent = AlreVia.TCyveviaReport.ob; }
    }
  }
}
