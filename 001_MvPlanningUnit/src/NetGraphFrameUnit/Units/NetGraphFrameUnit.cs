/*
 * Prepares the network-graph frame unit. Its static constructor forces initialization, in order,
 * of the Delphi system unit, a set of VCL units that includes dialogs, menus and action lists, and
 * then the graph data carrier, audit, system-utility and graph module base units. It then runs its
 * own empty InitializeUnit hook.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using GraphDataCarrierBaseUnit.Units;
using AuditBasicUnit.Units;
using CyveviaSystemUtils.Units;
using GraphModuleBaseUnit.Units;

namespace NetGraphFrameUnit.Units;

public sealed class NetGraphFrameUnit
{
    /// <summary>
    /// Has no body. Calling it from outside only triggers the static constructor, which also calls
    /// it last.
    /// </summary>
    public static void InitializeUnit()
    {

    }

    /// <summary>
    /// Runs once. If any listed initializer throws, this class fails to initialize and every later
    /// access to it throws TypeInitializationException.
    /// </summary>
    static NetGraphFrameUnit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(NetGraphFrameUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtDlgs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActnList).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        // The application units come after all VCL units here, so each of them starts only after
        // every VCL unit above has finished initializing.
        RuntimeHelpers.RunClassConstructor(typeof(GraphDataCarrierBaseUnit.Units.GraphDataCarrierBaseUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemUtils.Units.CyveviaSystemUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(GraphModuleBaseUnit.Units.GraphModuleBaseUnit).TypeHandle);
        InitializeUnit();
    }

    /// <summary>
    /// Reachable only from within this class, and the constructor above does not touch it.
    /// </summary>
    private static class UnitTypes
    {
        // type TNetGraphFrame
        private static TNetGraphFrame TNetGraphFrame;
    }
}
