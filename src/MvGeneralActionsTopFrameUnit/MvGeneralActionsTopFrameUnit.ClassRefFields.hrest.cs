// MvGeneralActionsTopFrameUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvGeneralActionsTopFrameUnit
{
  partial class TMvGeneralActionsTopFrame { partial class sg { public static sg bze; } }
}
