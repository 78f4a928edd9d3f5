// The unit class of 001's MvPlanning_RiskAnalysisViewUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvPlanning_RiskAnalysisViewUnit.Units { public sealed class MvPlanning_RiskAnalysisViewUnit { } }
