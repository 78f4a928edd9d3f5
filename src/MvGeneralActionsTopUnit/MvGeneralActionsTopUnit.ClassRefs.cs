// MvGeneralActionsTopUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvGeneralActionsTopUnit
{
  partial class TMvGeneralActionsTopModel { public static new class Meta { public static sf Instance => sf.bzd; } partial class sf { public static sf bzd; } public static sf ClassRef => sf.bzd; }
}
