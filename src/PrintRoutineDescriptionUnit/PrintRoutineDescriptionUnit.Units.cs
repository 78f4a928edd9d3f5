// The unit class of 001's PrintRoutineDescriptionUnit (the first commit has no initialization section for it: nothing to initialise), which
// its classes' and other units' static constructors run.
namespace PrintRoutineDescriptionUnit.Units { public sealed class PrintRoutineDescriptionUnit { } }
