/*
 * Publishes two byte constants for the default memo visible length and row count; its static
 * constructor runs an empty Initialize.
 */
namespace CtlMemo.Units {
  
  public sealed class CtlMemo {
    public const System.Byte DefMemoVisibleLength = 20;
    
    public const System.Byte DefMemoVisibleRowCount = 5;
    
    static CtlMemo() {
      Initialize();
    }
    
    public static void Initialize() {
    }
    #region CtlMemo-inner
    private static class TypeHolder {
      private static TMemoCtrl
        TMemoCtrl;
    }
    #endregion
  }
}
