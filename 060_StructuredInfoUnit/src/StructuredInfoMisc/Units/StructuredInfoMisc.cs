/*
 * Static construction initializes only System, Classes and SysUtils before the empty
 * InitializeUnit. It forces no other StructuredInfo unit, so the data unit and both frame units
 * can require it without creating an initialization cycle.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;
namespace StructuredInfoMisc.Units;
public sealed class StructuredInfoMisc
{
    static StructuredInfoMisc()
    {
        RuntimeHelpers.RunClassConstructor(typeof(StructuredInfoMisc).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
        InitializeUnit();
    }

    public static void InitializeUnit()
    {
    }

    private static class AUnitRec
    {
        private static TCyveviaDataType TCyveviaDataType;
        private static TSortType TSortType;
        private static TWidthUnit TWidthUnit;
        private static TStructuredInfoReaderException TStructuredInfoReaderException;
        private static TStructuredInfoExpressionException TStructuredInfoExpressionException;
        private static TSiParser TSiParser;
    }
}
