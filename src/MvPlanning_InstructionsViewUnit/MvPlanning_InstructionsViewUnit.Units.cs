// The unit class of 001's MvPlanning_InstructionsViewUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvPlanning_InstructionsViewUnit.Units { public sealed class MvPlanning_InstructionsViewUnit { } }
