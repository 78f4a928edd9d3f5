/*
 * Forces the static constructors of System, Messages, Windows and Types to run, in that order,
 * then calls its empty InitializeUnit, so those units are ready whenever this one is first
 * touched.
 */
using System.Runtime.CompilerServices;
namespace Borland.Vcl.Units;
internal sealed class ActiveX
{
    static ActiveX()
    {
        RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        InitializeUnit();
    }

    internal static void InitializeUnit()
    {
    }
}
