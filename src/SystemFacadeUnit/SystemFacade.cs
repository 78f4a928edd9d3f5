// SystemFacadeUnit.SystemFacade: the product's access to its resource strings (named by 040 and 001, declared
// nowhere): a unit's resource string by key; a missing one returns its key.
namespace SystemFacadeUnit
{
  public static class SystemFacade
  {
    public static string GetString(System.Type Unit, string Key) { return Borland.Delphi.Units.System.LoadResString(Unit, Key); }
  }
}
