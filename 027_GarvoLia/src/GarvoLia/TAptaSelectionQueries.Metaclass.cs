/*
 * Gives TAptaSelectionQueries a factory held in the static field type that records its type
 * handle. Its CreateInstance passes the OwnsQueries flag unchanged to the constructor and returns
 * a new, disposable instance as object.
 */
using Borland.Delphi;
namespace GarvoLia
{
  #region Classes
  [TUnitName("GarvoLia")]
  public partial class TAptaSelectionQueries : System.IDisposable {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AptaSelectionQueriesFactory : Borland.Delphi.__na21253d601aa31a4612b438b {
      static public AptaSelectionQueriesFactory type = new AptaSelectionQueriesFactory();
      public AptaSelectionQueriesFactory() {
        FInstanceTypeHandle = typeof(TAptaSelectionQueries).TypeHandle;
      }
      /// <summary>
      /// Runs after type is set, forcing TAptaSelectionQueries' static constructor.
      /// </summary>
      static AptaSelectionQueriesFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaSelectionQueries).TypeHandle);
      }
      public virtual object CreateInstance(bool OwnsQueries) {
        TAptaSelectionQueries result = new TAptaSelectionQueries(OwnsQueries);
        return result;
      }
    }
    #endregion
  }
  #endregion
}
