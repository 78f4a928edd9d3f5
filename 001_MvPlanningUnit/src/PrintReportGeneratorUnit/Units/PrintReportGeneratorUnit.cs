/*
 * Starts up the print, model and report-support units listed in PrintReportGeneratorUnit's static
 * constructor, in a set order, the first time this class is initialized, and holds references to
 * TPrintReportGenerator and TBuildReport. RunClassConstructor initializes each listed type at most
 * once, so the first entry, here or in any nested constructor, to reach a type decides when its
 * constructor runs, and later entries for that type are passed over. Some listed units run lists
 * of their own: CountrySpecificNorUnit's constructor, for instance, goes on to MvAnalysisHeadUnit
 * and that unit's list. The empty cto method is the public call that triggers the whole chain.
 */
namespace PrintReportGeneratorUnit.Units
{
    public sealed class PrintReportGeneratorUnit 
    {
        #region Statics Constructor
        /// <summary>
        /// Runs once per process, under the CLR's initialization lock, so other threads that use
        /// this class wait for the entire list. If a listed constructor throws, the exception
        /// arrives as a TypeInitializationException, this constructor fails, and the class stays
        /// unusable afterwards.
        /// </summary>
        static PrintReportGeneratorUnit()
        {
            // This constructor is already running on the current thread, so the self-reference
            // returns at once.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintReportGeneratorUnit).TypeHandle);
            // Entries run in list order. A constructor that has not yet run is run to completion,
            // together with any units it lists itself, before the next entry starts.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditPrint.Units.AuditPrint).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfo2011Unit.Units.CustomerInfo2011Unit).TypeHandle);
            // MvModelUnit is reached here. CountrySpecificNorUnit and MvAnalysisHeadUnit both list
            // it as well, so when CountrySpecificNorUnit's entry is reached further down, their
            // calls for it find it already initialized.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.DateUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
            // MvPlanningUnit comes eight entries before PrintPlanningUnit, so the model unit's
            // constructor finishes before the print unit's starts, unless one of them was
            // initialized earlier.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvKeyRatioSummaryReviewUnit.Units.MvKeyRatioSummaryReviewUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorNotationSummaryDocumentUnit.Units.MvErrorNotationSummaryDocumentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RiskFrameUnit.Units.RiskFrameUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintPlanningUnit.Units.PrintPlanningUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PostConnectionUnit.Units.PostConnectionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorOnPostUnit.Units.MvErrorOnPostUnit).TypeHandle);
            // Several print units from here on have a similarly named model unit listed only
            // further down. For example, PrintFundamentalDataUnit is reached before
            // MvFundamentalDataUnit, and PrintAssessmentUnit before MvAssessmentUnit, so the print
            // unit's constructor runs first unless something earlier has already reached the model
            // unit.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDocumentationGuideUnit.Units.PrintDocumentationGuideUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintAssessmentUnit.Units.PrintAssessmentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintFundamentalDataUnit.Units.PrintFundamentalDataUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintAssignmentEntryUnit.Units.PrintAssignmentEntryUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintDescriptionListUnit.Units.PrintDescriptionListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintRoutineDescriptionUnit.Units.PrintRoutineDescriptionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePrintWorkPaperUnit.Units.RePrintWorkPaperUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RePaths.Units.RePaths).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintIncommingBalanceUnit.Units.PrintIncommingBalanceUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintClosingAuditCheckListUnit.Units.PrintClosingAuditCheckListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintReviewAccountsUnit.Units.PrintReviewAccountsUnit).TypeHandle);
            // The model units MvSummaryReviewUnit, MvKeyRatioSummaryReviewUnit and
            // MvErrorNotationSummaryDocumentUnit were listed higher up, so for this group the
            // model entries are reached before these print entries.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintSummaryReviewUnit.Units.PrintSummaryReviewUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintErrorNotationSummaryUnit.Units.PrintErrorNotationSummaryUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintKeyRatioSummaryReviewUnit.Units.PrintKeyRatioSummaryReviewUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintEvaluationOfAchievedAuditUnit.Units.PrintEvaluationOfAchievedAuditUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintSummaryJudgement.Units.PrintSummaryJudgement).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintFollowUpUnit.Units.PrintFollowUpUnit).TypeHandle);
            // This entry and the following model entries, down to
            // MvEvaluationOfAchievedAuditCheckListUnit, each come after a similarly named print
            // unit. A model unit not reached by that print unit's own constructor is initialized
            // only at its entry here.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvIncommingBalanceUnit.Units.MvIncommingBalanceUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssessmentUnit.Units.MvAssessmentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvReviewAccountsUnit.Units.MvReviewAccountsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEvaluationOfAchievedAuditCheckListUnit.Units.MvEvaluationOfAchievedAuditCheckListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditConstUnit.Units.AuditConstUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditFormMdUnit.Units.AuditFormMdUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListDocumentUnit.Units.GenericCheckListDocumentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgeMentListUnit.Units.MvSummaryJudgeMentListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvFollowUpCheckListUnit.Units.MvFollowUpCheckListUnit).TypeHandle);
            // CountrySpecificNorUnit's constructor runs its own list at this point. Most of the
            // model units on that list were already passed earlier in this list, so those calls
            // return at once. Entries not yet seen, such as MvAnalysisHeadUnit, MvAptaTestUnit and
            // AuditReportNorDocumentUnit, are initialized now, unless an earlier constructor
            // already reached them.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificNorUnit.Units.CountrySpecificNorUnit).TypeHandle);
            // Any type listed by both CountrySpecificNorUnit and CountrySpecificSveUnit that is
            // still uninitialized at this point is initialized through CountrySpecificNorUnit's
            // list on the previous entry.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificSveUnit.Units.CountrySpecificSveUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExportAsRtfUnit.Units.ExportAsRtfUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReportGeneratorManagerUnit.Units.ReportGeneratorManagerUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FormatListUnit.Units.FormatListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaFormattingUnit.Units.CyveviaFormattingUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelvoLia.Units.SelvoLia).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FrameTypesUnit.Units.FrameTypesUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MemoTextSplitUnit.Units.MemoTextSplitUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewInterface.Units.NavigationViewInterface).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountClaimConnectionUnit.Units.AccountClaimConnectionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AlreVia.Units.AlreVia).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RendableReportUnit.Units.RendableReportUnit).TypeHandle);
            // CustomerInfoUnit is the final entry, whereas CustomerInfo2011Unit was reached near
            // the top. The two are therefore initialized in that order unless one constructor
            // reaches the other first.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfoUnit.Units.CustomerInfoUnit).TypeHandle);

            // cto is empty, so this call adds no work and does not restart initialization.
            cto();
            
        }

        /// <summary>
        /// Empty. Calling PrintReportGeneratorUnit.cto() from elsewhere is enough to make the CLR
        /// run the static constructor above, and through it this entire list, once per process.
        /// </summary>
        public static  void cto() { }

        #endregion

        #region Type References

        /// <summary>
        /// Private nested holder whose fields are of types TPrintReportGenerator and TBuildReport,
        /// giving this class references to both types. The fields are visible only inside
        /// TypeReferences.
        /// </summary>
        private static class TypeReferences
        {
            private static TPrintReportGenerator TPrintReportGenerator;
            private static TBuildReport TBuildReport;
        }

        #endregion
    }
}
