/*
 * Performs the one-time static setup of the system and VCL control units, then the model-view,
 * navigation, audit and country-specific units the start-planning head frame uses, and finally
 * calls its empty Initialize. The runtime runs this constructor once, on first use of the type.
 * Each listed unit runs its own setup at that point unless it has already done so. This unit and
 * MvStartPlanningHeadUnit name each other, so one of the two always finishes before the other,
 * depending on which is touched first.
 */
using System.Runtime.CompilerServices;

namespace MvStartPlanningeHeadFrameUnit.Units
{
  public sealed class MvStartPlanningeHeadFrameUnit
  {
    /// <summary>
    /// When this unit is touched first, the head unit is set up at its place in the list. Its setup
    /// already runs AuditFormMdUnit, MvNavigationTreeUnit, AuditStorageUnit and AuditStrings, so
    /// the later calls for those return at once.
    /// </summary>
    static MvStartPlanningeHeadFrameUnit()
    {
      // Refers to the type whose initializer is already running here, so the call returns without
      // effect.
      RuntimeHelpers.RunClassConstructor(typeof (MvStartPlanningeHeadFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Dialogs).TypeHandle);
      // Plain VCL control units, StdCtrls, CheckLst and ExtCtrls, come before the model-view
      // units. Any model-view setup that uses those controls therefore finds them ready.
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.CheckLst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvViewUnit.Units.MvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      // Starts MvStartPlanningHeadUnit. Its constructor asks for this unit back and gets an
      // immediate return, because this initializer is still in progress.
      RuntimeHelpers.RunClassConstructor(typeof (MvStartPlanningHeadUnit.Units.MvStartPlanningHeadUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (AuditStrings.Units.AuditStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof (CompDataUnit.Units.CompDataUnit).TypeHandle);
      // Last in the list, so its setup runs after storage, strings and company data have all been
      // set up.
      RuntimeHelpers.RunClassConstructor(typeof (CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
      // Called once every unit above has returned.
      MvStartPlanningeHeadFrameUnit.Initialize();
    }

    /// <summary>
    /// Empty. Its first call from elsewhere runs the static constructor above.
    /// </summary>
    public static void Initialize()
    {
    }

    /// <summary>
    /// Names TMvStartplanningheadFrame as a private field type. The field is never assigned here
    /// and stays null.
    /// </summary>
    private static class UnitTypes
    {
      private static TMvStartplanningheadFrame TMvStartplanningheadFrame;
    }
  }
}
