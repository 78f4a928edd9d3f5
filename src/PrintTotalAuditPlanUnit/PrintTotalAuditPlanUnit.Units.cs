// The unit class of 001's PrintTotalAuditPlanUnit (the first commit has no initialization section for it: nothing to initialise), which
// its classes' and other units' static constructors run.
namespace PrintTotalAuditPlanUnit.Units { public sealed class PrintTotalAuditPlanUnit { } }
