// MvAptaTestUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvAptaTestUnit
{
  partial class TMvAptaTestModel { public static new class Meta { public static TMvAptaTestModel.rm Instance => TMvAptaTestModel.rm.byk; } partial class rm { public static rm byk; } }
}
