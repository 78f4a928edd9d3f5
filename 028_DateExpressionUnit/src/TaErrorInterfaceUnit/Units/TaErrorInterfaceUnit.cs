/*
 * Holds no logic of its own: its static constructor initialises the Borland.Delphi System unit and
 * runs the empty Initialize, and its nested TypeReferences class holds a field of type ITaError.
 */
namespace TaErrorInterfaceUnit.Units {
    public sealed class TaErrorInterfaceUnit {
        static TaErrorInterfaceUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaErrorInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            Initialize();
        }
        public static void Initialize() {
        }
        private sealed class TypeReferences {
            private ITaError ITaError;
        }
    }
}
