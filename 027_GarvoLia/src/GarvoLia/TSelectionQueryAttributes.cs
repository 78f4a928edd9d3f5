/*
 * Gives TSelectionQueryAttributes a factory held in the static field type that records only its
 * type handle. The factory forces the class's static constructor once the factory type is
 * initialised. Each CreateInstance call returns a new disposable instance from the parameterless
 * constructor.
 */
using Borland.Vcl;
using Borland.Delphi;
namespace GarvoLia
{
  #region Classes
  [TUnitName("GarvoLia")]
  public partial class TSelectionQueryAttributes : System.IDisposable {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class SelectionQueryAttributesFactory : Borland.Delphi.__na21253d601aa31a4612b438b {
      static public SelectionQueryAttributesFactory type = new SelectionQueryAttributesFactory();
      public SelectionQueryAttributesFactory() {
        FInstanceTypeHandle = typeof(TSelectionQueryAttributes).TypeHandle;
      }
      static SelectionQueryAttributesFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TSelectionQueryAttributes).TypeHandle);
      }
      public virtual object CreateInstance() {
        TSelectionQueryAttributes result = new TSelectionQueryAttributes();
        return result;
      }
    }
    #endregion
  }
  #endregion
}
