/*
 * On first use of the type, initializes the units the listview print code needs: System, ComCtrls,
 * Windows, Printers, Graphics, Forms, Types and Classes, in that order. It then calls its empty
 * InitializeUnit. The listview frame unit forces this constructor during its own initialization.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
namespace StructuredInfoListviewPrintUnit.Units;
public sealed class StructuredInfoListviewPrintUnit
{
    static StructuredInfoListviewPrintUnit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoListviewPrintUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ComCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Printers).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        InitializeUnit();
    }

    public static void InitializeUnit()
    {
    }

    private static class AUnitRec
    {
        private static TStructuredInfoListviewPrint TStructuredInfoListviewPrint;
    }
}
