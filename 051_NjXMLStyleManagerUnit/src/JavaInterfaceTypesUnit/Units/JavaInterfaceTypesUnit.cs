/*
 * Runs the System unit's initializer before JavaInterfaceTypesUnit is used; the class holds
 * nothing else.
 */
using DelphiSystem = Borland.Delphi.Units.System;
using Borland.Delphi;
using Borland.Vcl;
using NetRuntimeSystem = System;
namespace JavaInterfaceTypesUnit.Units
{   // unit JavaInterfaceTypesUnit
    public sealed class JavaInterfaceTypesUnit
    {
        /// <summary>
        /// It runs once, on first use of the class.
        /// </summary>
        static JavaInterfaceTypesUnit()
        {
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(JavaInterfaceTypesUnit).TypeHandle);
            NetRuntimeSystem.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiSystem).TypeHandle);
        }
        
    }
}
