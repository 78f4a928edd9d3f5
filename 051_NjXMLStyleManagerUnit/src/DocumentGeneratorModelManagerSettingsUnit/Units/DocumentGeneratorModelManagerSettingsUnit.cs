/*
 * Ensures, at first use of DocumentGeneratorModelManagerSettingsUnit, that the System, document
 * generator model, generator types, Java interface types, data provider interface and SysUtils
 * units have their static constructors run in that order. The class has no members apart from that
 * static constructor.
 */
using DelphiSystem = Borland.Delphi.Units.System;
using DocumentGeneratorModel = DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit;
using GeneratorTypes = DocumentGeneratorTypes.Units.DocumentGeneratorTypes;
using JavaInterfaceTypes = JavaInterfaceTypesUnit.Units.JavaInterfaceTypesUnit;
using DataProviderInterface = DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit;
using SysUtils = Borland.Vcl.Units.SysUtils;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace DocumentGeneratorModelManagerSettingsUnit.Units
{   // unit DocumentGeneratorModelManagerSettingsUnit
    /// <summary>
    /// It has no instance members, and being sealed, it serves only to carry the initializer.
    /// </summary>
    public sealed class DocumentGeneratorModelManagerSettingsUnit
    {
        static DocumentGeneratorModelManagerSettingsUnit()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelManagerSettingsUnit).TypeHandle);
            // After the class's own already-running initializer, System is first. The model unit
            // is initialized before the type and interface units listed after it.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModel).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GeneratorTypes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JavaInterfaceTypes).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterface).TypeHandle);
            // SysUtils is the last unit brought up here.
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        }
        
    }
}
