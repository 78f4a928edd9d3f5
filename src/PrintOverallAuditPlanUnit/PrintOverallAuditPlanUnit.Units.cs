// The unit class of 001's PrintOverallAuditPlanUnit (the first commit has no initialization section for it: nothing to initialise), which
// its classes' and other units' static constructors run.
namespace PrintOverallAuditPlanUnit.Units { public sealed class PrintOverallAuditPlanUnit { } }
