/*
 * When this class is first accessed, its static constructor runs the static initializers of a
 * long, fixed sequence of units: System and SysUtils, then the model and base units, then the
 * navigation, company, storage and data units, then the Mv document units down to
 * MvEvaluationOfAchievedAuditCheckListUnit. After that it calls an empty InitializeUnit hook. Of
 * the runtime library it forces only System, SysUtils and StrUtils, and no form or control unit.
 * Each RunClassConstructor call returns at once for a unit that is already initialized. So a unit
 * reached earlier through another unit's initializer keeps that earlier position, not the one
 * written here.
 */
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using ReTypes;
using CountrySpecificBaseUnit;
using MvNavigationTreeUnit;
using MvCompanyDescriptionUnit;
using NavigationViewTypesUnit;
using BaseAppStorageUnit;
using Borland.Vcl.Units;
using CompDataUnit;
using AuditBasicUnit;
using MvFundamentalDataUnit;
using MvDescriptionListUnit;
using MvPlanningUnit;
using MvRoutineDescriptionUnit;
using MvWorkPaperUnit;
using MvDocumentationGuideUnit;
using MvUtilsUnit;
using AttachedFileExtenderUnit;
using MvAssignmentEntryUnit;
using MvCheckListUnit;
using MvClosingAuditCheckListUnit;
using MvIncommingBalanceUnit;
using MvSummaryReviewUnit;
using MvAssessmentUnit;
using MvReviewAccountsUnit;
using MvErrorNotationSummaryDocumentUnit;
using MvKeyRatioSummaryReviewUnit;
using MvEvaluationOfAchievedAuditCheckListUnit;

namespace CountrySpecificEnuUnit.Units
{
    public sealed class CountrySpecificEnuUnit
    {
        /// <summary>
        /// With an explicit static constructor the type is not marked beforefieldinit. So this runs
        /// exactly at the first static member access or instance creation, not at some earlier
        /// moment of the runtime's choosing.
        /// </summary>
        static CountrySpecificEnuUnit()
        {
            // Returns immediately: the runtime sees this type's initializer already running on the
            // current thread.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificEnuUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            // MvModelUnit, ReTypes and CountrySpecificBaseUnit are forced before every other
            // project unit in this list. Their static state is therefore set up before the
            // navigation, company and storage units initialize.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReTypes.Units.ReTypes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CountrySpecificBaseUnit.Units.CountrySpecificBaseUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            // StrUtils sits between BaseAppStorageUnit and CompDataUnit. It is first initialized
            // here only if none of the earlier units' own initializers already forced it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CompDataUnit.Units.CompDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit).TypeHandle);
            // MvPlanningUnit follows MvFundamentalDataUnit and MvDescriptionListUnit. Each Mv unit
            // from here to the end of the list starts in the order written, unless an earlier
            // initializer already ran it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCheckListUnit.Units.MvCheckListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvIncommingBalanceUnit.Units.MvIncommingBalanceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryReviewUnit.Units.MvSummaryReviewUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAssessmentUnit.Units.MvAssessmentUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvReviewAccountsUnit.Units.MvReviewAccountsUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorNotationSummaryDocumentUnit.Units.MvErrorNotationSummaryDocumentUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvKeyRatioSummaryReviewUnit.Units.MvKeyRatioSummaryReviewUnit).TypeHandle);
            // Last unit in the chain; nothing else is forced between it and the InitializeUnit
            // call.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvEvaluationOfAchievedAuditCheckListUnit.Units.MvEvaluationOfAchievedAuditCheckListUnit).TypeHandle);
            InitializeUnit();
        }

        /// <summary>
        /// Public and empty, so calling it adds no work. Its only effect from outside is to trigger
        /// the static constructor on first use.
        /// </summary>
        public static void InitializeUnit()
        {
        }

        /// <summary>
        /// Holds a single private static field of type TEnuCountrySpecific. It starts as null and
        /// can be seen only inside this nested class.
        /// </summary>
        private static class UnitTypes
        {
            private static TEnuCountrySpecific TEnuCountrySpecific;
        }
    }
}
