/*
 * Sets up the key-ratio dialog unit. Its static constructor runs at most once per application
 * domain and forces the static initialization of every unit it depends on, in the listed order:
 * the Delphi system and VCL units, then the key-ratio, storage, style, account, audit and
 * model-manager units. Its own empty InitializeUnit hook runs last. Calling any static member of
 * the class from outside, such as InitializeUnit, starts this chain first.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using KeyRatioUtilityClassesUnit.Units;
using BaseAppStorageUnit.Units;
using TopPanelFrameUnit.Units;
using ColorStyleUnit.Units;
using AccountVisualRows.Units;
using AccountRowManagerTypes.Units;
using CyveviaSystemTypes.Units;
using AuditStorageUnit.Units;
using AccountUnit.Units;
using CompDataUnit.Units;
using KeyRatioListOfKeyRatioGroupsUnitSVE.Units;
using KeyRatioModelManagerClassUnit.Units;

namespace KeyRatioDlgUnit.Units;

public sealed class KeyRatioDlgUnit
{
    /// <summary>
    /// Empty hook. An outside caller can invoke it just to make the runtime run the static
    /// constructor below. That constructor also calls it as its last step, after every dependency
    /// is initialized.
    /// </summary>
    public static void InitializeUnit()
    {

    }

    /// <summary>
    /// If any dependency's static initializer throws, RunClassConstructor raises it as a
    /// TypeInitializationException. This constructor then fails, and later use of this class throws
    /// as well.
    /// </summary>
    static KeyRatioDlgUnit()
    {
        // Asking for this class's own constructor while it is running returns at once, because the
        // runtime already marks the type as initializing on this thread.
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioDlgUnit).TypeHandle);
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
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        // Units start in list order. A unit already initialized by an earlier entry or by another
        // unit's chain is a no-op here; ColorStyleUnit, for example, is also requested by both
        // risk units below but runs only once.
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioUtilityClassesUnit.Units.KeyRatioUtilityClassesUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(AccountUnit.Units.AccountUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioListOfKeyRatioGroupsUnitSVE.Units.KeyRatioListOfKeyRatioGroupsUnitSVE).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
        InitializeUnit();
    }

    /// <summary>
    /// Private, so its fields are reachable only from inside this class. The static constructor
    /// above does not touch it.
    /// </summary>
    private static class UnitTypes
    {
        // type TKeyRatioDialogType
        private static TKeyRatioDialogType TKeyRatioDialogType;

        // type TKeyRatioDlgForm
        private static TKeyRatioDlgForm TKeyRatioDlgForm;
    }
}
