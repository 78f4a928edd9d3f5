/*
 * Runs the one-time static setup of the system, VCL, model-view, audit handler, storage and style
 * units this report frame depends on, in a fixed order, and then calls its own empty Initialize
 * hook. All of this happens in the static constructor, which the runtime runs once, the first time
 * the type is touched. Calling Initialize from elsewhere is one way to trigger it. Each
 * RunClassConstructor call either runs that unit's setup now or returns at once if the setup has
 * already happened or is in progress on this thread.
 */
using System.Runtime.CompilerServices;

namespace ModifyedAuditReporFrameUnit.Units
{
  public sealed class ModifyedAuditReporFrameUnit
  {
    /// <summary>
    /// Order matters: a unit listed earlier finishes its setup before a later one starts.
    /// ModifyedAuditReportHandlerUnit is reached before MvFollowUpCheckListUnit, AuditStorageUnit,
    /// AuditAppUnit, MvModelUnit and BaseAppStorageUnit. Its own constructor already runs all five,
    /// so the calls that follow for them return immediately.
    /// </summary>
    static ModifyedAuditReporFrameUnit()
    {
      // This asks for the type that is already being set up. The runtime sees its initializer in
      // progress on this thread and returns without entering it again.
      RuntimeHelpers.RunClassConstructor(typeof (ModifyedAuditReporFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Math).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (ModifyedAuditReportHandlerUnit.Units.ModifyedAuditReportHandlerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvFollowUpCheckListUnit.Units.MvFollowUpCheckListUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditAppUnit.Units.AuditAppUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvViewUnit.Units.MvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.CheckLst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (ReTypes.Units.ReTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStrings.Units.AuditStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditConstUnit.Units.AuditConstUnit).TypeHandle);
      // Comes last, so every unit above has completed its setup before any code in Initialize
      // runs.
      ModifyedAuditReporFrameUnit.Initialize();
    }

    /// <summary>
    /// Empty. Because it is public and static, a call to it from another unit is enough to run the
    /// static constructor and the whole chain above.
    /// </summary>
    public static void Initialize()
    {
    }

    /// <summary>
    /// Private nested holder that names TModifyedAuditReportPanel_Frame as a field type. Nothing in
    /// this file assigns the field, so it holds null.
    /// </summary>
    private static class UnitTypes
    {
      private static TModifyedAuditReportPanel_Frame TModifyedAuditReportPanel_Frame;
    }
  }
}
