// AccountsManagerUnit (001 conversion caller): the class reference under the other obfuscated name that TAuditConversion uses (the shared instance of cl).
namespace AccountsManagerUnit
{
  partial class TAccountsManager { public static class __n7637a04e546ea30f51ddca94 { public static cl __nb235c1e93c71e7796b98d39c => cl.li; } }
}
