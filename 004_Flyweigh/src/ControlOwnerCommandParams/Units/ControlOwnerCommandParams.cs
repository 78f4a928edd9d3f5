/*
 * Carries no data or behaviour of its own beyond start-up ordering: when the type is first
 * touched, its static constructor asks the runtime to run the static constructors of eleven unit
 * types in the order written, and only then calls the empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace ControlOwnerCommandParams.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using CtlType.Units;
    using MelneDex.Units;
    using DelfControlUnit.Units;
    using ControlOwnerUnit.Units;
    using DelfViewBridgeUnit.Units;

    public sealed class ControlOwnerCommandParams
    {
        static ControlOwnerCommandParams()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlType.Units.CtlType).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MelneDex.Units.MelneDex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfControlUnit.Units.DelfControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::ControlOwnerUnit.Units.ControlOwnerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfViewBridgeUnit.Units.DelfViewBridgeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // Initialize comes after the whole list, so code in it may use those units; a unit
            // whose initializer has already run is not run again by RunClassConstructor.
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}
