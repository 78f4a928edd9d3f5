/*
 * Keeps one shared TTransferToKlientDataModule and supplies two comparison functions for
 * TBaseInfoObj records. The static constructor hands Finalization, wrapped in a _FinalizeHandler,
 * to Borland.Delphi.Units.System and then calls Initialization, which creates the module.
 * Finalization later frees the module and sets the field back to null. BaseInfoCompare orders
 * records by organisation number, period dates and path, and BaseInfoFileNameCompare orders them
 * by path alone.
 */
using System;

namespace TransferToKlientDataModuleUnit.Units
{
    using System = global::System; // the imported unit classes hide these namespaces
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using FileImportManagerUnit.Units;
    using NjConstUnit.Units;
    using tiCustomClientUnit.Units;
    using TiCompanyRoleUnit.Units;
    using FileImportTypesUnit.Units;
    using tiAddressUnit.Units;
    using tiPhoneNumberUnit.Units;
    using TigerConnectionUnit.Units;
    using SSNNumberUnit.Units;
    using SortedObjectListUnit.Units;
    using AuditAppUnit.Units;
    using AuditStorageUnit.Units;
    using CYVEVIADateUnit.Units;
    using Borland.Vcl.Units;
    using TiClientInfoUnit.Units;
    using AuditBasicUnit.Units;
    using Borland.Vcl.Units;
    using Borland.Vcl.Units;
    using CompDataUnit.Units;
    using AuditStrings.Units;
    using tiTigerConnectionUnit.Units;
    using PeriodDescriptionUnit.Units;
    using StorageTypes.Units;
    using NJServerConnectionStrings.Units;
    using DateUtils = Borland.Vcl.Units.DateUtils;
    using FileImportWizardFormUnit.Units;
    using FileTransferWizardFormUnit.Units;
    using ReMultiUser.Units;
    
    public sealed class TransferToKlientDataModuleUnit
    {
        // Support methods ---------------------------------------------------------
        internal static int BaseInfoCompare(object Key1, object Key2)
        {
            // Both keys must be TBaseInfoObj, because any other object makes the as-cast yield
            // null and the property access throw; OrgNumber is compared ignoring case.
            int nStepOne = string.Compare((Key1 as TBaseInfoObj).OrgNumber, (Key2 as TBaseInfoObj).OrgNumber, true);
            if ((nStepOne == 0))
            {
                // Subtracting Key1 from Key2 sorts later start dates first: Key1 at 100 and Key2
                // at 110 gives 10, so Key1 sorts after Key2. Math.Round rounds halves to even, so
                // differences of up to 0.5 either way count as equal and fall through to the end
                // dates.
                nStepOne = (int)(System.Math.Round(((Key2 as TBaseInfoObj).PeriodStartDate - (Key1 as TBaseInfoObj).PeriodStartDate)));
            }
            if ((nStepOne == 0))
            {
                nStepOne = (int)(System.Math.Round(((Key2 as TBaseInfoObj).PeriodEndDate - (Key1 as TBaseInfoObj).PeriodEndDate)));
            }
            if ((nStepOne == 0))
            {
                // The case-insensitive path comparison breaks the remaining ties, so only records
                // that are equal on all four keys compare as 0.
                nStepOne = string.Compare((Key1 as TBaseInfoObj).FilePath, (Key2 as TBaseInfoObj).FilePath, true);
            }
            return nStepOne;
        }
        
        /// <summary>
        /// Compares by FilePath alone, ignoring case, so records from the same file compare equal
        /// whatever their organisation or period.
        /// </summary>
        internal static int BaseInfoFileNameCompare(object Key1, object Key2)
        {
            return string.Compare((Key1 as TBaseInfoObj).FilePath, (Key2 as TBaseInfoObj).FilePath, true);
        }
        
        // Finalization ------------------------------------------------------------
        public static void Finalization()
        {
            // FreeAndNil takes its argument by ref as object, so the typed field is copied to a
            // local, which is freed and nulled there; the null is then written back through the
            // as-cast.
            object TransferToKlientDataModuleUnitTransferToKlientDataModule = TransferToKlientDataModule;
            // Free the "TransferToKlientDataModuleUnit.TransferToKlientDataModule" variable
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref TransferToKlientDataModuleUnitTransferToKlientDataModule);
            TransferToKlientDataModule = (TransferToKlientDataModuleUnitTransferToKlientDataModule as TTransferToKlientDataModule);
        }
        /// <summary>
        /// Created by Initialization and null again once Finalization has run.
        /// </summary>
        public static TTransferToKlientDataModule TransferToKlientDataModule;
        /// <summary>
        /// The null owner means no owning component frees this module, so the release happens in
        /// Finalization.
        /// </summary>
        public static void Initialization()
        {
            //Create the "TransferToKlientDataModuleUnit.TransferToKlientDataModule" variable
            // Memory for this is freed in the finalization section
            TransferToKlientDataModule = new TTransferToKlientDataModule(null);
        }
        
        private sealed class TransferToKlientDataModuleUnit_GlobalDeclaration
        {
            private EBaseInfoException EBaseInfoException;
            private TFiscalYearInfo TFiscalYearInfo;
            private TBaseInfoObj TBaseInfoObj;
            private TBaseInfoList TBaseInfoList;
            private TTransferToKlientDataModule TTransferToKlientDataModule;
        }
        
        static TransferToKlientDataModuleUnit()
        {
            // Finalization is registered before Initialization runs, so the release is already in
            // place when the module is created.
            Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
            Initialization();
        }
    }
}
