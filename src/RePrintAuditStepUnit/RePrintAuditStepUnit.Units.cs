// The unit class of 001's RePrintAuditStepUnit (the first commit has no initialization section for it: nothing to initialise), which
// its classes' and other units' static constructors run.
namespace RePrintAuditStepUnit.Units { public sealed class RePrintAuditStepUnit { } }
