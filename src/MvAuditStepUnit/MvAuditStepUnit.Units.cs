// The unit class of 001's MvAuditStepUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvAuditStepUnit.Units { public sealed class MvAuditStepUnit { } }
