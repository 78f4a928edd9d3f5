// ControlUtilsUnit (001): the shared instance jc.bqe that jc's class constructor sets, and the class reference under the name
// MetaTCtrlUtils.Instance that the fundamental data frame passes.
namespace ControlUtilsUnit { partial class TCtrlUtils { partial class jc { internal static jc bqe; } public static class MetaTCtrlUtils { public static jc Instance => jc.bqe; } } }
