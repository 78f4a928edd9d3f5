/*
 * Gathers the planning model's element names as compile-time string constants, so every caller
 * uses the same spelling of each name. Most are single names. A few are slash-joined paths built
 * from other constants here, and one is an absolute path from the root. Several constants share a
 * value, so a value alone does not show which constant produced it.
 */
namespace MvPlanningUnit.Units
{
    public sealed class MvPlanningUnit
    {
        public const string cPlanningBaseModel = "planning";
        /// <summary>
        /// An absolute path whose last step equals cPlanningBaseModel; in XPath, years[1] selects
        /// the first years child, since positions count from one.
        /// </summary>
        public const string CFullPlanningModel = "/root/years[1]/planning";
        public const string cStartingDocuments = "starting-documents";
        public const string cBusinessRisk = "business-risk";
        public const string cInherentRisk = "inherent-risk";
        public const string cControlRisk = "control-risk";
        public const string cDiscoveryRisk = "discovery-risk";
        public const string cTotalAuditRisk = "total-audit-risk";
        public const string cAnalysisHelpText = "analysis-help-text";
        public const string cAnalysisTextRisk = "analysis-text";
        public const string cAuditRisk = "audit-risk";
        public const string cDiscloserRiskText = "discloserisk-text";
        public const string cAuditRiskText = "auditrisk-text";
        public const string cAuditRiskText_LastYear = "auditrisk-text-last-year";
        /// <summary>
        /// This is cAuditRisk and cAuditRiskText joined by a slash, forming a relative path; the
        /// next two constants follow the same pattern for last year's text and cDiscloserRiskText.
        /// </summary>
        public const string cAuditFullAddress = "audit-risk/auditrisk-text";
        public const string cAuditFullLastYearAddress = "audit-risk/auditrisk-text-last-year";
        public const string cDiscloserFullAddress = "audit-risk/discloserisk-text";
        public const string cInternalControlDescription = "internal-control-description";
        public const string cInternalControlText = "internal-control-text";
        public const string cSignificantEventsText = "significant-event-text";
        public const string cObservationPreviousAuditsText = "observations-previous-audits-text";
        public const string cOwnText = "own-text";
        public const string cCommentLastYear = "comment-last-year";
        public const string CSignificantCheckList = "significant-checklist";
        public const string CUseSignificantCheckList = "use-significant-checklist";
        public const string CEditNotes = "editnotes";
        public const string cHidePostsWithoutBalance = "hide-posts-without-balance";
        public const string cShowOnlyEssentialPosts = "show-only-essential-posts";
        /// <summary>
        /// The constant's name and its value, show-cnv-msg, do not match; only the value takes part
        /// when names are compared.
        /// </summary>
        public const string cEvalOfMaterialityAndRisk_CnvFromPrev2005_1 = "show-cnv-msg";
        public const string cSetOnlyRisksOnPostWithHighMateriality = "risks-on-post-with-high-materiality";
        public const string cRisksAreSetOnAccountClaims = "risks-are-set-on-account-claims";
        public const string CPosts = "posts";
        public const string cEvaluationEmphasisText = "evaluation-emphasis-text";
        public const string cKeyRatio = "keyratio";
        /// <summary>
        /// It has the same value, annotations, as cPlanningSummaryAnnotations and
        /// cInstructionsAnnotations, so the three are interchangeable at run time.
        /// </summary>
        public const string cPlanningBudgetAnnotations = "annotations";
        /// <summary>
        /// It pairs by name with CUseControlEndless, whose value is use-table-format rather than
        /// anything naming controls.
        /// </summary>
        public const string cPlanningSummaryControls = "controls-model-endless";
        public const string CUseControlEndless = "use-table-format";
        public const string CDescription_Edit = "description-edit";
        public const string CPlanned_Edit = "planned-edit";
        public const string CPosts_Edit = "posts-edit";
        public const string cPlanningSummaryRisk = "risk";
        public const string cPlanningSummarySelection = "selection";
        public const string cPlanningSummaryEvaluation = "evaluation";
        public const string cPlanningSummaryBudget = "budget";
        public const string cPlanningSummaryInheriskAnnualRep = "inherred-risk-on-annual-report";
        public const string cPlanningSummaryAnnotations = "annotations";
        /// <summary>
        /// This is the annotations name with -last-year appended, the same pattern
        /// cAuditRiskText_LastYear follows.
        /// </summary>
        public const string cPlanningSummaryAnnotations_LastYear = "annotations-last-year";
        public const string CControlRiskMemo = "control-memo";
        public const string CInherentRiskMemo = "inherent-memo";
        public const string cInstructionsAnnotations = "annotations";
        public const string cInstructionsSent = "sent";
        public const string cInstructionsReceived = "received";
        public const string CDescript = "descript";
        /// <summary>
        /// This begins the base set of add-to names; the letter value already ends in -description,
        /// and CAdd_To_Modified3 supplies the matching description name for modified.
        /// </summary>
        public const string CAdd_To_Pm = "add-to-pm";
        public const string CAdd_To_Letter = "add-to-letter-description";
        public const string CAdd_To_Modified = "add-to-modified";
        public const string CAdd_To_Modified3 = "add-to-modified-description";
        /// <summary>
        /// In the second set, each value is its base value with 2 appended, so
        /// add-to-letter-description becomes add-to-letter-description2; CAdd_To_Modified3 has no
        /// counterpart here.
        /// </summary>
        public const string CAdd_To_Pm2 = "add-to-pm2";
        public const string CAdd_To_Letter2 = "add-to-letter-description2";
        public const string CAdd_To_Modified2 = "add-to-modified2";
   }
}
