// ToggleActiveWhenFormUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace ToggleActiveWhenFormUnit { partial class TToggleActiveWhenForm { partial class tw { internal static tw cau; } } }
