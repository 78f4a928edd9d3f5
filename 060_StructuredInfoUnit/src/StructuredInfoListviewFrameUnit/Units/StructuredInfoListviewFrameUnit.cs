/*
 * On first access, the static constructor initializes, in the listed order, the runtime and VCL
 * units, ComCtrls, the StructuredInfo data unit, Math, the listview print unit and
 * StructuredInfoMisc, then calls the empty InitializeUnit. Reaching any static member of this type
 * therefore sets up the whole chain, including units that only the print unit names.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
namespace StructuredInfoListviewFrameUnit.Units;
public sealed class StructuredInfoListviewFrameUnit
{
    static StructuredInfoListviewFrameUnit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewFrameUnit).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        // StructuredInfoUnit is initialized before Math and the print unit. By the time those two
        // start, its Finalization has already been handed to the System unit.
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoUnit.Units.StructuredInfoUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Math).TypeHandle);
        // The print unit's constructor in turn initializes Printers, which this list does not name
        // directly.
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewPrintUnit.Units.StructuredInfoListviewPrintUnit)
            .TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoMisc.Units.StructuredInfoMisc).TypeHandle);
        InitializeUnit();
    }

    public static void InitializeUnit()
    {
    }

    private static class AUnitRec
    {
        private static TStructuredInfoListviewFrame TStructuredInfoListviewFrame;
        private static TInitSiModel TInitSiModel;
    }
}
