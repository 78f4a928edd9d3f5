// The unit class of 001's PrintGenericCheckListUnit (the first commit has no initialization section for it: nothing to initialise), which
// its classes' and other units' static constructors run.
namespace PrintGenericCheckListUnit.Units { public sealed class PrintGenericCheckListUnit { } }
