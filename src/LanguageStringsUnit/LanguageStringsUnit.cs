// 068: LanguageStringsUnit, the product's lookup of a unit's language string by key (no file declares it); the
// unit's string tables are not at hand, so a string returns its key (a missing resource string returns its key).
public static class LanguageStringsUnit
{
  public static string _(System.Type AUnit, string AKey) => AKey;
}
