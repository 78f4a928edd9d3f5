// CountrySpecificNorUnit (001): the Norwegian class reference rx under the names its callers use (MetaTNorCountrySpecific,
// MetaClass, Meta: the class reference of TNorCountrySpecific), the field its class constructor sets, and the class
// reference that the static tree builders hand on as AmountOfDocumentation.
namespace CountrySpecificNorUnit
{
  partial class TNorCountrySpecific
  {
    public static rx byv;
    public abstract class MetaClass : CountrySpecificBaseUnit.TBaseCountrySpecific.fm { public static new rx Instance => (rx)Borland.Delphi.TObjectHelper.GetMeta(typeof(TNorCountrySpecific)); }
    public abstract class MetaTNorCountrySpecific : MetaClass { }
    public abstract class Meta : MetaTNorCountrySpecific { }
    static rx AmountOfDocumentation => MetaClass.Instance;
  }
}
