/*
 * Gives TAptaSelectionQueryReport a factory reachable through the static field type. The report
 * takes no owner, so CreateInstance is parameterless and declared virtual rather than override.
 * The factory sets only the instance type handle, not FClassParent.
 */
using Borland.Vcl;
using Borland.Delphi;
namespace AptaSelectionQueryReportUnit
{
  #region Classes
  [TUnitName("AptaSelectionQueryReportUnit")]
  public partial class TAptaSelectionQueryReport {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AptaSelectionQueryReportFactory : Borland.Delphi.__na21253d601aa31a4612b438b {
      static public AptaSelectionQueryReportFactory type = new AptaSelectionQueryReportFactory();
      public AptaSelectionQueryReportFactory() {
        FInstanceTypeHandle = typeof(TAptaSelectionQueryReport).TypeHandle;
      }
      /// <summary>
      /// Field initialisers run before this body, so type already exists when the report's static
      /// constructor is forced.
      /// </summary>
      static AptaSelectionQueryReportFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaSelectionQueryReport).TypeHandle);
      }
      public virtual object CreateInstance() {
        TAptaSelectionQueryReport result = new TAptaSelectionQueryReport();
        return result;
      }
    }
    #endregion
  }
  #endregion
}
