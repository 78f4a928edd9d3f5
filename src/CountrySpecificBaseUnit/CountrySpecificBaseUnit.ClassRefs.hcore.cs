// CountrySpecificBaseUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace CountrySpecificBaseUnit
{
  partial class TBaseCountrySpecific { public static fm ClassRef => fm.bms; }
}
