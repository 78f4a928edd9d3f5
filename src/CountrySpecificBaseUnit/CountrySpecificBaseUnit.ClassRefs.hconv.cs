// CountrySpecificBaseUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace CountrySpecificBaseUnit
{
  partial class TBaseCountrySpecific { public static new class Meta { public static TBaseCountrySpecific.fm Instance => TBaseCountrySpecific.fm.bms; } public static new class MetaClass { public static TBaseCountrySpecific.fm Instance => TBaseCountrySpecific.fm.bms; } public static new class MetaTBaseCountrySpecific { public static TBaseCountrySpecific.fm Instance => TBaseCountrySpecific.fm.bms; } partial class fm { public static fm bms; } }
}
