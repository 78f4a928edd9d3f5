// CountrySpecificDanUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace CountrySpecificDanUnit
{
  partial class TDanCountrySpecific { public class Meta : CountrySpecificBaseUnit.TBaseCountrySpecific.fm { public Meta() { FInstanceTypeHandle = typeof(TDanCountrySpecific).TypeHandle; } public static readonly Meta Instance = new Meta(); } }
}
