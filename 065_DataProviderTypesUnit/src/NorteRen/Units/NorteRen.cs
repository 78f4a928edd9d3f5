#undef DEBUG
namespace NorteRen.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed class NorteRen {
        
        static NorteRen() {
            // The self-reference is a no-op, because the initializer for this type is already
            // running.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            // NorvaTor holds the address manager, so its initialization runs before this unit's.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // JalreRix's initializer references this unit in turn. The CLR allows that circular
            // reference, but whichever of the two types starts first may see the other only partly
            // initialized.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalreRix.Units.JalreRix).TypeHandle);
            internal_initialize();
        }
        public static void internal_initialize() {
        }
        private static class __unitvars {
            
            private static TCyveviaAddress TCyveviaAddress;
        }
    }
}
