// The unit class of 001's MvRoutineDescriptionConsiderFrameUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvRoutineDescriptionConsiderFrameUnit.Units { public sealed class MvRoutineDescriptionConsiderFrameUnit { } }
