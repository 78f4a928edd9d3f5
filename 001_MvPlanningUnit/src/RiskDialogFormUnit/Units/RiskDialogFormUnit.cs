/*
 * Prepares the risk dialog form unit. Its static constructor forces initialization of the Delphi
 * system and VCL units, then the model, view, storage, risk-type, risk frame, color style, help
 * and audit units, in that order. Its empty InitializeUnit hook runs last. The risk panel frame
 * unit in this document forces this class in turn, so this chain also runs as part of that unit's
 * initialization.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvModelUnit.Units;
using MvViewUnit.Units;
using BaseAppStorageUnit.Units;
using ReTypes.Units;
using RiskFrameUnit.Units;
using ColorStyleUnit.Units;
using HelpSystemUnit.Units;
using AuditAppUnit.Units;

namespace RiskDialogFormUnit.Units;

public sealed class RiskDialogFormUnit
{
    /// <summary>
    /// Calling this from outside triggers the static constructor if it has not run yet. The body
    /// itself does nothing.
    /// </summary>
    public static void InitializeUnit()
    {

    }

    static RiskDialogFormUnit()
    {
        // Returns immediately, because this type is already marked as initializing on the current
        // thread.
        RuntimeHelpers.RunClassConstructor(typeof(RiskDialogFormUnit).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
        // If this or any earlier dependency's initializer throws, the exception surfaces as a
        // TypeInitializationException and this unit cannot be used afterwards.
        RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
        InitializeUnit();
    }

    private static class UnitTypes
    {
        // type TRiskDialogForm
        private static TRiskDialogForm TRiskDialogForm;
    }
}
