// CountrySpecificBaseUnit (001): the shared instance of the class reference fm (its class constructor sets it), the unit's own class reference (Globals.Instance: TBaseCountrySpecific's, which the navigation
// tree items call the class methods on); the class methods in the form the country trees call them
// (without the class reference, which they do not read, or without the flag, which is true then).
using MvNavigationTreeUnit;
namespace CountrySpecificBaseUnit
{
  partial class TBaseCountrySpecific
  {
    partial class fm { public static fm bms; }
    public static class Globals { public static fm Instance => fm.bms; }
    public static TItemMd SetSmallDocumentation(fm Self, TItemMd aItem) => SetSmallDocumentation(Self, aItem, true);
    public static TItemMd SetAptaDocumentationDependent(fm Self, TItemMd aItem) => SetAptaDocumentationDependent(Self, aItem, true);
    public static TItemMd SetSmallDocumentation(TItemMd aItem, bool smallDoc = true) => SetSmallDocumentation(fm.bms, aItem, smallDoc);
    public static TItemMd SetAptaDocumentationDependent(TItemMd aItem, bool aptaDocDependent = true) => SetAptaDocumentationDependent(fm.bms, aItem, aptaDocDependent);
  }
}
