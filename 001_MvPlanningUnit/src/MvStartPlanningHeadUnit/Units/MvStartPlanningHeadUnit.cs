/*
 * Supplies the form id, model names, an absolute model path and the memo and add-to keys for the
 * start-planning head form. It also forces one-time setup of its dependencies before its empty
 * Initialize runs. This unit and MvStartPlanningeHeadFrameUnit each run the other's static
 * constructor. Whichever one is touched first, the inner request back to it returns immediately,
 * and the other unit completes first. The constants are unaffected by that ordering because they
 * are compile-time values.
 */
using System.Runtime.CompilerServices;

namespace MvStartPlanningHeadUnit.Units
{
  public sealed class MvStartPlanningHeadUnit
  {
    /// <summary>
    /// Form id "head". Consumers match against this exact text.
    /// </summary>
    public const string cStartFormId = "head";
    public const string cStartPlanningModels = "startplanning";
    /// <summary>
    /// Built as "/root/years[1]/" followed by cStartPlanningModels. Read as XPath, it selects the
    /// startplanning child of the first years element under root, since XPath positions count from
    /// 1. The final segment must be kept equal to cStartPlanningModels if either one changes.
    /// </summary>
    public const string cFullStartPlanningModels = "/root/years[1]/startplanning";
    /// <summary>
    /// Key for the description text memo of the head form.
    /// </summary>
    public const string CDescriptiontext_memo = "descriptiontext-memo";
    /// <summary>
    /// Same texts as the add-to conclusion keys in MvDiagram_AnalysisUnit: pm, letter and modified.
    /// Changing one set without the other makes the two units produce different keys.
    /// </summary>
    public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
    public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";
    public const string CAdd_to_modified_conclusion = "add-to-modified-conclusion";

    /// <summary>
    /// The order runs top to bottom. A unit that an earlier entry's own constructor already set up
    /// returns immediately.
    /// </summary>
    static MvStartPlanningHeadUnit()
    {
      RuntimeHelpers.RunClassConstructor(typeof (MvStartPlanningHeadUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (ReTypes.Units.ReTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditConstUnit.Units.AuditConstUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CustMsgUnit.Units.CustMsgUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      // Starts the head frame unit, which requests this unit again. That request returns at once
      // because this initializer is still running, so the frame unit finishes while
      // AuditStorageUnit, AuditStrings and StdCtrls have not yet been reached from here.
      RuntimeHelpers.RunClassConstructor(typeof (MvStartPlanningeHeadFrameUnit.Units.MvStartPlanningeHeadFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStrings.Units.AuditStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdCtrls).TypeHandle);
      // Reached only after all units above have returned.
      MvStartPlanningHeadUnit.Initialize();
    }

    /// <summary>
    /// Empty. A first call from another unit triggers the static constructor.
    /// </summary>
    public static void Initialize()
    {
    }

    /// <summary>
    /// Names TMvStartPlanningHeadModel as a private field type. The field is not assigned here, so
    /// it holds null.
    /// </summary>
    private static class UnitTypes
    {
      private static TMvStartPlanningHeadModel TMvStartPlanningHeadModel;
    }
  }
}
