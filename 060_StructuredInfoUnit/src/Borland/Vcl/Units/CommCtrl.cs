/*
 * Static construction initializes System, Types, Windows, Messages, ActiveX and WinUtils in that
 * order, then calls InitializeUnit. The ActiveX step runs that unit's own constructor, which finds
 * System, Messages, Windows and Types already initialized.
 */
using System.Runtime.CompilerServices;
namespace Borland.Vcl.Units;
internal sealed class CommCtrl
{
    static CommCtrl()
    {
        RuntimeHelpers.RunClassConstructor(typeof(CommCtrl).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(WinUtils).TypeHandle);
        InitializeUnit();
    }

    internal static void InitializeUnit()
    {
    }
}
