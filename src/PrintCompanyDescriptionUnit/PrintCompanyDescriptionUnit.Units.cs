// The unit class of 001's PrintCompanyDescriptionUnit (the first commit has no initialization section for it: nothing to initialise), which
// its classes' and other units' static constructors run.
namespace PrintCompanyDescriptionUnit.Units { public sealed class PrintCompanyDescriptionUnit { } }
