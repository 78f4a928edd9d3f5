/*
 * Starts the units listed for the TAuditReportNorFrame type before anything in this unit runs. The
 * runtime runs the static constructor once, before the first access to a static member of the
 * class. The constructor triggers each listed type's static constructor through
 * RuntimeHelpers.RunClassConstructor, in list order, and calls the empty Initialize hook last. The
 * runtime skips any type whose constructor has already finished, so a unit named in several lists
 * still starts only once.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace AuditReportNorFrameUnit.Units
{
  public sealed class AuditReportNorFrameUnit
  {
    static AuditReportNorFrameUnit()
    {
      // The system unit comes first, ahead of the windowing and VCL units, so every later
      // constructor can rely on it. Moving it down the list changes the order in which those units
      // start.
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
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
      // The document unit's constructor lists this frame unit in turn. Whichever of the two is
      // touched first sees the other's call return immediately, because the runtime treats a type
      // already initializing on the same thread as done. That outer type then finishes its own
      // list after the inner one.
      RuntimeHelpers.RunClassConstructor(typeof(AuditReportNorDocumentUnit.Units.AuditReportNorDocumentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ModifyedAuditReporFrameUnit.Units.ModifyedAuditReporFrameUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(GetStaffForSigningFormUnit.Units.GetStaffForSigningFormUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
      Initialize();
    }

    /// <summary>
    /// This method is empty. A call to it from outside first triggers the static constructor, which
    /// calls it once itself, and then the outside call runs it again.
    /// </summary>
    public static void Initialize()
    {
    }

    private static class UnitTypes
    {
      private static TAuditReportNorFrame TAuditReportNorFrame;
    }
  }
}
