/*
 * Makes the runtime unit initialize before the empty InitializeUnit hook runs. The class holds no
 * other code.
 */
using SieReaderTypesUnit.Units;

namespace SieReaderTypesUnit.Units {
    public sealed class SieReaderTypesUnit {
        static SieReaderTypesUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SieReaderTypesUnit).TypeHandle);

            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

            InitializeUnit();
        }

        public static void InitializeUnit() {
        }
    }
}
