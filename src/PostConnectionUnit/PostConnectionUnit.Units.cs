// The unit class of 001's PostConnectionUnit (the first commit has no initialization section for it: nothing to initialise), which
// the print units' static constructors run.
namespace PostConnectionUnit.Units { public sealed class PostConnectionUnit { } }
