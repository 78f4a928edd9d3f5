/*
 * Only orders start-up: the static constructor makes the runtime initialise eight unit types,
 * library and project ones interleaved, in the order written, then calls the empty Initialize.
 */
using System.Runtime.CompilerServices;

namespace DelfModelManagerUtilsUnit.Units
{
    using Borland.Delphi.Units;
    using MelneDex.Units;
    using DelfTypesUnit.Units;
    using CyveviaFormattingUnit.Units;
    using DelfModelManagerStrings.Units;
    using DelfConstantUnit.Units;

    public sealed class DelfModelManagerUtilsUnit
    {
        static DelfModelManagerUtilsUnit()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::MelneDex.Units.MelneDex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
            // SysUtils and StrUtils are named in full because this file imports only
            // Borland.Delphi.Units, which lets the list reach types in namespaces it does not
            // open.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfModelManagerStrings.Units.DelfModelManagerStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::DelfConstantUnit.Units.DelfConstantUnit).TypeHandle);
            Initialize();
        }
        public static void Initialize()
        {
        }
    }
}
