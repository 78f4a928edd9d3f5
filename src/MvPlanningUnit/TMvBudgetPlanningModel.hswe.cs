// MvPlanningUnit: the budget model's class reference instance and its class methods on the budget grid, which the budget
// frame calls; the budget grid's code is TMvAssignmentEntryModel's (GetBudgetGrid), so these hand over to it.
using BaseAppStorageUnit;
using MvAssignmentEntryUnit;

namespace MvPlanningUnit
{
  partial class TMvBudgetPlanningModel
  {
    public static void UpdateAssignmentStaffInBudget(pc Self, TBaseAppStorageUnit AppStorageUnit) => TMvAssignmentEntryModel.UpdateAssignmentStaffInBudget(AppStorageUnit);
    public static int NumberOfAssignmentStaffInBudget(pc Self, TBaseAppStorageUnit AppStorageUnit) => TMvAssignmentEntryModel.NumberOfAssignmentStaffInBudget(AppStorageUnit);
    public static string GetGuidForAssignmentStaffPerson(pc Self, TBaseAppStorageUnit AppStorageUnit, int Index) => TMvAssignmentEntryModel.GetGuidForAssignmentStaffPerson(AppStorageUnit, Index);
    public static string CalculateNamedColumn(pc Self, TBaseAppStorageUnit AppStorageUnit, string ColumnName, double MultiplyFactor, int NoOfDecimals) =>
      TMvAssignmentEntryModel.CalculateNamedColumn(AppStorageUnit, ColumnName, MultiplyFactor, NoOfDecimals);
  }
}
