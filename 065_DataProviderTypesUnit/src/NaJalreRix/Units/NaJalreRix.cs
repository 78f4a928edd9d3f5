#undef DEBUG
namespace NaJalreRix.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using NorvaTor;
    
    
    public sealed class NaJalreRix {
        
        static NaJalreRix() {
            // The self-reference is a no-op inside this type's own initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NaJalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalreRix.Units.JalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            // NorvaTor must be initialized before the factory is registered below, so that the
            // manager field has been set to null first and GetInstance creates the manager.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NaNorteRen.Units.NaNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NaCyveviaAddressFrameUnit.Units.NaCyveviaAddressFrameUnit).TypeHandle);
            // The unregister handler is added before the register call. Shutdown therefore
            // attempts to unregister even if registration threw.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            internal_initialize();
        }
        public static void Finalization() {
            // The factory is removed by its id, not by instance. This works only if FactoryId
            // returns the same id that the registered factory reports.
            TCyveviaAddressManager.GetInstance().UnregisterAddressFactory(TNaCyveviaAddressFactory.FactoryId());
        }
        public static void internal_initialize() {
            // "Named addresses" is the name passed to the factory. Initializing this unit twice
            // would attempt a second registration.
            TCyveviaAddressManager.GetInstance().RegisterAddressFactory(new TNaCyveviaAddressFactory("Named addresses"));
        }
        private static class __unitvars {
            
            private static TNaCyveviaAddressFactory TNaCyveviaAddressFactory;
        }
    }
}
