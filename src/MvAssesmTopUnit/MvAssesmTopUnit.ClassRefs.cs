// MvAssesmTopUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAssesmTopUnit
{
  partial class TMvAssesmTopModel { public static new class Meta { public static TMvAssesmTopModel.sh Instance => TMvAssesmTopModel.sh.bzf; } public static sh ClassRef => sh.bzf; }
}
