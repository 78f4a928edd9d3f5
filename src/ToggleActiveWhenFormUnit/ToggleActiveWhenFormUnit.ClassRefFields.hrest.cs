// ToggleActiveWhenFormUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace ToggleActiveWhenFormUnit
{
  partial class TToggleActiveWhenForm { partial class tw { public static tw cau = new tw(); } }
}
