/*
 * Forces a long set of application units, headed by the Delphi System unit, to run their static
 * constructors, so that what they set up exists before dependent code runs. Calling the empty
 * Initialize triggers the static constructor, which runs each listed unit's static constructor
 * through InitializeUnit in order and then calls Initialize. Each listed unit initializes its own
 * dependencies first, so this list pulls in a larger graph depth-first, and shared units run once,
 * whichever path reaches them first. A new entry needs only its fully qualified typeof, since the
 * calls do not rely on the using directives.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using MvModelUnit.Units;
using AuditMvViewUnit.Units;
using WordProcessorAttributes.Units;
using ErrorRegistrationUnit.Units;
using AuditReportSveDocumentUnit.Units;
using AuditReportSveFrameUnit.Units;
using MvAptaTestFrameUnit.Units;
using MvAptaTestUnit.Units;
using MvDiagram_AnalysisFrameUnit.Units;
using MvDiagram_AnalysisHeadFrameUnit.Units;
using MvDiagram_AnalysisUnit.Units;
using AttachedFileExtenderUnit.Units;
using AuditWpAttributeUnit.Units;
using AuditWpTemplateAttributeUnit.Units;
using FieldNoteExtenderUnit.Units;
using GenericCheckListDocumentUnit.Units;
using GenericCheckListViewUnit.Units;
using MvAccountReferenceModelUnit.Units;
using MvAssessmentHeadFrameUnit.Units;
using MvAssessmentUnit.Units;
using MvAssesmTopFrameUnit.Units;
using MvAssessmentViewUnit.Units;
using MvAssignmentEntryUnit.Units;
using MvAssignmentEntryViewUnit.Units;
using MvGeneralActionsTopFrameUnit.Units;
using MvOtherInformationTopFrameUnit.Units;
using MvOtherInformationTopUnit.Units;
using MvAuditStepErrorUnit.Units;
using MvAuditStepModelsUnit.Units;
using MvClosingAuditCheckListUnit.Units;
using MvGeneralActionsTopUnit.Units;
using MvClosingAuditCheckListViewUnit.Units;
using MvClosingAuditHeadFrameUnit.Units;
using MvCompanyDescriptionUnit.Units;
using MvCompanyDescriptionViewUnit.Units;
using MvDescriptionListUnit.Units;
using MvDescriptionListViewUnit.Units;
using MvDocumentationGuideUnit.Units;
using MvDocumentationGuideViewUnit.Units;
using MvErrorNotationSummaryDocumentUnit.Units;
using MvErrorNotationSummaryFrameUnit.Units;
using MvEvaluationOfAchievedAuditCheckListDocumentViewUnit.Units;
using MvEvaluationOfAchievedAuditCheckListUnit.Units;
using MvFollowUpCheckListDocumentViewUnit.Units;
using MvFollowUpCheckListUnit.Units;
using MvFundamentalDataUnit.Units;
using MvFundamentalDataViewUnit.Units;
using MvIncommingBalanceUnit.Units;
using MvIncommingBalanceViewUnit.Units;
using MvKeyRatioSummaryReviewUnit.Units;
using MvKeyRatioSummaryReviewViewUnit.Units;
using MvNavigationTreeUnit.Units;
using MvPlanningUnit.Units;
using MvPlanning_BudgetViewUnit.Units;
using MvPlanning_EngagementLetterViewUnit.Units;
using MvPlanning_EvalEmphasisAndMethodViewUnit.Units;
using MvPlanning_EvaluationOfInternalControlViewUnit.Units;
using MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.Units;
using MvPlanning_EventsAndObservationsPlanning2ViewUnit.Units;
using MvPlanning_EventsAndObservationsPlanningViewUnit.Units;
using MvPlanning_InstructionsViewUnit.Units;
using MvPlanning_KeyRatioViewUnit.Units;
using MvPlanning_MaterialityNumberViewUnit.Units;
using MvPlanning_PreparationMeetingViewUnit.Units;
using MvPlanning_RelationLetterViewUnit.Units;
using MvPlanning_RiskAnalysisViewUnit.Units;
using MvPlanning_SelectionViewUnit.Units;
using MvPlanning_SummaryViewUnit.Units;
using MvReviewAccountsHeadFrameUnit.Units;
using MvReviewAccountsUnit.Units;
using MvReviewAccountsViewUnit.Units;
using MvRoutineDescriptionConsiderFrameUnit.Units;
using MvRoutineDescriptionHeadFrameUnit.Units;
using MvRoutineDescriptionUnit.Units;
using MvRoutineDescriptionViewUnit.Units;
using MvStartPlanningeHeadFrameUnit.Units;
using MvStartPlanningHeadUnit.Units;
using MvSummaryJudgeMentListUnit.Units;
using MvSummaryJudgementListViewUnit.Units;
using MvSummaryReviewUnit.Units;
using MvSummaryReviewViewUnit.Units;
using MvWorkPaperUnit.Units;
using MvWorkPaperViewUnit.Units;
using ReRowManagerDocumentUnit.Units;
using MvAnalysisHeadUnit.Units;
using MvAnalysisHeadFrameUnit.Units;
using MvAssesmTopUnit.Units;
using AuditWpUtilsUnit.Units;
using MvCheckListUnit.Units;
using MvCheckListViewUnit.Units;



namespace RegisterNeededDelphiClassesUnit.Units
{
	/// <summary>
	/// Unit source: initializes every unit whose classes must be registered.
	/// </summary>
	public sealed class RegisterNeededDelphiClassesUnit
	{
		/// <summary>
		/// Types declared in unit.
		/// </summary>
		private sealed class UnitTypes
		{
			private TRegisterNeededDelphiClasses TRegisterNeededDelphiClasses;
		}

		/// <summary>
		/// This is the entry point for callers. The first call runs the static constructor, and its
		/// whole list must complete before the call returns. The body is empty, so repeated calls
		/// cost nothing more.
		/// </summary>
		public static void Initialize()
		{
		}
		
		private static void InitializeUnit(Type unitType)
		{
			// If a type is already initialized, the runtime returns immediately; this lets the
			// list here overlap with the lists inside the units it names. If a listed unit's
			// constructor throws, the exception arrives wrapped in TypeInitializationException and
			// stops the list at that entry. Units further down are then left uninitialized by this
			// path, and this type becomes unusable for the rest of the application domain.
			RuntimeHelpers.RunClassConstructor(unitType.TypeHandle);
		}

		/// <summary>
		/// The runtime runs this constructor once, on whichever thread first touches the type.
		/// Other threads that touch the type meanwhile wait for it to finish, so a long chain of
		/// unit initializations here delays them.
		/// </summary>
		static RegisterNeededDelphiClassesUnit()
		{
			// The Delphi System unit is initialized ahead of every application unit in this list,
			// as it is at the head of the lists in the other unit classes.
			InitializeUnit(typeof(Borland.Delphi.Units.System));
			// MvModelUnit comes early, so later entries that also depend on it find it already
			// initialized and skip it. One example is MvReviewAccountsViewUnit, which lists
			// MvModelUnit itself.
			InitializeUnit(typeof(MvModelUnit.Units.MvModelUnit));
			// AuditMvViewUnit also appears in the lists of both MvReviewAccountsViewUnit and
			// MvCheckListViewUnit. Initializing it here, near the top, means those later calls
			// find it done.
			InitializeUnit(typeof(AuditMvViewUnit.Units.AuditMvViewUnit));
			InitializeUnit(typeof(WordProcessorAttributes.Units.WordProcessorAttributes));
			InitializeUnit(typeof(ErrorRegistrationUnit.Units.ErrorRegistrationUnit));
			InitializeUnit(typeof(AuditReportSveDocumentUnit.Units.AuditReportSveDocumentUnit));
			InitializeUnit(typeof(AuditReportSveFrameUnit.Units.AuditReportSveFrameUnit));
			// MvAptaTestFrameUnit is reached before MvAptaTestUnit. If the frame unit's own static
			// constructor needs the other unit, it initializes it itself, and the next line then
			// returns immediately.
			InitializeUnit(typeof(MvAptaTestFrameUnit.Units.MvAptaTestFrameUnit));
			InitializeUnit(typeof(MvAptaTestUnit.Units.MvAptaTestUnit));
			InitializeUnit(typeof(MvDiagram_AnalysisFrameUnit.Units.MvDiagram_AnalysisFrameUnit));
			InitializeUnit(typeof(MvDiagram_AnalysisHeadFrameUnit.Units.MvDiagram_AnalysisHeadFrameUnit));
			InitializeUnit(typeof(MvDiagram_AnalysisUnit.Units.MvDiagram_AnalysisUnit));
			InitializeUnit(typeof(AttachedFileExtenderUnit.Units.AttachedFileExtenderUnit));
			InitializeUnit(typeof(AuditWpAttributeUnit.Units.AuditWpAttributeUnit));
			InitializeUnit(typeof(AuditWpTemplateAttributeUnit.Units.AuditWpTemplateAttributeUnit));
			InitializeUnit(typeof(FieldNoteExtenderUnit.Units.FieldNoteExtenderUnit));
			InitializeUnit(typeof(GenericCheckListDocumentUnit.Units.GenericCheckListDocumentUnit));
			InitializeUnit(typeof(GenericCheckListViewUnit.Units.GenericCheckListViewUnit));
			InitializeUnit(typeof(MvAccountReferenceModelUnit.Units.MvAccountReferenceModelUnit));
			InitializeUnit(typeof(MvAssessmentHeadFrameUnit.Units.MvAssessmentHeadFrameUnit));
			InitializeUnit(typeof(MvAssessmentUnit.Units.MvAssessmentUnit));
			InitializeUnit(typeof(MvAssesmTopFrameUnit.Units.MvAssesmTopFrameUnit));
			InitializeUnit(typeof(MvAssessmentViewUnit.Units.MvAssessmentViewUnit));
			InitializeUnit(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit));
			InitializeUnit(typeof(MvAssignmentEntryViewUnit.Units.MvAssignmentEntryViewUnit));
			InitializeUnit(typeof(MvGeneralActionsTopFrameUnit.Units.MvGeneralActionsTopFrameUnit));
			InitializeUnit(typeof(MvOtherInformationTopFrameUnit.Units.MvOtherInformationTopFrameUnit));
			InitializeUnit(typeof(MvOtherInformationTopUnit.Units.MvOtherInformationTopUnit));
			InitializeUnit(typeof(MvAuditStepErrorUnit.Units.MvAuditStepErrorUnit));
			InitializeUnit(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit));
			InitializeUnit(typeof(MvClosingAuditCheckListUnit.Units.MvClosingAuditCheckListUnit));
			InitializeUnit(typeof(MvGeneralActionsTopUnit.Units.MvGeneralActionsTopUnit));
			InitializeUnit(typeof(MvClosingAuditCheckListViewUnit.Units.MvClosingAuditCheckListViewUnit));
			InitializeUnit(typeof(MvClosingAuditHeadFrameUnit.Units.MvClosingAuditHeadFrameUnit));
			InitializeUnit(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit));
			InitializeUnit(typeof(MvCompanyDescriptionViewUnit.Units.MvCompanyDescriptionViewUnit));
			InitializeUnit(typeof(MvDescriptionListUnit.Units.MvDescriptionListUnit));
			InitializeUnit(typeof(MvDescriptionListViewUnit.Units.MvDescriptionListViewUnit));
			InitializeUnit(typeof(MvDocumentationGuideUnit.Units.MvDocumentationGuideUnit));
			InitializeUnit(typeof(MvDocumentationGuideViewUnit.Units.MvDocumentationGuideViewUnit));
			InitializeUnit(typeof(MvErrorNotationSummaryDocumentUnit.Units.MvErrorNotationSummaryDocumentUnit));
			InitializeUnit(typeof(MvErrorNotationSummaryFrameUnit.Units.MvErrorNotationSummaryFrameUnit));
			InitializeUnit(typeof(MvEvaluationOfAchievedAuditCheckListDocumentViewUnit.Units.MvEvaluationOfAchievedAuditCheckListDocumentViewUnit));
			InitializeUnit(typeof(MvEvaluationOfAchievedAuditCheckListUnit.Units.MvEvaluationOfAchievedAuditCheckListUnit));
			InitializeUnit(typeof(MvFollowUpCheckListDocumentViewUnit.Units.MvFollowUpCheckListDocumentViewUnit));
			InitializeUnit(typeof(MvFollowUpCheckListUnit.Units.MvFollowUpCheckListUnit));
			InitializeUnit(typeof(MvFundamentalDataUnit.Units.MvFundamentalDataUnit));
			InitializeUnit(typeof(MvFundamentalDataViewUnit.Units.MvFundamentalDataViewUnit));
			InitializeUnit(typeof(MvIncommingBalanceUnit.Units.MvIncommingBalanceUnit));
			InitializeUnit(typeof(MvIncommingBalanceViewUnit.Units.MvIncommingBalanceViewUnit));
			InitializeUnit(typeof(MvKeyRatioSummaryReviewUnit.Units.MvKeyRatioSummaryReviewUnit));
			InitializeUnit(typeof(MvKeyRatioSummaryReviewViewUnit.Units.MvKeyRatioSummaryReviewViewUnit));
			InitializeUnit(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit));
			InitializeUnit(typeof(MvPlanningUnit.Units.MvPlanningUnit));
			// The MvPlanning_* view units follow MvPlanningUnit directly, so any of them that list
			// MvPlanningUnit as a dependency find it already initialized.
			InitializeUnit(typeof(MvPlanning_BudgetViewUnit.Units.MvPlanning_BudgetViewUnit));
			InitializeUnit(typeof(MvPlanning_EngagementLetterViewUnit.Units.MvPlanning_EngagementLetterViewUnit));
			InitializeUnit(typeof(MvPlanning_EvalEmphasisAndMethodViewUnit.Units.MvPlanning_EvalEmphasisAndMethodViewUnit));
			InitializeUnit(typeof(MvPlanning_EvaluationOfInternalControlViewUnit.Units.MvPlanning_EvaluationOfInternalControlViewUnit));
			InitializeUnit(typeof(MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.Units.MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit));
			InitializeUnit(typeof(MvPlanning_EventsAndObservationsPlanning2ViewUnit.Units.MvPlanning_EventsAndObservationsPlanning2ViewUnit));
			InitializeUnit(typeof(MvPlanning_EventsAndObservationsPlanningViewUnit.Units.MvPlanning_EventsAndObservationsPlanningViewUnit));
			InitializeUnit(typeof(MvPlanning_InstructionsViewUnit.Units.MvPlanning_InstructionsViewUnit));
			InitializeUnit(typeof(MvPlanning_KeyRatioViewUnit.Units.MvPlanning_KeyRatioViewUnit));
			InitializeUnit(typeof(MvPlanning_MaterialityNumberViewUnit.Units.MvPlanning_MaterialityNumberViewUnit));
			InitializeUnit(typeof(MvPlanning_PreparationMeetingViewUnit.Units.MvPlanning_PreparationMeetingViewUnit));
			InitializeUnit(typeof(MvPlanning_RelationLetterViewUnit.Units.MvPlanning_RelationLetterViewUnit));
			InitializeUnit(typeof(MvPlanning_RiskAnalysisViewUnit.Units.MvPlanning_RiskAnalysisViewUnit));
			InitializeUnit(typeof(MvPlanning_SelectionViewUnit.Units.MvPlanning_SelectionViewUnit));
			InitializeUnit(typeof(MvPlanning_SummaryViewUnit.Units.MvPlanning_SummaryViewUnit));
			InitializeUnit(typeof(MvReviewAccountsHeadFrameUnit.Units.MvReviewAccountsHeadFrameUnit));
			InitializeUnit(typeof(MvReviewAccountsUnit.Units.MvReviewAccountsUnit));
			// MvReviewAccountsUnit was initialized on the line above. When this line runs
			// MvReviewAccountsViewUnit's static constructor, its own InitializeUnit call for
			// MvReviewAccountsUnit returns without rerunning it. Shared units such as MvViewUnit,
			// MvUtilsUnit and AuditStrings have likewise been done once by whichever path reached
			// them first.
			InitializeUnit(typeof(MvReviewAccountsViewUnit.Units.MvReviewAccountsViewUnit));
			InitializeUnit(typeof(MvRoutineDescriptionConsiderFrameUnit.Units.MvRoutineDescriptionConsiderFrameUnit));
			InitializeUnit(typeof(MvRoutineDescriptionHeadFrameUnit.Units.MvRoutineDescriptionHeadFrameUnit));
			InitializeUnit(typeof(MvRoutineDescriptionUnit.Units.MvRoutineDescriptionUnit));
			InitializeUnit(typeof(MvRoutineDescriptionViewUnit.Units.MvRoutineDescriptionViewUnit));
			InitializeUnit(typeof(MvStartPlanningeHeadFrameUnit.Units.MvStartPlanningeHeadFrameUnit));
			InitializeUnit(typeof(MvStartPlanningHeadUnit.Units.MvStartPlanningHeadUnit));
			InitializeUnit(typeof(MvSummaryJudgeMentListUnit.Units.MvSummaryJudgeMentListUnit));
			InitializeUnit(typeof(MvSummaryJudgementListViewUnit.Units.MvSummaryJudgementListViewUnit));
			InitializeUnit(typeof(MvSummaryReviewUnit.Units.MvSummaryReviewUnit));
			InitializeUnit(typeof(MvSummaryReviewViewUnit.Units.MvSummaryReviewViewUnit));
			InitializeUnit(typeof(MvWorkPaperUnit.Units.MvWorkPaperUnit));
			InitializeUnit(typeof(MvWorkPaperViewUnit.Units.MvWorkPaperViewUnit));
			InitializeUnit(typeof(ReRowManagerDocumentUnit.Units.ReRowManagerDocumentUnit));
			InitializeUnit(typeof(MvAnalysisHeadUnit.Units.MvAnalysisHeadUnit));
			InitializeUnit(typeof(MvAnalysisHeadFrameUnit.Units.MvAnalysisHeadFrameUnit));
			InitializeUnit(typeof(MvAssesmTopUnit.Units.MvAssesmTopUnit));
			InitializeUnit(typeof(AuditWpUtilsUnit.Units.AuditWpUtilsUnit));
			InitializeUnit(typeof(MvCheckListUnit.Units.MvCheckListUnit));
			// MvCheckListViewUnit's static constructor lists MvCheckListUnit among its
			// dependencies. With MvCheckListUnit placed just above, that inner call returns at
			// once. Swapping the two lines would only change which path reaches MvCheckListUnit
			// first.
			InitializeUnit(typeof(MvCheckListViewUnit.Units.MvCheckListViewUnit));
			// By this point every unit above has finished initializing, or is part of an
			// initialization still in progress on this thread. Because this type is itself
			// mid-initialization, the call adds nothing.
			RegisterNeededDelphiClassesUnit.Initialize();
		}
	}
}
