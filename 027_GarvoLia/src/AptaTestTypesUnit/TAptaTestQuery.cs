/*
 * Gives both TAptaTestQuery and TAptaTestQueries a nested factory, each held in its own static
 * field type. Each factory records only its class's type handle and builds instances through the
 * parameterless constructor. Each CreateInstance call returns a fresh IDisposable instance typed
 * as object, which the caller casts and disposes.
 */
using StorageTypes;
using Borland.Delphi;
namespace AptaTestTypesUnit
{
  #region Classes
  [TUnitName("AptaTestTypesUnit")]
  public partial class TAptaTestQuery : System.IDisposable {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AptaTestQueryFactory : Borland.Delphi.__na21253d601aa31a4612b438b {
      static public AptaTestQueryFactory type = new AptaTestQueryFactory();
      public AptaTestQueryFactory() {
        FInstanceTypeHandle = typeof(TAptaTestQuery).TypeHandle;
      }
      /// <summary>
      /// Field initialisers run before this body, so the shared factory exists before
      /// TAptaTestQuery's static constructor is forced.
      /// </summary>
      static AptaTestQueryFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaTestQuery).TypeHandle);
      }
      public virtual object CreateInstance() {
        TAptaTestQuery result = new TAptaTestQuery();
        return result;
      }
    }
    #endregion
  }
  #endregion
  #region Classes
  [TUnitName("AptaTestTypesUnit")]
  public partial class TAptaTestQueries : System.IDisposable {
    #region Class Mechanics
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class AptaTestQueriesFactory : Borland.Delphi.__na21253d601aa31a4612b438b {
      static public AptaTestQueriesFactory type = new AptaTestQueriesFactory();
      public AptaTestQueriesFactory() {
        FInstanceTypeHandle = typeof(TAptaTestQueries).TypeHandle;
      }
      /// <summary>
      /// The same order holds for TAptaTestQueries: type is set first, then the class's static
      /// constructor is forced.
      /// </summary>
      static AptaTestQueriesFactory() {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAptaTestQueries).TypeHandle);
      }
      public virtual object CreateInstance() {
        TAptaTestQueries result = new TAptaTestQueries();
        return result;
      }
    }
    #endregion
  }
  #endregion
}
