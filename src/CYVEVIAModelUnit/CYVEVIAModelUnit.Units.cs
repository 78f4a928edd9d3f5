// The unit class of CYVEVIAModelUnit that its users' static constructors run (nothing to initialise); the first commit lacks it.
namespace CYVEVIAModelUnit.Units { public sealed class CYVEVIAModelUnit { } }
