// 043: the metaclass types TLocalizationUtilsClass and TLocaleInfoClass that LocalizationUtilsUnit's class methods
// take, with their singletons; the unit declares only the nested MetaTLocalizationUtils / MetaTLocaleInfo.
namespace LocalizationUtilsUnit
{
  public class TLocalizationUtilsClass : TLocalizationUtils.MetaTLocalizationUtils { public static new readonly TLocalizationUtilsClass Instance = new TLocalizationUtilsClass(); }
  internal class TLocaleInfoClass : TLocaleInfo.MetaTLocaleInfo { public static new readonly TLocaleInfoClass Instance = new TLocaleInfoClass(); }
}
