/*
 * Holds the shared static slot for the graph-name dialog and makes sure the Delphi and VCL form
 * units are initialized before that slot is used. Unlike the other units in this group, its list
 * names only runtime and VCL units, with no application units. The public SaveGraph_Name field
 * starts as null, and nothing in this class assigns it.
 */
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace SaveGraph_NameDlg.Units  {
    //--------------------------------------------------------------------------
    public sealed class SaveGraph_NameDlg {
        //----------------------------------------------------------------------
        public static TSaveGraph_Name SaveGraph_Name;
        //----------------------------------------------------------------------
        private class TypeReferences {
            /// <summary>
            /// The field is named after the dialog type, matching the pattern of the other units'
            /// type holders.
            /// </summary>
            private TSaveGraph_Name TSaveGraph_Name;
        }
        //----------------------------------------------------------------------
        static SaveGraph_NameDlg() {
            // This requests this class's own initializer while it is in progress, so the runtime
            // returns at once.
            RuntimeHelpers.RunClassConstructor(typeof(SaveGraph_NameDlg).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // Buttons appears only in this list; the other units named here are shared with the
            // other units.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // This empty hook is called last, after every listed unit has been set up.
            InitializeUnit();
        }
        //----------------------------------------------------------------------
        public static void InitializeUnit() {
        }
    }
}
