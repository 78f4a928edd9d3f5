/*
 * Defines the string keys for the summary-review model and its memo, last-year, conclusion, add-to
 * and meeting-notes entries, along with a class initializer. The static constructor calls
 * Initialize once. Initialize has an empty body, so loading the class does nothing more. A private
 * nested class declares typed static fields for the summary-review model, its one and head models,
 * and a data error handler.
 */
namespace MvSummaryReviewUnit.Units
{
    using AuditConstUnit.Units;
    using AuditReportGeneratorUnit.Units;
    using AuditStorageUnit.Units;
    using AuditStrings.Units;
    using Borland.Delphi;
    using Borland.Delphi.Classes;
    using Borland.Delphi.Consts;
    using Borland.Delphi.Dialogs;
    using Borland.Delphi.Graphics;
    using Borland.Delphi.StdCtrls;
    using Borland.Delphi.StrConst;
    using Borland.Delphi.SysInit;
    using Borland.Delphi.SysUtils;
    using Borland.Delphi.Units;
    using Borland.Delphi.Variants;
    using Borland.Vcl.Units;
    using ControlUtilsUnit.Units;
    using ErrorRegistrationUnit.Units;
    using CYVEVIAMessagesUnit.Units;
    using CyveviaSystemTypes.Units;
    using MvAuditStepModelsUnit.Units;
    using MvCompanyDescriptionUnit.Units;
    using MvErrorNotationSummaryDocumentUnit.Units;
    using MvModelUnit.Units;
    using MvNavigationTreeUnit.Units;
    using MvPlanningUnit.Units;
    using MvSummaryReviewViewUnit.Units;
    using MvUtilsUnit.Units;
    using MvWorkPaperUnit.Units;
    using PrintOwnReportUnit.Units;
    using PrintSummaryReviewUnit.Units;
    using RePaths.Units;
    using ReTypes.Units;
    using RiskFrameUnit.Units;
    using SignatureFrameUnit.Units;
    using System.Windows.Forms;
    using TopPanelFrameUnit.Units;
    
    
    /// <summary>
    /// Every key below is a const string. Its text is copied into each referencing assembly at
    /// build time, so a changed value reaches other assemblies only when they are rebuilt.
    /// </summary>
    public sealed class MvSummaryReviewUnit
    {
        public const string cSummaryBaseModel = "summary-review";
        
        public const string CSignificantMemo = "significant-memo";
        
        public const string CSummationMemo = "summation-memo";
        
        /// <summary>
        /// Several keys come in pairs: a current key and a last-year counterpart, such as
        /// summation-memo and summation-last-year. Significant, affirmation and changes have no
        /// last-year key in this class.
        /// </summary>
        public const string CSummationLastYear = "summation-last-year";
        
        public const string CAffirmationMemo = "affirmation-memo";
        
        public const string CChangesSummaryMemo = "changes-memo";
        
        public const string CConclusionOfRiskMemo = "conclusionofrisk-memo";
        
        /// <summary>
        /// This pair adds the suffix to the full memo key (conclusionofrisk-memo-last-year) instead
        /// of swapping -memo for -last-year as the summation pair does.
        /// </summary>
        public const string CConclusionOfRiskMemoLastYear = "conclusionofrisk-memo-last-year";
        
        public const string CMinutesMemo = "minutes-memo";
        
        public const string CMinutesLastYear = "minutes-last-year";
        
        public const string CUpdateMemo = "update-memo";
        
        public const string CUpdateLastYear = "update-last-year";
        
        public const string CSummaryMemo = "summary-memo";
        
        public const string CSummaryLastYear = "summary-last-year";
        
        public const string CConclusionMemo = "conclusion-memo";
        
        public const string CConclusionLastYear = "conclusion-last-year";
        
        public const string CConclusionCaption = "conclusion-caption";
        
        public const string CConclusion = "conclusion";
        
        /// <summary>
        /// The three targets pm, letter and modified each repeat across summary, conclusion and
        /// conclusion2. That gives nine keys that differ only in target and section.
        /// </summary>
        public const string CAdd_to_pm_summary = "add-to-pm-summary";
        
        public const string CAdd_to_letter_summary = "add-to-letter-summary";
        
        public const string CAdd_to_modified_summary = "add-to-modified-summary";
        
        public const string CAdd_to_pm_conclusion = "add-to-pm-conclusion";
        
        public const string CAdd_to_letter_conclusion = "add-to-letter-conclusion";
        
        public const string CAdd_to_modified_conclusion = "add-to-modified-conclusion";
        
        public const string CAdd_to_pm_conclusion2 = "add-to-pm-conclusion2";
        
        public const string CAdd_to_letter_conclusion2 = "add-to-letter-conclusion2";
        
        public const string CAdd_to_modified_conclusion2 = "add-to-modified-conclusion2";
        
        public const string CMeetingNotes = "meeting-notes";
        
        /// <summary>
        /// The meeting-notes pair has no -memo suffix on its current key.
        /// </summary>
        public const string CMeetingNotesLastYear = "meeting-notes-last-year";
        
        /// <summary>
        /// The body is empty, so direct calls and the static constructor's call both have no
        /// effect. Any setup added here would run on each explicit call as well as once from the
        /// static constructor.
        /// </summary>
        public static void Initialize()
        {
        }
        
        /// <summary>
        /// The runtime runs this at most once, before the first access to a non-const static
        /// member. Reading the const keys does not trigger it, because their values are substituted
        /// at compile time.
        /// </summary>
        static MvSummaryReviewUnit()
        {
            Initialize();
        }
        
        /// <summary>
        /// These fields are private to this nested class, so neither the outer class nor any other
        /// code can read or assign them.
        /// </summary>
        private static class UnitTypes
        {
            private static TMvSummaryReviewModel summaryReviewModel;
            
            private static TMvSummaryReviewOneModel summaryReviewOneModel;
            
            private static TMvSummaryReviewHeadModel summaryReviewHeadModel;
            
            private static TFundamentalDataErrorHandler fundamentalDataErrorHandler;
        }
    }
}
