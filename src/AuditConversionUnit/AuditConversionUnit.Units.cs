// The unit class of 001's AuditConversionUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which the audit step units run at start-up.
namespace AuditConversionUnit.Units { public sealed class AuditConversionUnit { } }
