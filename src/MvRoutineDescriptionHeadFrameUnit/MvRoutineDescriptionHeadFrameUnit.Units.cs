// The unit class of 001's MvRoutineDescriptionHeadFrameUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvRoutineDescriptionHeadFrameUnit.Units { public sealed class MvRoutineDescriptionHeadFrameUnit { } }
