/*
 * Defines string keys for conclusion and summary memos, together with their last-year partners and
 * add-to keys for pm, letter and modified. It also initializes, in a fixed order, the view,
 * navigation, print and audit units the test model relies on before calling its own empty
 * InitializeUnit hook. The static constructor runs once, on first use of the class, and walks its
 * RunClassConstructor calls top to bottom. Each named type's initializer runs at most once, so a
 * type that is requested again is skipped.
 */
using System;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using System.Runtime.CompilerServices;

namespace MvAptaTestUnit.Units  {
    //--------------------------------------------------------------------------
    public sealed class MvAptaTestUnit {
        //----------------------------------------------------------------------
        public const String cAptaTestBaseModel = "";
        //----------------------------------------------------------------------
        // base test - modell
        // =======================
        public const String cConclusionMemo = "conclusion-memo";
        /// <summary>
        /// Current and last-year keys come in pairs, one pair for conclusion and one for summary. A
        /// new memo kind would need both a current key and a last-year key to match this layout.
        /// </summary>
        public const String cConclusion_LastYearMemo = "conclusion-last-year";
        public const String CSummaryMemo = "summary-memo";
        public const String CSummary_LastYearMemo = "summary-last-year";
        /// <summary>
        /// The six add-to keys form a grid of two subjects, conclusion and summary, by three
        /// targets, pm, letter and modified. Each string is the identifier's text without its
        /// leading C, in lowercase with hyphens for underscores, so CAdd_to_letter_summary becomes
        /// add-to-letter-summary.
        /// </summary>
        public const String CAdd_to_pm_conclusion = "add-to-pm-conclusion";
        public const String CAdd_to_letter_conclusion = "add-to-letter-conclusion";
        public const String CAdd_to_modified_conclusion = "add-to-modified-conclusion";
        public const String CAdd_to_pm_summary = "add-to-pm-summary";
        public const String CAdd_to_letter_summary = "add-to-letter-summary";
        public const String CAdd_to_modified_summary = "add-to-modified-summary";
        //----------------------------------------------------------------------
        private class TypeReferences {
            /// <summary>
            /// The field is named after the model type and keeps a typed reference to it in this
            /// class; sharing the name with the type is legal C#.
            /// </summary>
            private TMvAptaTestModel TMvAptaTestModel;
        }
        //----------------------------------------------------------------------
        static MvAptaTestUnit() {
            // This requests this class's own initializer while it is already running. The runtime
            // returns at once instead of starting it again.
            RuntimeHelpers.RunClassConstructor(typeof(MvAptaTestUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            // MvViewUnit is initialized ahead of the report generator, print and audit units
            // listed after it, so their static setup finds the view layer ready.
            RuntimeHelpers.RunClassConstructor(typeof(MvViewUnit.Units.MvViewUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SignatureFrameUnit.Units.SignatureFrameUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(NavigationUtilsUnit.Units.NavigationUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(PrintOwnReportUnit.Units.PrintOwnReportUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            // XmlIntf is a VCL unit placed among the application units. Its position only decides
            // when its static setup runs relative to them.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(CustMsgUnit.Units.CustMsgUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(TopPanelFrameUnit.Units.TopPanelFrameUnit).TypeHandle);
            // PrintMvAptaTestUnit is set up before AuditStorageUnit, AuditPrint and
            // AuditBasicUnit, which close the list in that order.
            RuntimeHelpers.RunClassConstructor(typeof(PrintMvAptaTestUnit.Units.PrintMvAptaTestUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            // This empty hook runs after every unit above. Any work added to it can rely on all of
            // them having been initialized or started.
            InitializeUnit();
        }
        //----------------------------------------------------------------------
        public static void InitializeUnit() {
        }
    }
}
