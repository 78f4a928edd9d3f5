/*
 * Initialises the unit holding TJournalEntryFormFrame2Viewer and
 * TFieldToPlaceCursorInWhenNewJournalEntry. It forces the runtime, the VCL Classes, Controls and
 * ExtCtrls units, and the JournalEntryFormFrame2 unit. It then forces Graphics, Forms, Menus and
 * the model-view controls unit before calling an empty Initialize.
 */
using JournalEntryFormFrame2ViewerUnit.Units;
using JournalEntryFormFrame2Unit.Units;
using MvModelViewControlsUnit.Units;
using System.Windows.Forms;

namespace JournalEntryFormFrame2ViewerUnit.Units
{
    public sealed class JournalEntryFormFrame2ViewerUnit
    {
        static JournalEntryFormFrame2ViewerUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormFrame2ViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // Starting the frame unit here also starts the main journal entry frame unit through
            // that unit's own constructor, and the main frame unit in turn names this viewer unit.
            // When that inner call happens on the same thread, the runtime lets it return without
            // waiting.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormFrame2Unit.Units.JournalEntryFormFrame2Unit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Empty; this is the final step of the static constructor.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Declares fields of both types this unit holds, which references them from the unit
        /// class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private TFieldToPlaceCursorInWhenNewJournalEntry TFieldToPlaceCursorInWhenNewJournalEntry;
            private TJournalEntryFormFrame2Viewer TJournalEntryFormFrame2Viewer;
        }
    }
}
