/*
 * Defines the public constant AllFinancialYearsSymbol and initializes its dependent runtime, VCL
 * and application units through a static constructor before calling an empty InitializeUnit hook.
 */
using Borland.Vcl;
using SieFileSelectionUnit.Units;

namespace SieFileSelectionUnit.Units {
    public sealed class SieFileSelectionUnit {
        /// <summary>
        /// A C# const is copied into callers when they are compiled, so changing this text takes
        /// effect only after code that uses it is rebuilt.
        /// </summary>
        public const string AllFinancialYearsSymbol = "All";

        static SieFileSelectionUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieFileSelectionUnit).TypeHandle);

            // Each listed type's static constructor runs at most once, in this order.
            // SieFileSelectionFormUnit is therefore ready before Forms, StdCtrls and Classes,
            // which come after it in the list.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderTypesUnit.Units.SieReaderTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieFileSelectionFormUnit.Units.SieFileSelectionFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

            // Runs last, after every listed unit has been initialized.
            InitializeUnit();
        }

        /// <summary>
        /// Empty. A direct first call would also trigger the static constructor, which calls this
        /// method as well.
        /// </summary>
        public static void InitializeUnit() {
        }
    }
}
