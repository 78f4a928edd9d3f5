// CountrySpecificBaseUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace CountrySpecificBaseUnit
{
  partial class TBaseCountrySpecific { public static new class Meta { public static TBaseCountrySpecific.fm Instance => TBaseCountrySpecific.fm.bms; } public static new class MetaClass { public static TBaseCountrySpecific.fm Instance => TBaseCountrySpecific.fm.bms; } public static new class MetaTBaseCountrySpecific { public static TBaseCountrySpecific.fm Instance => TBaseCountrySpecific.fm.bms; } }
}
namespace CountrySpecificBaseUnit
{
  // the class methods as the conversion units call them: on the class reference named ClassRef, without it, or on an instance
  partial class TBaseCountrySpecific
  {
    public static fm ClassRef => fm.bms;
    public static MvNavigationTreeUnit.TItemMd SetAmountOfDocumentation(MvNavigationTreeUnit.TItemMd aItem, MvNavigationTreeUnit.TAmountOfDocumentationSet DocAmountSetList) => SetAmountOfDocumentation(fm.bms, aItem, DocAmountSetList);
    public static MvNavigationTreeUnit.TItemMd RemoveAmountOfDocumentation(MvNavigationTreeUnit.TItemMd aItem, MvNavigationTreeUnit.TAmountOfDocumentationSet DocAmountSetList) => RemoveAmountOfDocumentation(fm.bms, aItem, DocAmountSetList);
    public bool AddVisibleInMinimalDoc(string NodeGuid) => ((fm)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this)).AddVisibleInMinimalDoc(NodeGuid);
    public bool RemoveAsVisibleInLimitedDoc(string NodeGuid) => ((fm)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this)).RemoveAsVisibleInLimitedDoc(NodeGuid);
  }
}
