/*
 * Starts, in a fixed order, every unit listed for the TMvAnalysisHeadFrame type before this unit
 * is used. The static constructor asks the runtime to run each type's static constructor in turn,
 * then finishes by calling the empty Initialize hook. No input is taken and no data is returned.
 * The only state involved is the one-time initialization status the runtime keeps for each type.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MvAnalysisHeadFrameUnit.Units
{
  public sealed class MvAnalysisHeadFrameUnit
  {
    static MvAnalysisHeadFrameUnit()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
      // The Borland units above start before any application unit from here on. Each application
      // unit's constructor therefore runs with those units already initialized.
      RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      // If any listed constructor throws, the runtime wraps the error in a
      // TypeInitializationException and the rest of this list is never reached. Any later use of
      // this type then throws again.
      RuntimeHelpers.RunClassConstructor(typeof(MvAnalysisHeadUnit.Units.MvAnalysisHeadUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
      // Called last, so that anything added to Initialize sees every unit above fully started.
      Initialize();
    }

    public static void Initialize()
    {
    }

    /// <summary>
    /// Its single field is never assigned in this class, so it keeps its default value of null.
    /// </summary>
    private static class UnitTypes
    {
      private static TMvAnalysisHeadFrame TMvAnalysisHeadFrame;
    }
  }
}
