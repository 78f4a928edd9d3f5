/*
 * Registers a TMvCyveviaAddressFactory named "Mv engine" with the manager returned by
 * TCyveviaAddressManager.GetInstance() at startup, and unregisters it by
 * TMvCyveviaAddressFactory.FactoryId() at shutdown. The static constructor forces the listed
 * units, passes Finalization as a _FinalizeHandler to a System unit helper, then calls
 * Initialization.
 */
namespace MvJalreRix.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using JalreRix;
    using IxreVo;
    using NorvaTor;
    using MvCyveviaAddressFrameUnit;
    using MvNorteRen;
    using System.Windows.Forms;
    
    
    public sealed class MvJalreRix {
        
        /// <summary>
        /// MvNorteRen and MvJalreRix force each other's static constructors. On one thread the CLR
        /// returns at once from a type whose static constructor is already running, so whichever of
        /// the two is reached first finishes last.
        /// </summary>
        static MvJalreRix() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvJalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalreRix.Units.JalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNorteRen.Units.MvNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCyveviaAddressFrameUnit.Units.MvCyveviaAddressFrameUnit).TypeHandle);
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        
        /// <summary>
        /// Works from the static id, because the factory object created in Initialization is not
        /// kept in any field.
        /// </summary>
        public static void Finalization() {
            NorvaTor.TCyveviaAddressManager.GetInstance().UnregisterAddressFactory(TMvCyveviaAddressFactory.FactoryId());
        }
        
        public static void Initialization() {
            NorvaTor.TCyveviaAddressManager.GetInstance().RegisterAddressFactory(new TMvCyveviaAddressFactory("Mv engine"));
        }
        
        private sealed class TypeReferences {
            
            private TMvCyveviaAddressFactory TMvCyveviaAddressFactory;
        }
    }
}
