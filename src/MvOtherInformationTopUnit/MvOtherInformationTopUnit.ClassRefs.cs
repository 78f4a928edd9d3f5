// MvOtherInformationTopUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvOtherInformationTopUnit
{
  partial class TMvOtherInformationTopModel { public static new class Meta { public static TMvOtherInformationTopModel.sa Instance => TMvOtherInformationTopModel.sa.byy; } public static sa ClassRef => sa.byy; }
}
