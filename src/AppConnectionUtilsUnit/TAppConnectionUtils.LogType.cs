// AppConnectionUtilsUnit (019): the class reference its log routines take as Self, under the names their callers pass.
namespace AppConnectionUtilsUnit {
  partial class TAppConnectionUtils {
    public static class LogType { public static a Default { get { return a.az; } } }
    public static class TLogLevel { public static a LogLevelOn { get { return a.az; } } }
  }
}
