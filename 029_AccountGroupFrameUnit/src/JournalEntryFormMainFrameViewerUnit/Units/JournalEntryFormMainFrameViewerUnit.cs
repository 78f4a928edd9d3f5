/*
 * Initialises the unit holding TJournalEntryFormMainFrameViewer. It forces the runtime and the VCL
 * Classes, Controls and ExtCtrls units, then the accounts-manager interface and type units, the
 * main journal entry frame unit and the second frame viewer unit. It then forces Graphics, Forms
 * and Menus before calling an empty Initialize.
 */
using JournalEntryFormFrame2ViewerUnit.Units;
using JournalEntryFormMainFrameUnit.Units;
using JournalEntryFormMainFrameViewerUnit.Units;
using System.Windows.Forms;
using AccountsManagerUIInterfaceUnit.Units;
using AccountsManagerUITypes.Units;

namespace JournalEntryFormMainFrameViewerUnit.Units
{
    public sealed class JournalEntryFormMainFrameViewerUnit
    {
        static JournalEntryFormMainFrameViewerUnit()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormMainFrameViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUITypes.Units.AccountsManagerUITypes).TypeHandle);
            // Starting the main frame unit also starts the second frame viewer unit through it.
            // The next line normally finds that unit already initialised and does not rerun it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormMainFrameUnit.Units.JournalEntryFormMainFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JournalEntryFormFrame2ViewerUnit.Units.JournalEntryFormFrame2ViewerUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            Initialize();
        }
        /// <summary>
        /// Empty; it runs after the main frame and second frame viewer units are initialised.
        /// </summary>
        public static void Initialize()
        {
        }
        /// <summary>
        /// Qualifies TLedgerRowData with JournalEntryFormMainFrameUnit and declares a field of the
        /// viewer type, which references both from this unit class.
        /// </summary>
        private class UnitTypes
        {
            // Fields
            private JournalEntryFormMainFrameUnit.TLedgerRowData TLedgerRowData;
            private TJournalEntryFormMainFrameViewer TJournalEntryFormMainFrameViewer;
        }
    }
}
