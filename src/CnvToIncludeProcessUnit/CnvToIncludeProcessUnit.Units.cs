// The unit class of 001's CnvToIncludeProcessUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which the audit step units run at start-up.
namespace CnvToIncludeProcessUnit.Units { public sealed class CnvToIncludeProcessUnit { } }
