// CountrySpecificDanUnit (001): the Danish class reference se under the names its callers use (MetaTDanCountrySpecific,
// MetaClass, ClassRef: the class reference of TDanCountrySpecific) and the field its class constructor sets.
namespace CountrySpecificDanUnit
{
  partial class TDanCountrySpecific
  {
    partial class se { public static se bzc; }
    public abstract class MetaClass : CountrySpecificBaseUnit.TBaseCountrySpecific.fm { public static new se Instance => (se)Borland.Delphi.TObjectHelper.GetMeta(typeof(TDanCountrySpecific)); }
    public abstract class MetaTDanCountrySpecific : MetaClass { }
    public abstract class ClassRef : MetaTDanCountrySpecific { }
  }
}
