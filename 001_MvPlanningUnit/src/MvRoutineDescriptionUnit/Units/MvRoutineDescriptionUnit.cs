/*
 * Defines public string constants used as lowercase hyphenated keys for the routine description,
 * special-risk, wcgw, controls, walk-through, test, observation, conclusion and application
 * fill-in entries. Because they are const, their values are compiled into any code that uses them,
 * so changing a value means rebuilding that code too. A private nested class lists the
 * routine-description model types as fields.
 */
namespace MvRoutineDescriptionUnit.Units
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using ReTypes.Units;
    using MvModelUnit.Units;
    using NjFormActionUnit.Units;
    using MvViewUnit.Units;
    using AuditReportGeneratorUnit.Units;
    using SignatureFrameUnit.Units;
    using MvAuditStepModelsUnit.Units;
    using NavigationUtilsUnit.Units;
    using MvNavigationTreeUnit.Units;
    using PrintOwnReportUnit.Units;
    using AuditFormMdUnit.Units;
    using BaseAppStorageUnit.Units;
    using ProcessRowAttributeUnit.Units;
    using HelpSystemUnit.Units;
    using MvCompanyDescriptionUnit.Units;
    using MvDocumentationGuideUnit.Units;
    using AccountUnit.Units;
    using CompDataUnit.Units;
    using MvUtilsUnit.Units;
    using TopPanelFrameUnit.Units;
    using PrintPlanningUnit.Units;
    using RePaths.Units;
    using AccountRowModelCollectUnit.Units;
    using AuditStorageUnit.Units;
    using AuditConstUnit.Units;
    using AuditStrings.Units;
    using RiskFrameUnit.Units;
    using MvRoutineDescriptionViewUnit.Units;
  public sealed class MvRoutineDescriptionUnit {
    public const string cRoutineDescriptionBaseModel = "routine-description";
    public const string CDescriptiontext_memo = "descriptiontext-memo";
    public const string cSpecialRiskText = "special-risk-text";
    public const string cGetWcgwFromActionList = "wcgw-use-action-list";
    /// <summary>
    /// Unlike the other keys, this value contains a slash, joining "wcgw-grid" and "control" into
    /// one string.
    /// </summary>
    public const string cHasControl = "wcgw-grid/control";
    public const string cWcgwMemo = "wcgw-text";
    public const string cGetControlsFromActionList = "controls-use-action-list";
    public const string cControlsWithSpecialRiskMemo = "ctrls-with-special-risk-text";
    public const string cControlSpecialMemo = "ctrls-with-special-risk-memo";
    public const string cWalkThroughText = "walk-through-text";
    public const string cShowDetails = "show-details";
    public const string cTestPlanInternControl = "test-plan-ic";
    /// <summary>
    /// Here the last-year key is the current key with "-last-year" appended, as with "observations"
    /// and "observations-last-year" below.
    /// </summary>
    public const string cConclusionOfTestsMemo = "conclusion-of-tests";
    public const string cConclusionOfTests_LastYearMemo = "conclusion-of-tests-last-year";
    public const string cObservationsMemo = "observations";
    public const string cObservations_LastYearMemo = "observations-last-year";
    /// <summary>
    /// These keys differ from cAddConclToReport and its two siblings only by "conclusion" versus
    /// "concl", so the two sets are distinct strings and cannot be swapped for each other.
    /// </summary>
    public const string cAddConclusionToReport = "add-to-pm-conclusion";
    public const string cAddConclusionToLetter = "add-to-letter-conclusion";
    public const string cAddConclusionToModified = "add-to-modified-conclusion";
    public const string cFillInAppGrid = "applications-fillin";
    public const string cFillInAppCheckBox = "effective-checkbox";
    public const string CFillInAppMemo = "application-memo";
    public const string cConclusionMemo = "conclusion-memo";
    /// <summary>
    /// This pairing breaks the suffix pattern: the current key is "conclusion-memo" while this one
    /// is "conclusion-last-year", so neither can be built from the other.
    /// </summary>
    public const string cConclusion_LastYearMemo = "conclusion-last-year";
    public const string cAddConclToReport = "add-to-pm-concl";
    public const string cAddConclToLetter = "add-to-letter-concl";
    public const string cAddConclToModified = "add-to-modified-concl";
#region Implementation
/// <summary>
/// Each field is named the same as its type, and the class is private and nested, so nothing
/// outside the enclosing class can refer to it.
/// </summary>
private class ImplementationTypes {
      private TPostSum TPostSum;
      private IApplicationProcessList IApplicationProcessList;
      
      private TApplicationManager TApplicationManager;
      
      private TMvRoutineDescriptionModel TMvRoutineDescriptionModel;
      private TMvRoutineDescription_Model TMvRoutineDescription_Model;
      private TMvRoutineDescriptionHeadModel TMvRoutineDescriptionHeadModel;
      private TMvRoutineDescriptionConsiderModel TMvRoutineDescriptionConsiderModel;
    }
#endregion
  }
}
