/*
 * Defines the string keys for the diagram-analysis model and forces one-time setup of its
 * dependencies in listed order before its empty Initialize runs. The keys fall into three groups:
 * memo texts for this year and last year; flags that add a conclusion or summary to the pm, letter
 * or modified report; and names for diagram and graph lists. This unit and
 * PrintDiagram_AnalysisUnit reach each other. When this unit starts first, the inner request for
 * it returns immediately, so PrintDiagram_AnalysisUnit completes its setup before this unit's
 * later dependencies run.
 */
using System.Runtime.CompilerServices;

namespace MvDiagram_AnalysisUnit.Units
{
  public sealed class MvDiagram_AnalysisUnit
  {
    /// <summary>
    /// These are const fields, so each value is copied into the code that uses it when that code is
    /// built. Changing a value here takes effect elsewhere only after the using code is rebuilt.
    /// </summary>
    public const string cConclusionMemo = "conclusion-memo";
    /// <summary>
    /// Each memo key has a last-year counterpart that drops the "-memo" ending. For example,
    /// "conclusion-memo" pairs with "conclusion-last-year", and "summary-memo" pairs with
    /// "summary-last-year".
    /// </summary>
    public const string cConclusion_LastYearMemo = "conclusion-last-year";
    public const string CSummaryMemo = "summary-memo";
    public const string CSummary_LastYearMemo = "summary-last-year";
    /// <summary>
    /// Three add-to targets cover the conclusion: pm, letter and modified. These three strings are
    /// identical to the like-named constants in MvStartPlanningHeadUnit, so both units produce the
    /// same keys.
    /// </summary>
    public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
    public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";
    public const string CAdd_to_modified_conclusion = "add-to-modified-conclusion";
    /// <summary>
    /// The same three targets repeat for the summary, following the pattern "add-to-" + target +
    /// "-summary".
    /// </summary>
    public const string CAdd_to_pm_summary = "add-to-pm-summary";
    public const string CAdd_to_letter_summary = "add-to-letter-summary";
    public const string CAdd_to_modified_summary = "add-to-modified-summary";
    /// <summary>
    /// Keys for the diagram list, a created graph and the list of saved graphs, kept apart from the
    /// memo keys above.
    /// </summary>
    public const string CDiagramList = "diagram-list";
    public const string CCreatedGraph = "created-graph";
    public const string CSavedGraphList = "saved-graph-list";

    /// <summary>
    /// Dependencies run top to bottom. A unit already set up by an earlier entry's own constructor
    /// returns immediately when its turn comes.
    /// </summary>
    static MvDiagram_AnalysisUnit()
    {
      // Refers to this type while its initializer is running on the same thread, so it returns
      // without effect.
      RuntimeHelpers.RunClassConstructor(typeof (MvDiagram_AnalysisUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Math).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvViewUnit.Units.MvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (ReTypes.Units.ReTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CustMsgUnit.Units.CustMsgUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.DateUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
      // Starts PrintDiagram_AnalysisUnit, whose constructor asks for this unit again. That inner
      // request returns at once because this initializer is still in progress, so the print unit
      // may run while AuditStorageUnit and AuditPrint have not yet been reached from here.
      RuntimeHelpers.RunClassConstructor(typeof (PrintDiagram_AnalysisUnit.Units.PrintDiagram_AnalysisUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditPrint.Units.AuditPrint).TypeHandle);
      // Runs only after every unit listed above has returned.
      MvDiagram_AnalysisUnit.Initialize();
    }

    /// <summary>
    /// Empty. A first call from outside triggers the whole static constructor above.
    /// </summary>
    public static void Initialize()
    {
    }

    /// <summary>
    /// Names the three model classes as private field types. None of the fields is assigned in this
    /// file, so each holds null.
    /// </summary>
    private static class UnitTypes
    {
      private static TMvDiagram_AnalysisModel TMvDiagram_AnalysisModel;
      private static TMvDiagram_Analysis_Model TMvDiagram_Analysis_Model;
      private static TMvDiagram_AnalysisHead_Model TMvDiagram_AnalysisHead_Model;
    }
  }
}
