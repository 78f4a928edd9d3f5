// MvPlanningUnit: the budget model's class methods on the budget grid, which the budget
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
namespace MvPlanningUnit
{
  // the budget model's constructors (new and from XML), which its class reference calls (the model's unit file is not in the repository)
  partial class TMvBudgetPlanningModel
  {
    public TMvBudgetPlanningModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) { }
    public TMvBudgetPlanningModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a = 0) : base(ModelElement, FileVersion, a) { }
  }
}
