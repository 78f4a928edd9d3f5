/*
 * Its static constructor calls an empty Initialize, and it keeps one type-named private field.
 */
namespace CtlPanelUnit.Units {
  
  public sealed class CtlPanelUnit {
    static CtlPanelUnit() {
      Initialize();
    }
    
    public static void Initialize() {
    }
    #region CtlPanelUnit-inner
    private static class TypeHolder {
      private static TPanelCtrl
        TPanelCtrl;
    }
    #endregion
  }
}
