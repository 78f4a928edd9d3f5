// CountrySpecificBaseUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CountrySpecificBaseUnit { partial class TBaseCountrySpecific { partial class fm { internal static fm bms; } } }
