/*
 * Runs an empty Initialize from the static constructor before first use and keeps two type-named
 * private fields.
 */
namespace CtlEnum.Units {
  
  public sealed class CtlEnum {
    static CtlEnum() {
      Initialize();
    }
    
    public static void Initialize() {
    }
    #region CtlEnum-inner
    private static class TypeHolder {
      private static TEnumCtrl
        TEnumCtrl;
      
      private static TGetIdentFunc
        TGetIdentFunc;
    }
    #endregion
  }
}
