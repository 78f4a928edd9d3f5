/*
 * Defines the string names and XPath for the other-information top form and model, and starts the
 * units listed below. The constants are compiled straight into callers. The static constructor
 * triggers each listed type's initialization in order, then calls the empty Initialize hook.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MvOtherInformationTopUnit.Units
{
  public sealed class MvOtherInformationTopUnit
  {

    /// <summary>
    /// Because these are const, callers get copies at compile time. Changing a value means
    /// rebuilding every caller, and reading one does not run the static constructor.
    /// </summary>
    public const string cOtherInformationTopFormId = "top";
    public const string cOtherInformationTopModels = "otherinformationtop";
    /// <summary>
    /// The last step of this path equals cOtherInformationTopModels, so renaming one needs the
    /// other changed too. In years[1], the XPath position predicate counts from 1, so it picks the
    /// first years element under root.
    /// </summary>
    public const string cFullOtherInformationTopModels = "/root/years[1]/otherinformationtop";
    public const string cAddConclusionToReport = "add-to-pm-conclusion";
    public const string cAddConclusionToLetter = "add-to-letter-conclusion";
    public const string cAddConclusionToModified = "add-to-modified-conclusion";
    public const string cConclusion_LastYearMemo = "conclusion-last-year";

    static MvOtherInformationTopUnit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      // The frame unit lists this unit back among its own. The runtime ends that loop by returning
      // at once from the inner call while this constructor is still in progress.
      RuntimeHelpers.RunClassConstructor(typeof(MvOtherInformationTopFrameUnit.Units.MvOtherInformationTopFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      Initialize();
    }

    public static void Initialize()
    {
    }

    private static class UnitTypes
    {
      private static TMvOtherInformationTopModel TMvOtherInformationTopModel;
    }
  }
}
