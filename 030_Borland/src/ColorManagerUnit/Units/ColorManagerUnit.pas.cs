/*
 * Owns the unit-wide TColorManager instance and frees it at shutdown. The static constructor
 * clears Instance and passes Finalization to a runtime routine as a _FinalizeHandler.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ColorManagerUnit.Units
{
    public sealed class ColorManagerUnit
    {
        internal static TColorManager Instance;

        public static void Finalization()
        {
            // FreeAndNil needs a ref object, so Instance is copied to a local, freed and set to
            // nil there, then written back. That leaves Instance null, and a second call finds
            // nothing to free.
            object object_ = Instance;
            SysUtils.FreeAndNil(ref object_);
            Instance = object_ as TColorManager;
        }

        public static void _Initialize() { }

        #region Metadata

        static ColorManagerUnit()
        {
            Instance = null;
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));

        }
        private static class BORLAND_ATTRIBUTES
        {
            private static TThemeStyle TThemeStyle;
            private static TNavBarColors TNavBarColors;
            private static TColorManager TColorManager;

        }
        #endregion
    }
}
