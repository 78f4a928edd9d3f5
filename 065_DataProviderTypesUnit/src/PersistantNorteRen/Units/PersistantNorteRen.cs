#undef DEBUG
namespace PersistantNorteRen.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed class PersistantNorteRen {
        
        static PersistantNorteRen() {
            // Initializes the listed units before this one. The unit itself declares no static
            // state.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PersistantNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            // NorvaTor owns the address manager and its shutdown cleanup.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            internal_initialize();
        }
        public static void internal_initialize() {
        }
    }
}
