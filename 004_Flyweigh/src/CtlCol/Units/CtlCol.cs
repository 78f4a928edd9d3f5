/*
 * Sealed class whose only runtime work is an empty Initialize, which the static constructor runs
 * before first use.
 */
namespace CtlCol.Units {
  
  public sealed class CtlCol {
    static CtlCol() {
      Initialize();
    }
    
    public static void Initialize() {
    }
    #region CtlCol-inner
    private static class TypeHolder {
      private static TControlPaintProc
        TControlPaintProc;
      
      private static TColumnCtrl
        TColumnCtrl;
    }
    #endregion
  }
}
