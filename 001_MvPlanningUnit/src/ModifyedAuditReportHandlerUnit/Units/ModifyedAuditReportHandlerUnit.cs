/*
 * Brings up, in listed order, the runtime, registry, shell, XML, zip, model and audit storage
 * units that the audit report handler relies on, then calls its own empty Initialize. The work is
 * done once, in the static constructor, on first use of the type. A RunClassConstructor call for a
 * unit that is already set up returns immediately, so the listed order only governs units not
 * reached before. ModifyedAuditReporFrameUnit depends on this unit, but this unit does not name
 * that frame unit back, so no initialization cycle forms between the two.
 */
using System.Runtime.CompilerServices;

namespace ModifyedAuditReportHandlerUnit.Units
{
  public sealed class ModifyedAuditReportHandlerUnit
  {
    /// <summary>
    /// The three XML units run after MvModelUnit and before AuditAppUnit and AuditStorageUnit.
    /// Moving a storage unit above them would start its setup before those XML units have finished
    /// theirs.
    /// </summary>
    static ModifyedAuditReportHandlerUnit()
    {
      // A call for the type whose initializer is already running on this thread, so it returns at
      // once instead of recursing.
      RuntimeHelpers.RunClassConstructor(typeof (ModifyedAuditReportHandlerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Registry).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Types).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ShellAPI).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CYVEVIAZipFileUnit.Units.CYVEVIAZipFileUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.XmlDoc).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.XmlDom).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.XmlIntf).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditAppUnit.Units.AuditAppUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CompDataUnit.Units.CompDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditConstUnit.Units.AuditConstUnit).TypeHandle);
      // The report-document unit and the follow-up and fundamental-data units come after the
      // storage units. Any setup of theirs that reads storage state finds it already in place.
      RuntimeHelpers.RunClassConstructor(typeof (AuditReportSveDocumentUnit.Units.AuditReportSveDocumentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvFollowUpCheckListUnit.Units.MvFollowUpCheckListUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
      // Called after every dependency above has been set up.
      ModifyedAuditReportHandlerUnit.Initialize();
    }

    /// <summary>
    /// Empty hook. Its only effect comes from being a static member: the first call from outside
    /// runs the static constructor first.
    /// </summary>
    public static void Initialize()
    {
    }

    /// <summary>
    /// Names TModitem and TModifyedAuditReportHandler as field types. The fields are private to
    /// this nested class and never assigned here, so each stays null.
    /// </summary>
    private static class UnitTypes
    {
      private static TModitem TModitem;
      private static TModifyedAuditReportHandler TModifyedAuditReportHandler;
    }
  }
}
