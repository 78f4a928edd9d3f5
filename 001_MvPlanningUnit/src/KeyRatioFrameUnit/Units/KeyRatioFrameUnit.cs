/*
 * Defines string keys for key-ratio data and a static constructor that runs forty-two other unit
 * initializers in order, then the empty Initialize. Reading a constant does not run that
 * constructor, because const values are compiled into the caller; the first call to Initialize
 * does. PrintPlanningUnit's list includes this type, so initializing that class also runs this
 * constructor unless it has already run.
 */
using System;
using System.Runtime.CompilerServices;

namespace KeyRatioFrameUnit.Units
{
    public sealed class KeyRatioFrameUnit
    {
        /// <summary>
        /// cKeyRatioToPm below has the same value as CAdd_to_pm_conclusion in
        /// GenericCheckListFrameUnit. The letter and modified keys here end in "description", not
        /// the "conclusion" used there, so those pairs do not match.
        /// </summary>
        public const String cKeyRatioFormId = "KeyRatio";
        public const String cKeyRatioAnnotations = "annotations";
        /// <summary>
        /// Paired with cKeyRatioAnnotations by a "-last-year" suffix, the same pattern as
        /// CConclusion_LastYear and CConclusion in GenericCheckListFrameUnit.
        /// </summary>
        public const String cKeyRatioAnnotations_LastYear = "annotations-last-year";
        public const String cKeyRatioToPm = "add-to-pm-conclusion";
        public const String cKeyRatioToLetter = "add-to-letter-description";
        public const String cKeyRatioToModified = "add-to-modified-description";

        /// <summary>
        /// The four date keys differ only in their trailing digit, from date1 to date4. Adding a
        /// fifth needs a new constant here.
        /// </summary>
        public const String CKeyRatioDate1 = "date1";
        public const String CKeyRatioDate2 = "date2";
        public const String CKeyRatioDate3 = "date3";
        public const String CKeyRatioDate4 = "date4";

        /// <summary>
        /// Empty. Calling it only ensures that the static constructor below has run first.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// The list differs from GenericCheckListFrameUnit's. It adds KeyRatioDlgUnit,
        /// NetGraphFrameUnit, the three Graph... types and the account-row types, and it leaves out
        /// the XmlDoc, XmlDom, XmlIntf and GenericCheckListDocumentUnit entries.
        /// </summary>
        static KeyRatioFrameUnit()
        {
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
            RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NjFormActionUnit.Units.NjFormActionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(RiskPanelFrameUnit.Units.RiskPanelFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NetGraphFrameUnit.Units.NetGraphFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(KeyRatioDlgUnit.Units.KeyRatioDlgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditKeyRatioUnit.Units.AuditKeyRatioUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AccountRowManagerTypes.Units.AccountRowManagerTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GraphDataCarrierBaseUnit.Units.GraphDataCarrierBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GraphUtilityTypesUnit.Units.GraphUtilityTypesUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GraphSeriesBaseUnit.Units.GraphSeriesBaseUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            // Runs only after all forty-two listed initializers have returned or been skipped as
            // already complete.
            Initialize();
        }
    }
}
