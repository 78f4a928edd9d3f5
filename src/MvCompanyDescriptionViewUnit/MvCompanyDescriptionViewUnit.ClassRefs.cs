// MvCompanyDescriptionViewUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvCompanyDescriptionViewUnit
{
  partial class TMvCompanyDescriptionFrame { public static new class Meta { public static TMvCompanyDescriptionFrame.iu Instance => TMvCompanyDescriptionFrame.iu.bpw; } partial class iu { public static iu bpw; } }
}
