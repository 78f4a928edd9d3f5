// The unit class of 001's MvFollowUpCheckListDocumentViewUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvFollowUpCheckListDocumentViewUnit.Units { public sealed class MvFollowUpCheckListDocumentViewUnit { } }
