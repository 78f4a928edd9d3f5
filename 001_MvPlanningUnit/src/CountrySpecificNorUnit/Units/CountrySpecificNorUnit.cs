/*
 * Forces the class constructors of a fixed list of other units to run, in the listed order, the
 * first time CountrySpecificNorUnit itself is initialized, and publishes three string constants.
 * The static constructor walks the list with RuntimeHelpers.RunClassConstructor. The CLR runs each
 * type's class constructor at most once, so a type that an earlier caller has already initialized
 * is passed over, and entries further down find it ready. Calling the empty ctn method from
 * elsewhere is what starts the chain, because calling a static method of this class runs its
 * static constructor first. Reading one of the constants does not start it.
 */
namespace CountrySpecificNorUnit.Units
{
    #region Uses

    using global::System;

    #endregion

    public sealed class CountrySpecificNorUnit 
    {
        #region Const Definition Part
        /// <summary>
        /// Caption text in Norwegian. As a const, its value is copied into each compiled caller, so
        /// changes reach other assemblies only after they are rebuilt.
        /// </summary>
        public const String cTaTestPageCaption = "Transaksjonsanalyse - Test av konteringsmønster";
        /// <summary>
        /// Kept as a const string exactly as written; nothing in this class parses or checks it, so
        /// callers that match or split it depend on this spelling.
        /// </summary>
        public const String cDefaultNorWpTemplate = "WWSystem.001";
        /// <summary>
        /// A brace-wrapped GUID held as a plain string, not a System.Guid. An ordinal comparison
        /// against it is sensitive to the braces and to the upper-case hex digits. Guid.Parse
        /// accepts this braced format.
        /// </summary>
        public const String cSettingsToAuditReportGUID = "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}";
        #endregion

        #region Statics Constructor
        /// <summary>
        /// Runs once per process, under the CLR's type-initialization lock, so another thread that
        /// touches this class waits until the whole list has finished. If a listed constructor
        /// throws, the exception surfaces as a TypeInitializationException, this constructor fails
        /// too, and every later use of the class rethrows that failure.
        /// </summary>
        static CountrySpecificNorUnit()
        {
            // This constructor is already running on the current thread, so naming this class
            // returns at once without re-entering and has no effect on the order.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificNorUnit).TypeHandle);
            // From here on, order matters. A type that is not yet initialized has its constructor
            // run at this point, including any units that constructor lists itself, before the
            // next entry is reached.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccount.Units.SiChartOfAccount).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
            // AuditReportNorFrameUnit is reached here, well before AuditReportNorDocumentUnit
            // further down, so the frame unit is initialized first unless some other constructor
            // has already reached one of them.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportNorFrameUnit.Units.AuditReportNorFrameUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCheckListUnit.Units.MvCheckListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvOtherInformationTopUnit.Units.MvOtherInformationTopUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvIncommingBalanceUnit.Units.MvIncommingBalanceUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssessmentUnit.Units.MvAssessmentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvReviewAccountsUnit.Units.MvReviewAccountsUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorNotationSummaryDocumentUnit.Units.MvErrorNotationSummaryDocumentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvKeyRatioSummaryReviewUnit.Units.MvKeyRatioSummaryReviewUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEvaluationOfAchievedAuditCheckListUnit.Units.MvEvaluationOfAchievedAuditCheckListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListDocumentUnit.Units.GenericCheckListDocumentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvStartPlanningHeadUnit.Units.MvStartPlanningHeadUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvFollowUpCheckListUnit.Units.MvFollowUpCheckListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgeMentListUnit.Units.MvSummaryJudgeMentListUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDiagram_AnalysisUnit.Units.MvDiagram_AnalysisUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportNorDocumentUnit.Units.AuditReportNorDocumentUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAptaTestUnit.Units.MvAptaTestUnit).TypeHandle);
            // MvAnalysisHeadUnit's constructor also lists Borland.Vcl.Units.Classes. Once that
            // constructor has completed, the next entry finds Classes already initialized and does
            // nothing.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAnalysisHeadUnit.Units.MvAnalysisHeadUnit).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

            // ctn is empty, so this call returns without doing any work or restarting
            // initialization.
            ctn();
            
        }

        /// <summary>
        /// Does nothing itself. A call to CountrySpecificNorUnit.ctn() from other code makes the
        /// CLR run the static constructor first, and with it the full list, once.
        /// </summary>
        public static  void ctn() { }

        #endregion

        #region Type References

        /// <summary>
        /// Private nested holder whose field is of type TNorCountrySpecific, so this class carries
        /// a reference to that type. The field is private to TypeReferences and stays at its
        /// default null.
        /// </summary>
        private static class TypeReferences
        {
            private static TNorCountrySpecific TNorCountrySpecific;
        }

        #endregion
    }
}
