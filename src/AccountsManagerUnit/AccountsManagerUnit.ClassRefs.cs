// AccountsManagerUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace AccountsManagerUnit
{
  partial class TAccountsManager { public static class MetaTAccountsManager { public static cl Instance => cl.li; } }
}
