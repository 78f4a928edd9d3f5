// CountrySpecificEnuUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CountrySpecificEnuUnit { partial class TEnuCountrySpecific { partial class TEnuCountrySpecificMeta { internal static TEnuCountrySpecificMeta bzh; } } }
