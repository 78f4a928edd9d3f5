/*
 * Defines the annual-revision GUID constant and a static constructor that starts the units listed
 * below, in a fixed order, before this class is used. The runtime runs the constructor once per
 * application domain. It calls RuntimeHelpers.RunClassConstructor on each listed type in turn,
 * then calls the empty Initialize hook, so code added to Initialize can count on every one of
 * those units being started.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AuditReportNorDocumentUnit.Units
{
  public sealed class AuditReportNorDocumentUnit
  {

    /// <summary>
    /// Because this is a const, each caller gets a copy of the value at compile time. Reading it
    /// therefore never runs the static constructor, and changing it means rebuilding every caller.
    /// </summary>
    public const string cNorRbGuid_AnnualRevision = "{94AFEFBC-D2CF-462D-A951-ABF92493BD66}";

    static AuditReportNorDocumentUnit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
      // The frame unit's own constructor calls back into this type. Because this type is already
      // initializing on the same thread, the runtime returns from that inner call at once instead
      // of recursing.
      RuntimeHelpers.RunClassConstructor(typeof(AuditReportNorFrameUnit.Units.AuditReportNorFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
      Initialize();
    }

    public static void Initialize()
    {
    }

    /// <summary>
    /// Holds only typed static fields, and being private it is reachable from nowhere outside this
    /// class.
    /// </summary>
    private static class UnitTypes
    {
      private static TRbStatementType TRbStatementType;
      private static TMvAuditReportNorModel TMvAuditReportNorModel;
    }
  }
}
