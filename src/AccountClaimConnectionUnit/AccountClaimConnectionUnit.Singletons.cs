// AccountClaimConnectionUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace AccountClaimConnectionUnit { partial class TAccountClaimConnection { partial class ju { internal static ju bqw; } } }
