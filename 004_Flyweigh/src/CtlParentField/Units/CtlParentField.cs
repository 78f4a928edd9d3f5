/*
 * Defines one compile-time flag and a static constructor that, on first use of the type, makes the
 * runtime initialise fifteen unit types in the listed order before calling the empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace CtlParentField.Units
{
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using CtlEndl.Units;
    using CompRtti.Units;
    using CtlType.Units;
    using CtlSru.Units;
    using CtlGroup.Units;
    using LogUnit.Units;

    public sealed class CtlParentField
    {
        /// <summary>
        /// A const value is copied into the code that reads it when that code is built, so changing
        /// it here only reaches callers once they are rebuilt.
        /// </summary>
        public const bool NotStoredInMakebig = false;
        static CtlParentField()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            // Order matters only where one unit's initializer reads another's state; each listed
            // type is initialised at most once, however many units request it.
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlEndl.Units.CtlEndl).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CompRtti.Units.CompRtti).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfViewBridgeUnit.Units.DelfViewBridgeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlType.Units.CtlType).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlSru.Units.CtlSru).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CtlGroup.Units.CtlGroup).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::LogUnit.Units.LogUnit).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}
