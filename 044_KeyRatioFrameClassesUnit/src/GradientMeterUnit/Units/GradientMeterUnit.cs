/*
 * Declares an enumeration of fill directions and a graphic-control class for a gradient meter. It
 * also makes sure the units it depends on are initialized before its own Initialize runs. The
 * static constructor does this by passing each dependency to RuntimeHelpers.RunClassConstructor in
 * a fixed list. That call runs a type's static constructor at most once and returns at once if it
 * has already run.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Vcl.Samples;
using Borland.Vcl.Units;
using Borland.Vcl.Units;

namespace GradientMeterUnit.Units
{
    public sealed class GradientMeterUnit
    {
        /// <summary>
        /// Four fill directions numbered 0 to 3 in declaration order: gFillLeftToRight is 0 and
        /// gFillBottomToTop is 3.
        /// </summary>
        private enum TGradientFillDirection
        {
            gFillLeftToRight,
            gFillRightToLeft,
            gFillTopToBottom,
            gFillBottomToTop,
        }

        /// <summary>
        /// Derives from TGraphicControl, so it is a VCL control that paints on its parent's canvas
        /// and does not own a window handle.
        /// </summary>
        private sealed class TGradientMeter
            : TGraphicControl
        {
        }

    static GradientMeterUnit()
    {
// Asking for this type's own class constructor while it is already running on this thread returns
// without re-entering it, so this call has no effect.
RuntimeHelpers.RunClassConstructor(typeof(GradientMeterUnit).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAUiUtilsUnit.Units.CYVEVIAUiUtilsUnit).TypeHandle);
// Runs last, after every dependency listed above has been initialized; in this unit its body is
// empty.
Initialize();}
        public static void Initialize() {}
    }
}
