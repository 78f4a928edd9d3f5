// CountrySpecificDanUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace CountrySpecificDanUnit
{
  partial class TDanCountrySpecific { public new class Meta : global::CountrySpecificDanUnit.TDanCountrySpecific.se { public static readonly new Meta Instance = new Meta(); } }
}
