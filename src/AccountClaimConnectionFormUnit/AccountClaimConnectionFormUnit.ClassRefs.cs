// AccountClaimConnectionFormUnit (001): the class references under the names that the 001 units use for them (the shared instance of the declared one).
namespace AccountClaimConnectionFormUnit
{
  partial class TAccountClaimConnectionsForm { public static ki ClassRef => ki.brk; }
}
