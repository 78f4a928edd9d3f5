/*
 * Holds three string constants and, the first time the class is used, makes sure the static
 * constructors of more than fifty other unit classes have run, in the order listed, before it
 * calls its own initialization hook. The constants are compile-time values, so reading them never
 * starts that chain; touching a non-const static member such as initialization() does. A unit
 * listed earlier is fully set up before a later one starts, except where two units name each
 * other, as the top units and their frame units do. The only other state is one private static
 * field inside a nested static class.
 */
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.System;
using Borland.Vcl;

namespace CountrySpecificDanUnit
{
    namespace Units
    {

        /// <summary>
        /// Sealed and with no instance members, so all use goes through its constants and static
        /// members. Because it declares an explicit static constructor, the runtime runs that
        /// constructor at the first access to a non-const static member or the first instance
        /// creation, and not earlier.
        /// </summary>
        public sealed class CountrySpecificDanUnit
        {
            /// <summary>
            /// Kept as a const, so its text is copied into each caller at compile time. A caller in
            /// another assembly keeps the old text until that caller is rebuilt.
            /// </summary>
            public const string cTaTestPageCaption = "Transaktionsanalyse - test af posteringer";
            /// <summary>
            /// Handed to callers as plain text with no check here, so they receive exactly these
            /// characters. Changing it needs callers rebuilt, for the same reason as the caption
            /// above.
            /// </summary>
            public const string cDefaultDanWpTemplate = "WWSystem.001";
            /// <summary>
            /// A GUID in braced form stored as a string rather than a System.Guid, so any
            /// comparison against it is a string comparison. For example, the same GUID written
            /// without braces or in lower case would not be equal to it as a string.
            /// </summary>
            public const string cSettingsToAuditReportGUID = "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}";

            /// <summary>
            /// The calls below run one after another on the thread that first touched the class.
            /// The runtime makes other threads that touch the class meanwhile wait until this
            /// constructor has finished.
            /// </summary>
            static CountrySpecificDanUnit() // Embedded static constructor run when needed
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificDanUnit).TypeHandle);
                // RunClassConstructor does nothing for a type whose static constructor already
                // ran. If that constructor throws, the error surfaces here as
                // TypeInitializationException, which ends this constructor early and skips the
                // remaining units and initialization(). After that, every later access to this
                // class throws the same way.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SiChartOfAccount.Units.SiChartOfAccount).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReSimpleTypesUnit.Units.ReSimpleTypesUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportDanFrameUnit.Units.AuditReportDanFrameUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCheckListUnit.Units.MvCheckListUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
                // Initializing this unit also pulls in MvAssesmTopFrameUnit, whose own list names
                // MvAssesmTopUnit back. The runtime lets that inner call return at once on this
                // thread, so the frame unit completes before MvAssesmTopUnit does.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssesmTopUnit.Units.MvAssesmTopUnit).TypeHandle);
                // Same pairing as the line above: MvGeneralActionsTopFrameUnit completes inside
                // MvGeneralActionsTopUnit's initialization, and MvGeneralActionsTopUnit completes
                // after it.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvGeneralActionsTopUnit.Units.MvGeneralActionsTopUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvIncommingBalanceUnit.Units.MvIncommingBalanceUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssessmentUnit.Units.MvAssessmentUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvOtherInformationTopUnit.Units.MvOtherInformationTopUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvReviewAccountsUnit.Units.MvReviewAccountsUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorNotationSummaryDocumentUnit.Units.MvErrorNotationSummaryDocumentUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvKeyRatioSummaryReviewUnit.Units.MvKeyRatioSummaryReviewUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEvaluationOfAchievedAuditCheckListUnit.Units.MvEvaluationOfAchievedAuditCheckListUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListDocumentUnit.Units.GenericCheckListDocumentUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvStartPlanningHeadUnit.Units.MvStartPlanningHeadUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvFollowUpCheckListUnit.Units.MvFollowUpCheckListUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgeMentListUnit.Units.MvSummaryJudgeMentListUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportDanDocumentUnit.Units.AuditReportDanDocumentUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAptaTestUnit.Units.MvAptaTestUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDiagram_AnalysisUnit.Units.MvDiagram_AnalysisUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAnalysisHeadUnit.Units.MvAnalysisHeadUnit).TypeHandle);
                // Last dependency in the list. Moving entries in this list changes which unit's
                // static setup runs first, which matters wherever one unit's static constructor
                // reads state that another one sets.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

                // Initialize unit
                initialization();
            }

            /// <summary>
            /// Runs only after every listed unit has been initialized. Because it is public, an
            /// outside caller that reaches it before anything else first triggers the static
            /// constructor, which calls it once, and then the caller's own call runs it a second
            /// time.
            /// </summary>
            public static void initialization()
            {
            }

            // Real class, static class or enum declarations
            private static class CountrySpecificDanUnit_Private
            {
                /// <summary>
                /// Declared in a private nested class, so only code inside
                /// CountrySpecificDanUnit_Private can refer to it. Until something assigns it, it
                /// holds the default value of its type.
                /// </summary>
                private static TDanCountrySpecific TDanCountrySpecific;
            }
        }
    }
}
