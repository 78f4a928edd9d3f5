/*
 * Runs an empty Initialize from the static constructor and keeps one type-named private field.
 */
namespace CtlExtendedInfo.Units {
  
  public sealed class CtlExtendedInfo {
    static CtlExtendedInfo() {
      Initialize();
    }
    
    public static void Initialize() {
    }
    #region CtlExtendedInfo-inner
    private static class TypeHolder {
      private static TCtlExtraInfo
        TCtlExtraInfo;
    }
    #endregion
  }
}
