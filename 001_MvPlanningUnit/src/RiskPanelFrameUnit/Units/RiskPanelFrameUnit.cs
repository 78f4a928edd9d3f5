/*
 * Prepares the risk panel frame unit. Its static constructor forces initialization, in order, of
 * the Delphi system and VCL units, the model-view controls, risk frame, model, view, storage and
 * color style units, then the risk dialog form and audit storage units. Its empty InitializeUnit
 * hook is called last. Each static constructor runs at most once, so units shared with the risk
 * dialog form are initialized here. When that form's constructor asks for them again, they are
 * skipped.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using MvModelViewControlsUnit.Units;
using MvModelUnit.Units;
using MvViewUnit.Units;
using BaseAppStorageUnit.Units;
using ColorStyleUnit.Units;
using ReTypes.Units;
using RiskFrameUnit.Units;
using RiskDialogFormUnit.Units;
using AuditStorageUnit.Units;

namespace RiskPanelFrameUnit.Units;

public sealed class RiskPanelFrameUnit
{
    /// <summary>
    /// Does nothing itself; invoking it is enough to start the static constructor chain.
    /// </summary>
    public static void InitializeUnit()
    {

    }

    static RiskPanelFrameUnit()
    {
        RuntimeHelpers.RunClassConstructor(typeof(RiskPanelFrameUnit).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
        // By now RiskFrameUnit, MvModelUnit, MvViewUnit, BaseAppStorageUnit and ColorStyleUnit are
        // initialized, so inside this call only units not yet reached can still run, such as
        // ReTypes, HelpSystemUnit and AuditAppUnit. ReTypes is therefore initialized here, which
        // turns the next line into a no-op.
        RuntimeHelpers.RunClassConstructor(typeof(RiskDialogFormUnit.Units.RiskDialogFormUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
        InitializeUnit();
    }

    /// <summary>
    /// Private to this class and not touched by the constructor above.
    /// </summary>
    private static class UnitTypes
    {
        // type TRiskDialogClosedEvent
        private static TRiskDialogClosedEvent TRiskDialogClosedEvent;

        // type TRiskPanel_Frame
        private static TRiskPanel_Frame TRiskPanel_Frame;
    }
}
