// AccountUnit (001): TAccountManager's class reference under the name its callers pass as Self (hp.bov).
namespace AccountUnit
{
  partial class TAccountManager { public static class hp { public static readonly TAccountManagerClass bov = new TAccountManagerClass(); } }
}
