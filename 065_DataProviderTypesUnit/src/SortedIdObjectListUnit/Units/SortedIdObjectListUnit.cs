#undef DEBUG
namespace SortedIdObjectListUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed partial class SortedIdObjectListUnit {
        
        static SortedIdObjectListUnit() {
            // The self-reference is a no-op inside this type's own initializer.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SortedIdObjectListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            internal_initialize();
        }
        public static void internal_initialize() {
        }
        private static class __unitvars {
            
            private static TSortedIdObjectList TSortedIdObjectList;
        }
    }
}
