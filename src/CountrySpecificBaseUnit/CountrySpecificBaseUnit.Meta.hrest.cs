// CountrySpecificBaseUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace CountrySpecificBaseUnit
{
  partial class TBaseCountrySpecific { public new class Meta : global::CountrySpecificBaseUnit.TBaseCountrySpecific.fm { public static readonly new Meta Instance = new Meta(); } }
}
