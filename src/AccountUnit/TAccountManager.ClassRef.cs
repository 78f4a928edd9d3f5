// AccountUnit (001): TAccountManager's class reference as the account units pass it (Self): hp.bov and MetaClass.Instance.
namespace AccountUnit
{
  partial class TAccountManager
  {
    public static class hp { public static readonly TAccountManagerClass bov = new TAccountManagerClass(); }
    public static class MetaClass { public static TAccountManagerClass Instance => hp.bov; }
  }
}
