/*
 * Holds the UI globals shared by the input dialog and history code, chiefly HistList, the
 * THistCollection in which UiHist and UiInput look up histories. The static constructor sets
 * HistList to null and hands Finalization to __na72c6c8fc57917a5275fac75. Finalization calls
 * Terminate, which frees the collection and clears the field.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using SortedObjectListUnit.Units;

namespace _UiVar.Units
{
    /// <summary>Definitions and declarations for UI globals (part of _GuiVar)</summary>
    public sealed partial class _UiVar
    {
        /// <summary>
        /// 255 is also the largest value a byte can hold, the same ceiling that limits the byte
        /// MaxLength parameter of UiInput.InputBox.
        /// </summary>
        public const byte TextLen = 255;
        public static THistCollection HistList;
        /// <summary>Cust Checklist edit, Accelerator or Substitute keys.</summary>
        public const string aAccelSub = "AccelSub";
        /// <summary>Cust Checklist user entered text.</summary>
        public const string aAccelSubLow = "AccelSubLow";
        /// <summary>Cust Checklist Tag text.</summary>
        public const string aAccelSubHigh = "AccelSubHigh";

        internal static void Terminate()
        {
            // The collection is freed before the field is cleared, so HistList is not left
            // pointing at a freed collection.
            HistList.Free();
            HistList = null;
        }

        public static void Finalization()
        {
            Terminate();
        }

        private static class TypeReferences
        {
            private static TComboXferRec TComboXferRec;
            private static THistItem THistItem;
            private static THistCollection THistCollection;
        }

        static _UiVar()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(_UiVar).TypeHandle);
            HistList = null;
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedObjectListUnit.Units.SortedObjectListUnit).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(_UiVar.Finalization));
            Initialization();
        }
    }

}
