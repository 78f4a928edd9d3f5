/*
 * Gives TAptaTestReport, a TTaBaseReport subclass, a factory held in the static field type. The
 * factory records the report's type handle and a parent taken from the base report's factory.
 */
using AptaTestTypesUnit;
using TaBaseReportUnit;
using Borland.Vcl;
using TaStatementUnit;
using Borland.Delphi;
namespace AptaTestReportUnit
{
  #region Classes
  [TUnitName("AptaTestReportUnit")]
  public partial class TAptaTestReport : TaBaseReportUnit.TTaBaseReport {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AptaTestReportFactory : TaBaseReportUnit.TTaBaseReport.__n781a53adf2e7ea2de6bc5013 {
      static public AptaTestReportFactory type = new AptaTestReportFactory();
      public AptaTestReportFactory() {
        FInstanceTypeHandle = typeof(TAptaTestReport).TypeHandle;
        FClassParent = global::TaBaseReportUnit.TTaBaseReport.__n781a53adf2e7ea2de6bc5013.__nb235c1e93c71e7796b98d39c;
      }
      static AptaTestReportFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaTestReport).TypeHandle);
      }
      /// <summary>
      /// Forwards the notify target, the query set and the JustCalculateHits flag unchanged to the
      /// report constructor and returns the new report as object.
      /// </summary>
      public virtual object CreateInstance(ITaNotifyApp AppData, TAptaTestQueries AptaQueries, bool JustCalculateHits) {
        TAptaTestReport result = new TAptaTestReport(AppData, AptaQueries, JustCalculateHits);
        return result;
      }
    }
    #endregion
  }
  #endregion
}
