// AuditConversionNorUnit (001): nested routines of the conversion steps that the first commit calls and does not declare.
using MvNavigationTreeUnit;
using M = MvAssignmentEntryUnit.TMvAssignmentEntryModel;
namespace AuditConversionNorUnit
{
  public partial class TAuditConversionNor
  {
    /// <summary>2012.1: the routine description of area Key (form id) gets its new form model.</summary>
    private static void ConvRoutineToModel(TAuditConversionNor Self, string Key) => Self.CreateRoutineFormModel(Key);
    /// <summary>The stage's documents that the new program has and the file lacks are created.</summary>
    private static void AddExistingMissingDocuments(TItemMd Root, TItemMd Stage, bool SubItems) => CreateMissingFormModels(Stage, SubItems);
    /// <summary>The summary-planning controls grid as a new page has it (TMvSummaryPlanningModel.PageFactory): three text columns, one row.</summary>
    private static MvModelUnit.TGridMd CreateControlsModelEndless(string Id)
    {
      MvModelUnit.TGridMd Grid = new MvModelUnit.TGridMd(Id, "");
      foreach (string Col in new[] { "description-edit", "planned-edit", "posts-edit" }) Grid.AddModel(new MvModelUnit.TColMd(Col, new MvModelUnit.TStrMd(Col, "")), true);
      Grid.AddRow();
      return Grid;
    }
    /// <summary>The assignment entry's budget grid as a new page has it (TMvAssignmentEntryModel's page factory).</summary>
    private static MvModelUnit.TGridMd CreateBudgetModel(string Id)
    {
      MvModelUnit.TGridMd Grid = new MvModelUnit.TGridMd(Id, "");
      foreach (string Col in new[] { M.cBudgetOperationCode, M.cBudgetOperationText, M.cBudgetOperationHours, M.cBudgetOperationStart, M.cBudgetOperationEnd, M.cBudgetOperationCost, M.cBudgetOperationCostLastYear })
        Grid.AddModel(new MvModelUnit.TColMd(Col, Col == M.cBudgetOperationHours || Col == M.cBudgetOperationCost || Col == M.cBudgetOperationCostLastYear ? new MvModelUnit.TFloatMd(Col) : new MvModelUnit.TStrMd(Col)), true);
      return Grid;
    }
    /// <summary>2013.1: the bookkeeping principles go to the common layout (as Dan's 2013.1 step) and the assertions are converted.</summary>
    internal void Cnv2012_4_TO_2013_1()
    {
      BookkeepingPrinciplesNorToCommon();
      Cnv2013_1_TO_2013_1();
    }
  }
}
