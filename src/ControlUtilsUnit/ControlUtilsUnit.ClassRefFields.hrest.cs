// ControlUtilsUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace ControlUtilsUnit
{
  partial class TCtrlUtils { partial class jc { public static jc bqe = new jc(); } }
}
