// CountrySpecificBaseUnit (001): the shared instance of the country class reference fm, which its class constructor sets
// and the country class references name as their parent.
namespace CountrySpecificBaseUnit { partial class TBaseCountrySpecific { partial class fm { public static fm bms; } } }
