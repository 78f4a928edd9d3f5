// ControlUtilsUnit (001): the class reference under the name
// MetaTCtrlUtils.Instance that the fundamental data frame passes.
namespace ControlUtilsUnit { partial class TCtrlUtils { public static class MetaTCtrlUtils { public static jc Instance => jc.bqe; } } }
