/*
 * Makes sure a fixed list of dependency types, covering storage, XML, accounts and import types,
 * has run its class constructors before this class is used. The static constructor goes through
 * UsedUnits in order, forcing each type's initializer through RuntimeHelpers, and calls the empty
 * Initialize last. The nested UnitTypes class holds two static fields typed as
 * TTransferAnnualAccount and TBasExportReadEntry, neither of which is assigned here.
 */
using System;
using System.Runtime.CompilerServices;

namespace TransferAnnualAccountUnit.Units
{
    public sealed class TransferAnnualAccountUnit
    {
        /// <summary>
        /// Types initialized in this exact array order. An initializer that depends on another type
        /// here still triggers that type's initialization on first access, whatever its position in
        /// the list.
        /// </summary>
        private static readonly Type[] UsedUnits =
        {
            typeof(TransferAnnualAccountUnit),
            typeof(Borland.Delphi.Units.System),
            typeof(Borland.Vcl.Units.Windows),
            typeof(Borland.Vcl.Units.Contnrs),
            typeof(Borland.Vcl.Units.Controls),
            typeof(Borland.Vcl.Units.Classes),
            typeof(Borland.Vcl.Units.SysUtils),
            typeof(MvModelUnit.Units.MvModelUnit),
            typeof(Borland.Vcl.Units.XmlDoc),
            typeof(Borland.Vcl.Units.XmlIntf),
            typeof(Borland.Vcl.Units.Variants),
            typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes),
            typeof(StorageManagerUnit.Units.StorageManagerUnit),
            typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit),
            typeof(StorageTypes.Units.StorageTypes),
            typeof(StorageXmlIndexUnit.Units.StorageXmlIndexUnit),
            typeof(AccountsManagerUnit.Units.AccountsManagerUnit),
            typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit),
            typeof(ScreenCursorStackUnit.Units.ScreenCursorStackUnit),
            typeof(BasicFunctionsUnit.Units.BasicFunctionsUnit),
            typeof(AuditStorageUnit.Units.AuditStorageUnit),
            typeof(CompDataUnit.Units.CompDataUnit),
            typeof(SieImportUnit.Units.SieImportUnit),
            typeof(RePaths.Units.RePaths),
            typeof(BasicXmlUnit.Units.BasicXmlUnit),
            typeof(Borland.Vcl.Units.DateUtils),
            typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit),
            typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit),
            typeof(TemplateMetadataUnit.Units.TemplateMetadataUnit),
            typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit),
            typeof(ReSrBImp.Units.ReSrBImp),
            typeof(AccountRows.Units.AccountRows),
            typeof(CustomDataRows.Units.CustomDataRows),
            typeof(AuditAppUnit.Units.AuditAppUnit),
            typeof(AuditStrings.Units.AuditStrings),
            typeof(ViewUtils.Units.ViewUtils),
            typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit),
            typeof(LogNetUnit.Units.LogNetUnit),
            typeof(FinancialYearsManagerUnit.Units.FinancialYearsManagerUnit),
            typeof(TorvaVio.Units.TorvaVio),
            typeof(CustomRuntimeRows.Units.CustomRuntimeRows),
            typeof(MainFormInterface.Units.MainFormInterface)
        };

        /// <summary>
        /// The runtime calls this once, before the first access to a static member of this class.
        /// </summary>
        static TransferAnnualAccountUnit()
        {
            foreach (Type unit in UsedUnits)
            {
                // If a listed type's initializer throws, the loop stops there and the error
                // surfaces as a TypeInitializationException on any later use of this class.
                RuntimeHelpers.RunClassConstructor(unit.TypeHandle);
            }
            Initialize();
        }

        /// <summary>
        /// Empty, so calling it directly only has the effect of triggering the static constructor
        /// on first access.
        /// </summary>
        public static void Initialize()
        {
        }

        private static class UnitTypes
        {
            /// <summary>
            /// Private static field of type TTransferAnnualAccount with no initializer, so it holds
            /// null.
            /// </summary>
            private static TTransferAnnualAccount TTransferAnnualAccount;

            /// <summary>
            /// Private static field of type TBasExportReadEntry, likewise left at null.
            /// </summary>
            private static TBasExportReadEntry TBasExportReadEntry;
        }
    }
}
