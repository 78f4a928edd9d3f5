#undef DEBUG
namespace NaCyveviaAddressFrameUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed class NaCyveviaAddressFrameUnit {
        
        static NaCyveviaAddressFrameUnit() {
            // The self-reference is a no-op inside this type's own initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NaCyveviaAddressFrameUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            // The frame units and NaNorteRen are initialized first so the types this frame uses
            // exist before it does.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AddressFrameInterfaceUnit.Units.AddressFrameInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            // NaNorteRen pulls in NaJalreRix, which registers the named-address factory.
            // Initializing this unit therefore triggers that registration.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NaNorteRen.Units.NaNorteRen).TypeHandle);
            internal_initialize();
        }
        public static void internal_initialize() {
        }
        private static class __unitvars {
            
            private static TNaCyveviaAddressFrame TNaCyveviaAddressFrame;
        }
    }
}
