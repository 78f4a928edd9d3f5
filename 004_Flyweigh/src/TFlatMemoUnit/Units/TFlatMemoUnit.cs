/*
 * Its static constructor calls an empty Initialize before first use, and it keeps one type-named
 * private field.
 */
namespace TFlatMemoUnit.Units {
  
  public sealed class TFlatMemoUnit {
    static TFlatMemoUnit() {
      Initialize();
    }
    
    public static void Initialize() {
    }
    #region TFlatMemoUnit-inner
    private static class TypeHolder {
      private static TFlatMemo
        TFlatMemo;
    }
    #endregion
  }
}
