// The unit class of 001's GenericCheckListViewUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace GenericCheckListViewUnit.Units { public sealed class GenericCheckListViewUnit { } }
