// MvPlanningUnit: the planning budget page's model (its unit file is not in the repository). The page has a budget grid and
// notes of its own under /root/years[1]/planning/Budget, as its printout (TPrintBudgetPlanning: BasicAddress + "/budget-grid",
// "/annotations") and the Norwegian conversion that moves them into the assignment entry (TAuditConversionNor, GetBudgetGrid)
// read them; the grid has the assignment entry's budget columns (the same constants, CreateBudgetModel) and a column of hours
// for each assignment staff member, by the member's guid. The class methods the budget frame calls work on that grid as
// TMvAssignmentEntryModel's budget part works on its own.
using BaseAppStorageUnit;
using MvAuditStepModelsUnit;
using MvModelUnit;
using M = MvAssignmentEntryUnit.TMvAssignmentEntryModel;

namespace MvPlanningUnit
{
  partial class TMvBudgetPlanningModel
  {
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption)
    {
      base.PageFactory(ItemMd, FormCaption);
      TGridMd Grid = new TGridMd(M.cBudgetGrid, "");
      foreach (string Col in new[] { M.cBudgetOperationCode, M.cBudgetOperationText, M.cBudgetOperationHours, M.cBudgetOperationStart, M.cBudgetOperationEnd, M.cBudgetOperationCost, M.cBudgetOperationCostLastYear })
        Grid.AddModel(new TColMd(Col, Col == M.cBudgetOperationHours || Col == M.cBudgetOperationCost || Col == M.cBudgetOperationCostLastYear ? (TFldMd)new TFloatMd(Col) : new TStrMd(Col)), true);
      AddModel(Grid, true);
      AddModel(new TStrMd(Units.MvPlanningUnit.cPlanningBudgetAnnotations, ""), true);
    }

    /// <summary>A column of hours for each member of the assignment staff (by guid, in the staff list's order, after the budget's
    /// own columns); a member no longer in the staff list loses the column.</summary>
    public static void UpdateAssignmentStaffInBudget(pc Self, TBaseAppStorageUnit AppStorageUnit)
    {
      TGridMd Budget = GetBudgetGrid(Self, AppStorageUnit);
      TGridMd Staff = MvUtilsUnit.TMvUtil.GetGridModel(AppStorageUnit, MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit.CFull_Assignment_staff_model_endless_address);
      if (Budget == null || Staff == null)
        return;
      for (int i = Budget.ModelCount() - 1; i >= 0; i--)
        if (Budget.GetModel(i) is TGuidColMd && !StaffHas(Staff, Budget.GetModel(i).Id))
          Budget.DeleteModel(i, true);
      for (int y = 0; y < Staff.RowCount(); y++)
      {
        string Guid = ((TStrMd)Staff.GetModel(0).GetModel(y)).Value;
        TMd Col = null;
        if (!Budget.FindModel(Guid, ref Col, false))
          Budget.InsertColumn(M.cColumnBeforeFirstAssignmentGuid + y, new TGuidColMd(Guid, new TFloatMd(M.cBudgetPersonHours, 0d)));
      }
    }

    static bool StaffHas(TGridMd Staff, string Guid)
    {
      for (int i = 1; i <= Staff.RowCount(); i++)
        if (MvUtilsUnit.TMvUtil.GetGridCellStrValue(Staff, "guid", i) == Guid)
          return true;
      return false;
    }

    public static int NumberOfAssignmentStaffInBudget(pc Self, TBaseAppStorageUnit AppStorageUnit) => GetBudgetGrid(Self, AppStorageUnit).ModelCount() - M.cColumnBeforeFirstAssignmentGuid;

    public static string GetGuidForAssignmentStaffPerson(pc Self, TBaseAppStorageUnit AppStorageUnit, int Index)
    {
      TGridMd Budget = GetBudgetGrid(Self, AppStorageUnit);
      return Budget.ModelCount() > M.cColumnBeforeFirstAssignmentGuid + Index ? Budget.GetModel(M.cColumnBeforeFirstAssignmentGuid + Index).Id : "";
    }

    /// <summary>The column's sum (each value times the factor), formatted with the decimals; "" when the grid has no such column.</summary>
    public static string CalculateNamedColumn(pc Self, TBaseAppStorageUnit AppStorageUnit, string ColumnName, double MultiplyFactor, int NoOfDecimals)
    {
      TMd Col = null;
      if (!GetBudgetGrid(Self, AppStorageUnit).FindModel(ColumnName, ref Col, false))
        return "";
      double Sum = 0;
      for (int i = 0; i < Col.ModelCount(); i++)
        Sum = ((TFloatMd)Col.GetModel(i)).Value * MultiplyFactor + Sum;
      return MvModelViewControlsUnit.TFormatHandler.FormatNumber(Sum, false, NoOfDecimals, NoOfDecimals, true, false);
    }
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
