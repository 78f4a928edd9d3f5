/*
 * Gives TAptaSelectionQuery a factory held in the static field type that records only its type
 * handle. Each CreateInstance call returns a new disposable query from the parameterless
 * constructor, typed as object. The query's static constructor is forced when the factory type is
 * initialised.
 */
using Borland.Vcl;
using Borland.Delphi;
namespace GarvoLia
{
  #region Classes
  [TUnitName("GarvoLia")]
  public partial class TAptaSelectionQuery : System.IDisposable {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AptaSelectionQueryFactory : Borland.Delphi.__na21253d601aa31a4612b438b {
      static public AptaSelectionQueryFactory type = new AptaSelectionQueryFactory();
      public AptaSelectionQueryFactory() {
        FInstanceTypeHandle = typeof(TAptaSelectionQuery).TypeHandle;
      }
      static AptaSelectionQueryFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaSelectionQuery).TypeHandle);
      }
      public virtual object CreateInstance() {
        TAptaSelectionQuery result = new TAptaSelectionQuery();
        return result;
      }
    }
    #endregion
  }
  #endregion
}
