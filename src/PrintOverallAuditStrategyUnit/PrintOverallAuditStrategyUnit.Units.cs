// The unit class of 001's PrintOverallAuditStrategyUnit (the first commit has no initialization section for it: nothing to initialise), which
// its classes' and other units' static constructors run.
namespace PrintOverallAuditStrategyUnit.Units { public sealed class PrintOverallAuditStrategyUnit { } }
