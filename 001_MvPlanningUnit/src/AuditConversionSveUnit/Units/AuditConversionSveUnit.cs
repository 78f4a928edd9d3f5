/*
 * Holds a single TAuditConversionSve reference at module level, inside a sealed class that runs an
 * initialization hook on first use. The runtime calls the static constructor once, before any
 * static member is first accessed, and it forwards to InitializeUnit. That method has an empty
 * body, so loading the class sets up nothing beyond the field's default value. The reference lives
 * in a nested private class, so no code outside UnitGlobals can read or assign it.
 */
namespace AuditConversionSveUnit.Units {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System.Windows.Forms;
    using VersionUnit.Units;
    using BaseAppStorageUnit.Units;
    using AuditFormMdUnit.Units;
    using MvModelUnit.Units;
    using MvNavigationTreeUnit.Units;
    using RowAttributeUnit.Units;
    using AccountRows.Units;
    using CustomDataRows.Units;
    using AuditStorageUnit.Units;
    using WordProcessorModelUnit.Units;
    using ScreenCursorStackUnit.Units;
    using CyveviaSystemUtils.Units;
    using KeyRatioRowAttributeUnit.Units;
    using AccountRowIntervalUnit.Units;
    using PrintReportGeneratorUnit.Units;
    using AuditReportGeneratorUnit.Units;
    using PrivaRel.Units;
    using CYVEVIADateUnit.Units;
    using TemplateGuideFormUnit.Units;
    using AuditConstUnit.Units;
    using QualifiedOpininionHandlerUnit.Units;
    using AccountRowModelManagerUnit.Units;
    using MvSummaryReviewUnit.Units;
    using MvErrorNotationSummaryDocumentUnit.Units;
    using MvKeyRatioSummaryReviewUnit.Units;
    using WorkPageRowAttributeUnit.Units;
    using MvClosingAuditCheckListUnit.Units;
    using MvDocumentationGuideUnit.Units;
    using MvFundamentalDataUnit.Units;
    using MvAssignmentEntryUnit.Units;
    using MvDescriptionListUnit.Units;
    using MvPlanningUnit.Units;
    using MvAssesmTopUnit.Units;
    using MvCompanyDescriptionUnit.Units;
    using MvRoutineDescriptionUnit.Units;
    using SiChartOfAccount.Units;
    using MvIncommingBalanceUnit.Units;
    using MvDiagram_AnalysisUnit.Units;
    using MvAptaTestUnit.Units;
    using CountrySpecificSveUnit.Units;
    using CountrySpecificBaseUnit.Units;
    using AuditWpTemplateArchiveUnit.Units;
    using DataRowManagerAttributeConvertUnit.Units;
    using MvUtilsUnit.Units;
    using AuditAppUnit.Units;
    using MvWorkPaperUnit.Units;
    using ISAKeyOnPlanUnit.Units;
    using MvAuditStepModelsUnit.Units;
    using MvErrorOnPostUnit.Units;
    using TemplatesUnit.Units;
    using TopPanelFrameUnit.Units;
    using ModifyedAuditReportHandlerUnit.Units;
    using AuditWpAttributeUnit.Units;
    using LogNetUnit.Units;
    using AuditBasicUnit.Units;
    using KeyRatioFrameUnit.Units;
    using CYVEVIAMessagesUnit.Units;
    using CompDataUnit.Units;
    using AuditWpRoutinesUnit.Units;
    using RiskFrameUnit.Units;
    using MvStartPlanningHeadUnit.Units;
    using DocumentGeneratorModelUnit.Units;
    using DocumentGeneratorModelManagerUnit.Units;
    using AuditWpTemplateAttributeUnit.Units;
    using KeyRatioEngineModelUnit.Units;
    using KeyRatioModelManagerClassUnit.Units;
    using OwnReportOptionsFormUnit.Units;
    using ReTypes.Units;
    using PrintOwnReportUnit.Units;
    using GenericCheckListFrameUnit.Units;
    using MvFollowUpCheckListUnit.Units;
    using TorvaVio.Units;
    using WordProcessorModelManagerUnit.Units;
    using RowUnit.Units;
    using ReMultiUser.Units;
    /// <summary>
    /// All members shown are static, so no per-instance state is involved and the class serves only
    /// as a container for unit-level code.
    /// </summary>
    public sealed class AuditConversionSveUnit {
        /// <summary>
        /// Runs at most once per application domain, before the first static member access; an
        /// exception escaping here would leave the type unusable for the rest of the process.
        /// </summary>
        static AuditConversionSveUnit() {
            InitializeUnit();
        }
        /// <summary>
        /// Public, so callers may also invoke it directly besides the static constructor; with an
        /// empty body, repeated calls have no effect.
        /// </summary>
        public static void InitializeUnit() {
        }
        private static class UnitGlobals {
            /// <summary>
            /// Static, so a single value is shared by all code in the application domain, holding
            /// its default until assigned.
            /// </summary>
            private static TAuditConversionSve AuditConversionSve;
        }
    }
}
