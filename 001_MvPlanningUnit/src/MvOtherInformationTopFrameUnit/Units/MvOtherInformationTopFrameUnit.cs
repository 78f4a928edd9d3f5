/*
 * Runs the one-time start-up of the units listed for the TMvOtherInformationTopFrame type. The
 * static constructor triggers each listed type's static constructor in sequence, then calls the
 * empty Initialize hook. By the time the hook runs, every listed unit has either finished starting
 * or is already initializing on the same thread. A type that has already started is not run again,
 * however many lists name it.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace MvOtherInformationTopFrameUnit.Units
{
  public sealed class MvOtherInformationTopFrameUnit
  {
    static MvOtherInformationTopFrameUnit()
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
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      // MvOtherInformationTopUnit lists this frame unit among its own. Whichever of the two is
      // touched first finishes last, because the runtime returns at once from the inner call while
      // the outer constructor is still running.
      RuntimeHelpers.RunClassConstructor(typeof(MvOtherInformationTopUnit.Units.MvOtherInformationTopUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit.Units.FormCheckListFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
      // Reached only after every RunClassConstructor call above returns. An exception from any of
      // them skips this call and leaves the type unusable for the rest of the process.
      Initialize();
    }

    public static void Initialize()
    {
    }

    /// <summary>
    /// This private class holds only a typed static field, so it adds nothing to the start-up order
    /// above.
    /// </summary>
    private static class UnitTypes
    {
      private static TMvOtherInformationTopFrame TMvOtherInformationTopFrame;
    }
  }
}
