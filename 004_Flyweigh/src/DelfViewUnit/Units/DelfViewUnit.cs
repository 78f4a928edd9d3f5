/*
 * Manages the lifetime of the TStack that TDelfView keeps in FFocusNextField. Initialization, run
 * by the static constructor, creates the stack, and Finalization frees it, so Finalization belongs
 * after Initialization.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfViewUnit.Units;

namespace DelfViewUnit.Units
{
    public sealed class DelfViewUnit
    {
        internal static readonly int defVertScale = 480;

        static DelfViewUnit()
        {
            Initialization();
        }

        public static void Finalization()
        {
            // FreeAndNil takes an object by ref, so the field is copied into an object local
            // first. Writing the nulled local back leaves FFocusNextField null.
            object focusNextField = TDelfView.FFocusNextField;
            SysUtils.FreeAndNil(ref focusNextField);
            TDelfView.FFocusNextField = focusNextField as TStack;
        }

        public static void Initialization()
        {
            TDelfView.FFocusNextField = new TStack();
        }

        private static class UnitTypes
        {
            private static TDelfViewCommands TDelfViewCommands = default;
            private static TDelfViewFeCommands TDelfViewFeCommands = default;
            private static TDelfView TDelfView = default;
        }
    }
}
