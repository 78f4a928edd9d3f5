/*
 * On first access, the static constructor initializes the runtime units, the VCL form and control
 * units, the StructuredInfo data unit and StructuredInfoMisc, in the listed order, before running
 * InitializeUnit. Because InitializeUnit is public and empty, calling it directly does nothing
 * except trigger that static constructor the first time the type is reached. The order puts the
 * data unit ahead of StdCtrls, ExtCtrls and Grids, so data-layer initialization, including its
 * finalization hookup, is done before those control units start.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
namespace StructuredInfoFrameUnit.Units;
public sealed class StructuredInfoFrameUnit
{
    static StructuredInfoFrameUnit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoFrameUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
        // StructuredInfoUnit's own constructor already initializes StructuredInfoMisc. When
        // StructuredInfoMisc is named again further down, that later call finds it finished.
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Grids).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoMisc.Units.StructuredInfoMisc).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        InitializeUnit();
    }

    public static void InitializeUnit()
    {
    }

    private static class AUnitRec
    {
        private static TStructuredInfoFrame TStructuredInfoFrame;
    }
}
