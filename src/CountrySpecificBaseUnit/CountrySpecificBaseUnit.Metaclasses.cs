// CountrySpecificBaseUnit (001): the shared instance of the country class reference fm, which its class constructor sets
// and the country class references name as their parent; the class methods in the form most country trees call them
// (without the class reference, which they do not read, or without the flag, which is true then).
using MvNavigationTreeUnit;
namespace CountrySpecificBaseUnit
{
  partial class TBaseCountrySpecific
  {
    partial class fm { public static fm bms; }
    public static TItemMd SetSmallDocumentation(fm Self, TItemMd aItem) => SetSmallDocumentation(Self, aItem, true);
    public static TItemMd SetAptaDocumentationDependent(fm Self, TItemMd aItem) => SetAptaDocumentationDependent(Self, aItem, true);
    public static TItemMd SetSmallDocumentation(TItemMd aItem, bool smallDoc = true) => SetSmallDocumentation(fm.bms, aItem, smallDoc);
    public static TItemMd SetAmountOfDocumentation(TItemMd aItem, TAmountOfDocumentationSet DocAmountSetList) => SetAmountOfDocumentation(fm.bms, aItem, DocAmountSetList);
    public static TItemMd SetAptaDocumentationDependent(TItemMd aItem, bool aptaDocDependent = true) => SetAptaDocumentationDependent(fm.bms, aItem, aptaDocDependent);
  }
}
