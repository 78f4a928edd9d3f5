// ToggleActiveWhenFormUnit (001): the field that the class reference's class constructor sets (its one instance).
namespace ToggleActiveWhenFormUnit { partial class TToggleActiveWhenForm { partial class tw { public static tw cau; } } }
