#undef DEBUG
namespace NorvaTor.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed class NorvaTor {
        
        static NorvaTor() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NorvaTor).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JalreRix.Units.JalreRix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Registering the finalizer before internal_initialize means it is in place even
            // though the manager stays null until first requested.
            Borland.Delphi.Units.System.AddFinalization(new Borland.Delphi._FinalizeHandler(Finalization));
            internal_initialize();
        }
        /// <summary>
        /// Frees the shared manager at shutdown and leaves the field null. A later GetInstance call
        /// after this point would therefore see null.
        /// </summary>
        public static void Finalization() {
            // FreeAndNil takes an object by reference, so the typed field is copied out, freed and
            // nilled through a local, then written back.
            object Global1 = TCyveviaAddressManager.FManager;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref Global1);
            TCyveviaAddressManager.FManager = Global1 as TCyveviaAddressManager;
        }
        public static void internal_initialize() {
            // The manager starts as null. Other units obtain it through GetInstance rather than
            // reading this field.
            TCyveviaAddressManager.FManager = null;
        }
        private static class __unitvars {
            
            private static TCyveviaAddressManager TCyveviaAddressManager;
        }
    }
}
