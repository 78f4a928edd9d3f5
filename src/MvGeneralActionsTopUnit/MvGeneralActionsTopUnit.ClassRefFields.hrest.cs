// MvGeneralActionsTopUnit: the metaclass singletons that the class constructors set and callers read (the fields were not declared).
namespace MvGeneralActionsTopUnit
{
  partial class TMvGeneralActionsTopModel { partial class sf { public static sf bzd; } }
}
