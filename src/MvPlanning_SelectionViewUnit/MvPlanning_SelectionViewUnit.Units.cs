// The unit class of 001's MvPlanning_SelectionViewUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvPlanning_SelectionViewUnit.Units { public sealed class MvPlanning_SelectionViewUnit { } }
