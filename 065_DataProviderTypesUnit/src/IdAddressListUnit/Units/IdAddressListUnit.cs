#undef DEBUG
namespace IdAddressListUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed partial class IdAddressListUnit {
        
        static IdAddressListUnit() {
            // The self-reference is a no-op inside this type's own initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IdAddressListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor.Units.NorvaTor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            // The sorted list unit is initialized first because the address list types use it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedIdObjectListUnit.Units.SortedIdObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            internal_initialize();
        }
        public static void internal_initialize() {
        }
        private static class __unitvars {
            
            private static TIdAddress TIdAddress;
            private static TIdAddressList TIdAddressList;
        }
    }
}
