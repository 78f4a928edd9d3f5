// ControlUtilsUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace ControlUtilsUnit { partial class TCtrlUtils { partial class jc { internal static jc bqe; } } }
