// The unit class of 001's AccountClaimConnectionUnit (the first commit has no initialization section for it: nothing to initialise), which
// the print units' static constructors run.
namespace AccountClaimConnectionUnit.Units { public sealed class AccountClaimConnectionUnit { } }
