// ToggleActiveWhenFormUnit (001): the shared instance that the class reference's class constructor sets.
namespace ToggleActiveWhenFormUnit { partial class TToggleActiveWhenForm { partial class tw { internal static tw cau; } } }
