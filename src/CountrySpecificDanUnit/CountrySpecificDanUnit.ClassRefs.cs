// CountrySpecificDanUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: Meta names the Danish class reference se (see CountrySpecificDanUnit.Metaclasses.cs).
namespace CountrySpecificDanUnit
{
  partial class TDanCountrySpecific { public abstract class Meta : MetaTDanCountrySpecific { } }
}
