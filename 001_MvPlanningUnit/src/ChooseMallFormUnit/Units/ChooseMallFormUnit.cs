/*
 * Makes sure the base system unit, the VCL windowing and control units and several project units
 * are initialized before this form unit is used. Its static constructor asks the runtime to run
 * each listed type's class constructor in the order written, then calls InitializeUnit. Because
 * the class declares an explicit static constructor, the runtime runs that sequence before any
 * static member is first touched.
 */
namespace ChooseMallFormUnit.Units {
    using System.Runtime.CompilerServices;
    public sealed class ChooseMallFormUnit {
        static ChooseMallFormUnit() {
            // A type initializer runs at most once, so this request from inside the class's own
            // initializer does not start it again.
            RuntimeHelpers.RunClassConstructor(typeof(ChooseMallFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // This runs UpdateSignAndDateFormUnit's own dependency chain before the later entries
            // in this list.
            RuntimeHelpers.RunClassConstructor(typeof(UpdateSignAndDateFormUnit.Units.UpdateSignAndDateFormUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(StorageTypes.Units.StorageTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountryAppSpecificBaseUnit.Units.CountryAppSpecificBaseUnit).TypeHandle);
            InitializeUnit();
        }
        
        /// <summary>
        /// An outside first call triggers the static constructor, which calls this method too, so
        /// any body added here runs twice and must allow it.
        /// </summary>
        public static void InitializeUnit() {
        }
        
        private static class UnitTypes {
            
            /// <summary>
            /// This field is typed and named as the form class, and nothing here assigns it, so it
            /// stays null.
            /// </summary>
            private static TChooseMallForm TChooseMallForm;
        }
    }
}
