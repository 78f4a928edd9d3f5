// The unit class of 001's MvPlanning_KeyRatioViewUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvPlanning_KeyRatioViewUnit.Units { public sealed class MvPlanning_KeyRatioViewUnit { } }
