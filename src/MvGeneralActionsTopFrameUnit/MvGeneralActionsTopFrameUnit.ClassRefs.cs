// MvGeneralActionsTopFrameUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvGeneralActionsTopFrameUnit
{
  partial class TMvGeneralActionsTopFrame { public static new class Meta { public static sg Instance => sg.bze; } partial class sg { public static sg bze; } }
}
