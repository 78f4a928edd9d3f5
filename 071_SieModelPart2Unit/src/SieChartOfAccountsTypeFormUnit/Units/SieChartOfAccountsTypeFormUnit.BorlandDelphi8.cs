/*
 * Holds one public slot for a TSieChartOfAccountsTypeForm instance and makes sure that a fixed
 * list of library and application units is initialized before this one. The static constructor
 * forces the class constructor of each listed type to run in the order written. It then calls the
 * empty InitializeUnit hook last.
 */
using System;
using SieChartOfAccountsTypeFormUnit.Units;

namespace SieChartOfAccountsTypeFormUnit.Units {
    public sealed class SieChartOfAccountsTypeFormUnit {
        /// <summary>
        /// Starts as null, and nothing in this class assigns it, so code that reads it must handle
        /// null until some caller stores a form here.
        /// </summary>
        public static TSieChartOfAccountsTypeForm SieChartOfAccountsTypeForm;

        static SieChartOfAccountsTypeFormUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieChartOfAccountsTypeFormUnit).TypeHandle);

            // RunClassConstructor runs a type's static constructor at most once and skips types
            // that are already initialized. That makes the order of this list the order in which
            // the dependencies are set up.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderConstantsNotLocalizableUnit.Units.SieReaderConstantsNotLocalizableUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieStringsUnit.Units.SieStringsUnit).TypeHandle);

            // This runs only after every dependency above has been initialized, so the hook may
            // use any of them.
            InitializeUnit();
        }

        /// <summary>
        /// The body is empty. A direct outside call first triggers the static constructor, which
        /// already calls this method, so any body added here would run twice and must be safe to
        /// repeat.
        /// </summary>
        public static void InitializeUnit() {
        }
    }
}
