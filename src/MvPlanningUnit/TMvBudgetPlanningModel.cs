// MvPlanningUnit: the planning budget page's model (its unit file is not in the repository). The page has a budget grid and
// notes of its own under /root/years[1]/planning/Budget, as its printout (TPrintBudgetPlanning: BasicAddress + "/budget-grid",
// "/annotations") and the Norwegian conversion that moves them into the assignment entry (TAuditConversionNor, GetBudgetGrid)
// read them; the grid is the assignment entry's budget grid (CreateBudgetGrid) with a column of hours for each assignment staff
// member, by the member's guid. The class methods the budget frame calls run TMvAssignmentEntryModel's budget part on that grid.
using BaseAppStorageUnit;
using MvModelUnit;
using M = MvAssignmentEntryUnit.TMvAssignmentEntryModel;

namespace MvPlanningUnit
{
  partial class TMvBudgetPlanningModel
  {
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption)
    {
      base.PageFactory(ItemMd, FormCaption);
      AddModel(M.CreateBudgetGrid(), true);
      AddModel(new TStrMd(Units.MvPlanningUnit.cPlanningBudgetAnnotations, ""), true);
    }

    /// <summary>The assignment entry's budget routines on this page's grid: a column of hours for each member of the assignment
    /// staff (by guid, in the staff list's order), the members and a column's sum.</summary>
    public static void UpdateAssignmentStaffInBudget(pc Self, TBaseAppStorageUnit AppStorageUnit) => M.UpdateAssignmentStaffInBudget(GetBudgetGrid(Self, AppStorageUnit), AppStorageUnit);
    public static int NumberOfAssignmentStaffInBudget(pc Self, TBaseAppStorageUnit AppStorageUnit) => M.NumberOfAssignmentStaffInBudget(GetBudgetGrid(Self, AppStorageUnit));
    public static string GetGuidForAssignmentStaffPerson(pc Self, TBaseAppStorageUnit AppStorageUnit, int Index) => M.GetGuidForAssignmentStaffPerson(GetBudgetGrid(Self, AppStorageUnit), Index);
    public static string CalculateNamedColumn(pc Self, TBaseAppStorageUnit AppStorageUnit, string ColumnName, double MultiplyFactor, int NoOfDecimals) =>
      M.CalculateNamedColumn(GetBudgetGrid(Self, AppStorageUnit), ColumnName, MultiplyFactor, NoOfDecimals);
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
