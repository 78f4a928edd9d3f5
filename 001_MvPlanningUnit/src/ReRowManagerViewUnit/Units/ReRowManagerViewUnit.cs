/*
 * Runs, on first use of ReRowManagerViewUnit, the static constructors of the Delphi System
 * runtime, a series of VCL units and many application units in a fixed order, then calls
 * InitializeUnit, which is empty. Each RunClassConstructor call returns only once that type's
 * static initialization has finished, unless this same thread is already running it, so every
 * listed type has been initialized when InitializeUnit runs, apart from types caught in a cycle.
 * The nested UnitTypes class holds a static TReRowManagerFrame field.
 */
using Borland.Delphi;
using System.Runtime.CompilerServices;

namespace ReRowManagerViewUnit.Units
{
    public sealed partial class ReRowManagerViewUnit
    {
        // Nested Types
        private static class UnitTypes
        {
             private static TReRowManagerFrame TReRowManagerFrame;
        }

        // Methods
        static ReRowManagerViewUnit() {
            // Asking for this type's own static constructor from inside it returns immediately,
            // because the runtime sees the type as already being initialized on this thread.
            RuntimeHelpers.RunClassConstructor(typeof(ReRowManagerViewUnit).TypeHandle);
            // The Delphi System unit comes first, so its initialization has finished before any
            // unit below starts.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // The VCL units follow in a set order; a type whose static constructor already ran,
            // for example through another unit's own list, is skipped and not run again.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
            // AccountRowManagerFrameComponents sits between Buttons and ComCtrls, so it is
            // initialized after the VCL units above it but before ComCtrls and everything after
            // it.
            RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerFrameComponents.Units.AccountRowManagerFrameComponents).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            // Application units start here; moving one changes which units have already finished
            // initializing when its own static constructor runs.
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RenmeNo.Units.RenmeNo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditMvViewUnit.Units.AuditMvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditModelManagerUnit.Units.AuditModelManagerUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReRowManagerDocumentUnit.Units.ReRowManagerDocumentUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AssetOrDebtRowAttributeUnit.Units.AssetOrDebtRowAttributeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RowManagerPrintoutUnit.Units.RowManagerPrintoutUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            // ReSRegnskap's static constructor forces its own chain of units, including
            // CountrySpecificBaseUnit and MvNavigationTreeUnit, which this list names further
            // down; those later entries then find them already initialized and do nothing.
            RuntimeHelpers.RunClassConstructor(typeof(ReSRegnskap.Units.ReSRegnskap).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ScaleUtilsUnit.Units.ScaleUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NotConnectedAccountsFrameUnit.Units.NotConnectedAccountsFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MainFormInterface.Units.MainFormInterface).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TorvaVio.Units.TorvaVio).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PelviZo.Units.PelviZo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnitList.Units.AuditStorageUnitList).TypeHandle);
            // Runs last, after every listed static constructor has returned.
            ReRowManagerViewUnit.InitializeUnit();
        }

        /// <summary>
        /// Has no body, so the static constructor's work ends with the dependency calls above it.
        /// </summary>
        public static void InitializeUnit() {
        }

    }
}
