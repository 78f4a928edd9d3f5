// The unit class of 001's GenericCheckListDocumentUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace GenericCheckListDocumentUnit.Units { public sealed class GenericCheckListDocumentUnit { } }
