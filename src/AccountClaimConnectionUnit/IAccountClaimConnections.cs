// AccountClaimConnectionUnit (001): the count and indexed connections of IAccountClaimConnections as the connections form
// reads them (the interface's Delphi properties), on TAccountClaimConnections' accessors.
namespace AccountClaimConnectionUnit
{
  partial interface IAccountClaimConnections { int AccountClaimConnectionCount { get; } TAccountClaimConnection this[int I] { get; } }
  partial class TAccountClaimConnections
  {
    int IAccountClaimConnections.AccountClaimConnectionCount => get_AccountClaimConnectionCount();
    TAccountClaimConnection IAccountClaimConnections.this[int I] => get_AccountClaimConnections(I);
  }
}
