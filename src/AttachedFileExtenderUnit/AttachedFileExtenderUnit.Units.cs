// The unit class of 001's AttachedFileExtenderUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace AttachedFileExtenderUnit.Units { public sealed class AttachedFileExtenderUnit { } }
