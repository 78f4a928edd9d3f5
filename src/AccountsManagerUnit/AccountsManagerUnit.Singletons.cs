// AccountsManagerUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AccountsManagerUnit { partial class TAccountsManager { partial class cl { internal static cl li; } } }
