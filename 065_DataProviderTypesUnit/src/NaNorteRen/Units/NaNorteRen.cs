#undef DEBUG
namespace NaNorteRen.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed class NaNorteRen {
        
        static NaNorteRen() {
            // The self-reference is a no-op inside this type's own initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NaNorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorteRen.Units.NorteRen).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // NaJalreRix lists NaNorteRen in turn, so the factory registration can run while this
            // unit is still initializing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NaJalreRix.Units.NaJalreRix).TypeHandle);
            internal_initialize();
        }
        public static void internal_initialize() {
        }
        private static class __unitvars {
            
            private static TNaCyveviaAddress TNaCyveviaAddress;
        }
    }
}
