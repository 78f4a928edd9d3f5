// CountrySpecificNorUnit: the class references (X.Meta.Instance) that the registrations and callers name, each the class's own metaclass.
namespace CountrySpecificNorUnit
{
  partial class TNorCountrySpecific { public new class Meta : global::CountrySpecificNorUnit.TNorCountrySpecific.rx { public static readonly new Meta Instance = new Meta(); } }
}
