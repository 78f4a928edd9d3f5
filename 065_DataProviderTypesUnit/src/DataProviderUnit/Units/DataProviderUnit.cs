#undef DEBUG
namespace DataProviderUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    
    
    public sealed class DataProviderUnit {
        
        static DataProviderUnit() {
            // The CLR runs a type initializer at most once, so this self-reference, made while
            // that initializer is already running, returns at once and changes nothing.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderUnit).TypeHandle);
            // Each dependency unit is initialized, in the listed order, before this unit's own
            // initialization runs. Reordering these lines changes which unit's initialization runs
            // first.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IxreVo.Units.IxreVo).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderItemInterfaceUnit.Units.DataProviderItemInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorStackUnit.Units.LoopIteratorStackUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProviderAndIdUnit.Units.ProviderAndIdUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TelriTix.Units.TelriTix).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProviderDefaultListUnit.Units.ProviderDefaultListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaExprEvalUnit.Units.CyveviaExprEvalUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderTypesUnit.Units.DataProviderTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SectionDataUnit.Units.SectionDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataUnit.Units.DataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LoopIteratorInterfaceUnit.Units.LoopIteratorInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // This runs last, so every unit listed above has already been initialized.
            internal_initialize();
        }
        public static void internal_initialize() {
        }
        private static class __unitvars {
            
            /// <summary>
            /// This static field is never assigned in this file.
            /// </summary>
            private static TDataProvider TDataProvider;
        }
    }
}
