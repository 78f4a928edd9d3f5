// The unit class of 001's MvPlanning_BudgetViewUnit (its initialization section is not in the first commit: it holds nothing to
// initialise), which RegisterNeededDelphiClassesUnit and the model manager unit run at start-up.
namespace MvPlanning_BudgetViewUnit.Units { public sealed class MvPlanning_BudgetViewUnit { } }
