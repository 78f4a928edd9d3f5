/*
 * Registers the process row attribute with the shared row attribute factory when this type is
 * first initialized, and unregisters it at finalization. The static constructor first forces the
 * class constructors of the units it depends on, hands Finalization to the runtime as a finalize
 * handler, and then calls Initialization. Initialization stores a new constructor object in a
 * static field and registers it under a fixed identifier. Finalization unregisters that same
 * identifier and clears the field.
 */
namespace ProcessRowAttributeUnit.Units {
    
    public sealed class ProcessRowAttributeUnit {
        
        /// <summary>
        /// Fixed identifier for the process row attribute; Initialization and Finalization must
        /// both use it, or the unregister call will not match the registration.
        /// </summary>
        public const string ProcessRowAttributeId = "{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}";
        
        /// <summary>
        /// Holds the constructor object that Initialization registered; it is null before the first
        /// Initialization call and after Finalization.
        /// </summary>
        internal static RowAttributeFactoryUnit.IRowAttributeConstructor ProcessRowAttributeConstructor;
        
        static ProcessRowAttributeUnit() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProcessRowAttributeUnit).TypeHandle);
            // The dependency class constructors run in the listed order, so every unit they cover
            // is initialized before registration happens below.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeUnit.Units.RowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerXml.Units.AccountRowManagerXml).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EditProcessFormUnit.Units.EditProcessFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomDataRows.Units.CustomDataRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowUnit.Units.RowUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            // Forces the factory unit to initialize before RegisterRowAttribute is called in
            // Initialization.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowAttributeFactoryUnit.Units.RowAttributeFactoryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomTemplateRows.Units.CustomTemplateRows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WorkpageRowAttributeStrings.Units.WorkpageRowAttributeStrings).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelectProcessesFormUnit.Units.SelectProcessesFormUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WorkPageRowAttributeUnit.Units.WorkPageRowAttributeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowIntervalUnit.Units.AccountRowIntervalUnit).TypeHandle);
            // Finalization is passed as the finalize handler before Initialization runs, so
            // unregistering is arranged even if registration throws.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new Borland.Delphi._FinalizeHandler(Finalization));
            Initialization();
        }
        
        public static void Finalization() {
            // Unregisters first and then clears the field, so the factory drops its entry before
            // the reference is released.
            RowAttributeFactoryUnit.TRowAttributeFactory.UnregisterRowAttribute(ProcessRowAttributeId);
            ProcessRowAttributeConstructor = null;
        }
        
        public static void Initialization() {
            // Each call builds a fresh constructor object, so a second call registers the same
            // identifier again with a new object.
            ProcessRowAttributeConstructor = new TProcessRowAttributeConstructor();
            RowAttributeFactoryUnit.TRowAttributeFactory.RegisterRowAttribute(ProcessRowAttributeId, ProcessRowAttributeConstructor);
        }
    }
}
namespace ProcessRowAttributeUnit {
    
    /// <summary>
    /// Auto layout lets the runtime choose the field order in memory. The struct pairs a process
    /// string list with an object list of account proxies.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct TProcessSelection {
        public Borland.Vcl.TStrings Processes;
        public Borland.Vcl.TObjectList AccountProxys;
    }
}
