// CheckListFrameUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CheckListFrameUnit { partial class TCheckListFrame { partial class rw { internal static rw byu; } } }
