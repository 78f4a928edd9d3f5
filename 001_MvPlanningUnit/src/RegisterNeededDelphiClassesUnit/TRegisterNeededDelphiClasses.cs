/*
 * Hands the program's model metaclasses, the frames that display them, two extender factories,
 * three word processor attribute creators and four error handlers to registries that live outside
 * this class. Run is the public entry to that work and calls the four internal steps in a fixed
 * order: extenders, models, views, then the remaining initializations. RegisterModels lists every
 * model that RegisterViews later pairs with a frame, so when Run is the caller each of those
 * models has already gone to RegisterModel before its RegisterGUI call. The remaining members
 * forward Delphi-style object services such as Free, ClassName and InheritsFrom to TObjectHelper.
 */
using System;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace RegisterNeededDelphiClassesUnit
{
	[TUnitName("RegisterNeededDelphiClassesUnit")]
	public partial class TRegisterNeededDelphiClasses
	{
		/// <summary>
		/// Registers two extender factories with the model registry. Each factory's key is not
		/// written here as a literal. It is computed by calling GetUniqueExtenderId on the matching
		/// extender class's metaclass. To add an extender, add one more line of the same form: a
		/// key taken from the new extender class and a fresh factory object.
		/// </summary>
		internal static void RegisterExtenders()
		{
			// The registry is reached through TRegisteredModels.GetInstance with the
			// TRegisteredModels metaclass as its argument, and this call opens every line here and
			// in RegisterModels. The factory type name carries a doubled T,
			// TTAttachedFilesExtenderFactory, and must be used exactly as spelled.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterExtenderFactory(AttachedFileExtenderUnit.TAttachedFilesExtender.GetUniqueExtenderId(AttachedFileExtenderUnit.TAttachedFilesExtender.Meta.Instance), new AttachedFileExtenderUnit.TTAttachedFilesExtenderFactory());
			// The field note factory is keyed by TFieldNoteExtender's id. A new factory object is
			// constructed each time this method runs.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterExtenderFactory(FieldNoteExtenderUnit.TFieldNoteExtender.GetUniqueExtenderId(FieldNoteExtenderUnit.TFieldNoteExtender.Meta.Instance), new FieldNoteExtenderUnit.TFieldNoteExtenderFactory());
		}

		/// <summary>
		/// Passes 105 model metaclasses to RegisterModel, one per line, each as the type's
		/// Meta.Instance rather than as an object of the model. RegisterViews pairs only 80 models
		/// with frames. The other 25 are registered here with no RegisterGUI line, so a model may
		/// be listed here without any frame.
		/// </summary>
		internal static void RegisterModels()
		{
			// The generic checklist model is the first one registered. It has a frame of its own,
			// TGenericCheckListViewFrame, in RegisterViews.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(GenericCheckListDocumentUnit.TGenericCheckListModel.Meta.Instance);
			// The account reference model is registered as a model only. No frame is paired with
			// it in RegisterViews.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAccountReferenceModelUnit.TMvAccountReferenceModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssessmentUnit.TMvAssessmentModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssessmentUnit.TMvAssessMModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssessmentUnit.TMvAccountingNoteModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssessmentUnit.TMvNoteModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssessmentUnit.TMvCashFlowModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssessmentUnit.TMvKoncernModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssessmentUnit.TMvAssessmentHeadModel.Meta.Instance);
			// The assignment entry model is paired with TMvAssignmentEntryFrame in RegisterViews.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssignmentEntryUnit.TMvAssignmentEntryModel.Meta.Instance);
			// The eight MvAuditStepModelsUnit models run from here through TProcessMd. They are
			// registered as models only, and none of them appears in RegisterViews.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TGuidColMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TShortStrMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TPostMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TStepMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TPostTypeMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TCtrlMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TWcgwMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAuditStepModelsUnit.TProcessMd.Meta.Instance);
			// The closing audit head model is registered first. The eleven checklist models after
			// it share TClosingAuditCheckListFrame. TMvClosingAuditCheckListModel from the same
			// unit is registered separately near the end of this method and has no frame.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvClosingAuditHeadModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvAdministrationCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvBookkeepingCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvMoneyCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvEvaluationCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvCommunicationCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvRelatedCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvServiceCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvUsingCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvEventCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvGoingCACheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvStatementCACheckListModel.Meta.Instance);
			// TMvCompanyDescriptionModel has no frame. The nine description models that follow
			// share TMvCompanyDescriptionFrame. KeyRatio and MaterialityNumber, also from
			// MvCompanyDescriptionUnit, are shown by frames from the planning view units.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TBusinessDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.Meta.Instance);
			// "Inregularity" is the spelling of the type name and must be kept when referring to
			// it.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.Meta.Instance);
			// These two company description unit models are paired in RegisterViews with
			// TMvKeyRatioFrame and TMvMaterialityNumberFrame, not with TMvCompanyDescriptionFrame.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TMvKeyRatioModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCompanyDescriptionUnit.TMvMaterialityNumberModel.Meta.Instance);
			// TMvDescriptionListModel is registered without a frame. The eight TAI_ models after
			// it all share TMvDescriptionListFrame.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TMvDescriptionListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_VestedInterest.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_PartnerStanding.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_InternalScrutiny.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_Friendship.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_Fright.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_SelfInterest.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_Other.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDescriptionListUnit.TAI_SummaryJudgement.Meta.Instance);
			// The documentation guide and error notation summary models each have a dedicated
			// frame.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDocumentationGuideUnit.TMvDocumentationGuideModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.Meta.Instance);
			// Of these two models only TMvFirstEACheckListModel is paired with a frame,
			// TEvaluationOfAchievedAuditCheckListFrame. The wider evaluation model is registered
			// without one.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvEvaluationOfAchievedAuditCheckListUnit.TMvEvaluationOfAchievedAuditCheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvEvaluationOfAchievedAuditCheckListUnit.TMvFirstEACheckListModel.Meta.Instance);
			// The follow-up checklist unit also supplies an error handler, which
			// OtherInitializations registers with the error seeker.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvFundamentalDataUnit.TMvFundamentalDataModel.Meta.Instance);
			// "Incomming" is spelled this way in both the unit and the type name.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvIncommingBalanceUnit.TMvIncommingBalanceModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.Meta.Instance);
			// The eight MvNavigationTreeUnit models run from here through TCommandItemMd. They are
			// registered as models only and have no frame.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TItemMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TExternalItemMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TActionItemMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TMvFormItemMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TWorkpaperItemMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TWpItemMd.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TReportToWp.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvNavigationTreeUnit.TCommandItemMd.Meta.Instance);
			// The thirteen planning models from here through TMvSelectionPlanningModel each get
			// their own MvPlanning_ frame. TMvPlanningModel itself is registered later and gets
			// none.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvSummaryPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvRiskAnalysisPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvEvalOfInternalControlPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvEventsAndObservationsPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvPreparationMeetingModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvRelationLetterModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvEngagementLetterModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvEvalEmphasisAndMethodPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvBudgetPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvInstructionsPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvSelectionPlanningModel.Meta.Instance);
			// TMvReviewAccountsModel and TMvReviewAccountsMModel share TMvReviewAccountsFrame. The
			// head model has its own head frame.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvReviewAccountsUnit.TMvReviewAccountsModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvReviewAccountsUnit.TMvReviewAccountsHeadModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvReviewAccountsUnit.TMvReviewAccountsMModel.Meta.Instance);
			// The start planning head model's frame comes from a unit spelled
			// MvStartPlanningeHeadFrameUnit.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvStartPlanningHeadUnit.TMvStartPlanningHeadModel.Meta.Instance);
			// TMvRoutineDescription_Model, with an underscore, is a different type from
			// TMvRoutineDescriptionModel registered further down. Only the underscore type, the
			// head model and the consider model get frames.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvRoutineDescriptionUnit.TMvRoutineDescription_Model.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel.Meta.Instance);
			// The summary judgement list model is spelled with a capital M in its unit name,
			// MvSummaryJudgeMentListUnit.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.Meta.Instance);
			// All three summary review models share TMvSummaryReviewFrame. MvSummaryReviewUnit
			// also provides TFundamentalDataErrorHandler, which is registered in
			// OtherInitializations.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvSummaryReviewUnit.TMvSummaryReviewModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvSummaryReviewUnit.TMvSummaryReviewOneModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvSummaryReviewUnit.TMvSummaryReviewHeadModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvWorkPaperUnit.TMvWorkPaperModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAnalysisHeadUnit.TMvAnalysisHeadModel.Meta.Instance);
			// The audit report, apta test and diagram analysis models all have frames. The one
			// exception is TMvDiagram_AnalysisModel.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAptaTestUnit.TMvAptaTestModel.Meta.Instance);
			// TMvDiagram_AnalysisModel and TMvDiagram_Analysis_Model differ only by an underscore.
			// Only the second one and the head model are paired with frames.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.Meta.Instance);
			// These four models come after the other members of their units. TMvCheckListModel is
			// paired with TMvCheckListViewFrame. TMvPlanningModel, TMvClosingAuditCheckListModel
			// and TMvRoutineDescriptionModel have no frame.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvPlanningUnit.TMvPlanningModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvClosingAuditCheckListUnit.TMvClosingAuditCheckListModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvCheckListUnit.TMvCheckListModel.Meta.Instance);
			// Each of the three "Top" models gets its own frame in the last lines of
			// RegisterViews.
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvAssesmTopUnit.TMvAssesmTopModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvGeneralActionsTopUnit.TMvGeneralActionsTopModel.Meta.Instance);
			MvModelUnit.TRegisteredModels.GetInstance(MvModelUnit.TRegisteredModels.Meta.Instance).RegisterModel(MvOtherInformationTopUnit.TMvOtherInformationTopModel.Meta.Instance);
		}

		/// <summary>
		/// Makes 80 calls to the static TAuditMvView.RegisterGUI. Each call passes a frame
		/// metaclass first and the model metaclass it displays second. One frame may serve several
		/// models: TClosingAuditCheckListFrame is passed eleven times, TMvCompanyDescriptionFrame
		/// nine, TMvDescriptionListFrame eight, TMvAssessmentFrame five, TMvSummaryReviewFrame
		/// three and TMvReviewAccountsFrame two. Every model passed here also appears in
		/// RegisterModels.
		/// </summary>
		internal static void RegisterViews()
		{
			// The argument order is frame, then model. Swapping them would hand RegisterGUI a
			// model metaclass where it expects the frame.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(GenericCheckListViewUnit.TGenericCheckListViewFrame.Meta.Instance, GenericCheckListDocumentUnit.TGenericCheckListModel.Meta.Instance);
			// The assessment head model has a dedicated head frame. The next five lines reuse one
			// TMvAssessmentFrame for five different models.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssessmentHeadFrameUnit.TMvAssessmentHeadFrame.Meta.Instance, MvAssessmentUnit.TMvAssessmentHeadModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssessmentViewUnit.TMvAssessmentFrame.Meta.Instance, MvAssessmentUnit.TMvAssessMModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssessmentViewUnit.TMvAssessmentFrame.Meta.Instance, MvAssessmentUnit.TMvAccountingNoteModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssessmentViewUnit.TMvAssessmentFrame.Meta.Instance, MvAssessmentUnit.TMvNoteModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssessmentViewUnit.TMvAssessmentFrame.Meta.Instance, MvAssessmentUnit.TMvCashFlowModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssessmentViewUnit.TMvAssessmentFrame.Meta.Instance, MvAssessmentUnit.TMvKoncernModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssignmentEntryViewUnit.TMvAssignmentEntryFrame.Meta.Instance, MvAssignmentEntryUnit.TMvAssignmentEntryModel.Meta.Instance);
			// These eleven lines all pass TClosingAuditCheckListFrame, once for each closing audit
			// checklist model registered in RegisterModels.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvAdministrationCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvBookkeepingCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvMoneyCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvEvaluationCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvCommunicationCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvRelatedCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvServiceCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvUsingCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvEventCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvGoingCACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditCheckListViewUnit.TClosingAuditCheckListFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvStatementCACheckListModel.Meta.Instance);
			// The closing audit head model gets its own frame, separate from the checklist frame
			// above.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvClosingAuditHeadFrameUnit.TMvClosingAuditHeadFrame.Meta.Instance, MvClosingAuditCheckListUnit.TMvClosingAuditHeadModel.Meta.Instance);
			// These nine lines reuse TMvCompanyDescriptionFrame. Business and OwnerManagement come
			// last here, although they come earlier in RegisterModels.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TBusinessDescriptionModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame.Meta.Instance, MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel.Meta.Instance);
			// All eight TAI_ models share TMvDescriptionListFrame.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_VestedInterest.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_PartnerStanding.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_InternalScrutiny.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_Friendship.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_Fright.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_SelfInterest.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_Other.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDescriptionListViewUnit.TMvDescriptionListFrame.Meta.Instance, MvDescriptionListUnit.TAI_SummaryJudgement.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDocumentationGuideViewUnit.TMvDocumentationGuideFrame.Meta.Instance, MvDocumentationGuideUnit.TMvDocumentationGuideModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame.Meta.Instance, MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.Meta.Instance);
			// Only the first-EA checklist model is shown with this frame.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvEvaluationOfAchievedAuditCheckListDocumentViewUnit.TEvaluationOfAchievedAuditCheckListFrame.Meta.Instance, MvEvaluationOfAchievedAuditCheckListUnit.TMvFirstEACheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvFollowUpCheckListDocumentViewUnit.TFollowUpCheckListFrame.Meta.Instance, MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvFundamentalDataViewUnit.TMvFundamentalDataFrame.Meta.Instance, MvFundamentalDataUnit.TMvFundamentalDataModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvIncommingBalanceViewUnit.TMvIncommingBalanceFrame.Meta.Instance, MvIncommingBalanceUnit.TMvIncommingBalanceModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvKeyRatioSummaryReviewViewUnit.TMvKeyRatioSummaryReviewFrame.Meta.Instance, MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.Meta.Instance);
			// The planning frames come from MvPlanning_ view units. Each is matched with the
			// MvPlanningUnit model whose name corresponds, one frame per model.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_BudgetViewUnit.TMvPlanning_BudgetFrame.Meta.Instance, MvPlanningUnit.TMvBudgetPlanningModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_EngagementLetterViewUnit.TMvPlanning_EngagementLetterFrame.Meta.Instance, MvPlanningUnit.TMvEngagementLetterModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_EvalEmphasisAndMethodViewUnit.TEvalEmphasisAndMethodPlanningFrame.Meta.Instance, MvPlanningUnit.TMvEvalEmphasisAndMethodPlanningModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_EvaluationOfInternalControlViewUnit.TMvPlanning_EvaluationOfInternalControlFrame.Meta.Instance, MvPlanningUnit.TMvEvalOfInternalControlPlanningModel.Meta.Instance);
			// The unit name MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit contains an extra
			// underscore before "ViewUnit" and must be written that way.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.TEvaluationOfMaterialityAndRiskFrame.Meta.Instance, MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_EventsAndObservationsPlanning2ViewUnit.TMvPlanning_EventsAndObservationsPlanning2Frame.Meta.Instance, MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_EventsAndObservationsPlanningViewUnit.TMvPlanning_EventsAndObservationsPlanningFrame.Meta.Instance, MvPlanningUnit.TMvEventsAndObservationsPlanningModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_InstructionsViewUnit.TMvPlanning_InstructionsFrame.Meta.Instance, MvPlanningUnit.TMvInstructionsPlanningModel.Meta.Instance);
			// These two models are defined in MvCompanyDescriptionUnit but are displayed by frames
			// from the planning view units.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_KeyRatioViewUnit.TMvKeyRatioFrame.Meta.Instance, MvCompanyDescriptionUnit.TMvKeyRatioModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_MaterialityNumberViewUnit.TMvMaterialityNumberFrame.Meta.Instance, MvCompanyDescriptionUnit.TMvMaterialityNumberModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_PreparationMeetingViewUnit.TMvPlanning_PreparationMeetingFrame.Meta.Instance, MvPlanningUnit.TMvPreparationMeetingModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_RelationLetterViewUnit.TMvPlanning_RelationLetterFrame.Meta.Instance, MvPlanningUnit.TMvRelationLetterModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_RiskAnalysisViewUnit.TMvPlanning_RiskAnalysisFrame.Meta.Instance, MvPlanningUnit.TMvRiskAnalysisPlanningModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_SelectionViewUnit.TMvPlanning_SelectionFrame.Meta.Instance, MvPlanningUnit.TMvSelectionPlanningModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvPlanning_SummaryViewUnit.TMvPlanning_SummaryFrame.Meta.Instance, MvPlanningUnit.TMvSummaryPlanningModel.Meta.Instance);
			// The review accounts head model gets a head frame. The next two lines share
			// TMvReviewAccountsFrame.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvReviewAccountsHeadFrameUnit.TMvReviewAccountsHeadFrame.Meta.Instance, MvReviewAccountsUnit.TMvReviewAccountsHeadModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvReviewAccountsViewUnit.TMvReviewAccountsFrame.Meta.Instance, MvReviewAccountsUnit.TMvReviewAccountsModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvReviewAccountsViewUnit.TMvReviewAccountsFrame.Meta.Instance, MvReviewAccountsUnit.TMvReviewAccountsMModel.Meta.Instance);
			// The three routine description frames pair with the consider model, the head model
			// and TMvRoutineDescription_Model, which carries an underscore.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvRoutineDescriptionConsiderFrameUnit.TMvRoutineDescriptionConsiderFrame.Meta.Instance, MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvRoutineDescriptionHeadFrameUnit.TMvRoutineDescriptionHeadFrame.Meta.Instance, MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvRoutineDescriptionViewUnit.TMvRoutineDescriptionFrame.Meta.Instance, MvRoutineDescriptionUnit.TMvRoutineDescription_Model.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAnalysisHeadFrameUnit.TMvAnalysisHeadFrame.Meta.Instance, MvAnalysisHeadUnit.TMvAnalysisHeadModel.Meta.Instance);
			// The frame's unit and class names, MvStartPlanningeHeadFrameUnit and
			// TMvStartplanningheadFrame, use spelling and casing that differ from the model's and
			// must be used as they stand.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvStartPlanningeHeadFrameUnit.TMvStartplanningheadFrame.Meta.Instance, MvStartPlanningHeadUnit.TMvStartPlanningHeadModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvSummaryJudgementListViewUnit.TMvSummaryJudgementListFrame.Meta.Instance, MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.Meta.Instance);
			// These three lines pass TMvSummaryReviewFrame for the plain, head and one-variant
			// summary review models.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvSummaryReviewViewUnit.TMvSummaryReviewFrame.Meta.Instance, MvSummaryReviewUnit.TMvSummaryReviewModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvSummaryReviewViewUnit.TMvSummaryReviewFrame.Meta.Instance, MvSummaryReviewUnit.TMvSummaryReviewHeadModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvSummaryReviewViewUnit.TMvSummaryReviewFrame.Meta.Instance, MvSummaryReviewUnit.TMvSummaryReviewOneModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvWorkPaperViewUnit.TMvWorkPaperFrame.Meta.Instance, MvWorkPaperUnit.TMvWorkPaperModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(AuditReportSveFrameUnit.TAuditReportSveFrame.Meta.Instance, AuditReportSveDocumentUnit.TMvAuditReportSveModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAptaTestFrameUnit.TMvAptaTestFrame.Meta.Instance, MvAptaTestUnit.TMvAptaTestModel.Meta.Instance);
			// The frame is paired with TMvDiagram_Analysis_Model, the underscore variant. The head
			// frame on the next line takes TMvDiagram_AnalysisHead_Model.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDiagram_AnalysisFrameUnit.TMvDiagram_AnalysisFrame.Meta.Instance, MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvDiagram_AnalysisHeadFrameUnit.TMvDiagram_AnalysisHeadFrame.Meta.Instance, MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.Meta.Instance);
			// The checklist frame is paired with TMvCheckListModel, one of the four models
			// registered at the end of RegisterModels.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvCheckListViewUnit.TMvCheckListViewFrame.Meta.Instance, MvCheckListUnit.TMvCheckListModel.Meta.Instance);
			// The three Top frames each pair with the Top model of the same prefix. These are the
			// last view registrations.
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvAssesmTopFrameUnit.TMvAssesmTopFrame.Meta.Instance, MvAssesmTopUnit.TMvAssesmTopModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvGeneralActionsTopFrameUnit.TMvGeneralActionsTopFrame.Meta.Instance, MvGeneralActionsTopUnit.TMvGeneralActionsTopModel.Meta.Instance);
			AuditMvViewUnit.TAuditMvView.RegisterGUI(MvOtherInformationTopFrameUnit.TMvOtherInformationTopFrame.Meta.Instance, MvOtherInformationTopUnit.TMvOtherInformationTopModel.Meta.Instance);
		}

		/// <summary>
		/// Registers three word processor attribute creators, each under a brace-wrapped GUID
		/// string passed as the key, and four error handlers with the error seeker. Adding a
		/// creator means choosing a new key string of the same form and one more RegisterCreator
		/// call.
		/// </summary>
		internal static void OtherInitializations()
		{
			// The key is passed to RegisterCreator as a literal string, so it must match character
			// for character wherever it is looked up.
			WordProcessorAttributes.TWordProcessorAttributeFactory.RegisterCreator("{467B9142-D31F-4FF2-8F1B-C2C6B96F14EF}", new AuditWpAttributeUnit.TAuditWpAttributeCreator());
			WordProcessorAttributes.TWordProcessorAttributeFactory.RegisterCreator("{9B7EB8D6-843E-4125-A0A6-73C86BE4C894}", new AuditWpTemplateAttributeUnit.TAuditWpTemplateAttributeCreator());
			// The error seeker is obtained from TRegisterErrorSeeker.GetInstance on every line. A
			// new handler object is constructed for each Register call.
			ErrorRegistrationUnit.TRegisterErrorSeeker.GetInstance().Register(new MvAuditStepErrorUnit.TAuditStepErrorHandler());
			// This handler comes from MvSummaryReviewUnit, even though its name refers to
			// fundamental data.
			ErrorRegistrationUnit.TRegisterErrorSeeker.GetInstance().Register(new MvSummaryReviewUnit.TFundamentalDataErrorHandler());
			// The row manager handler comes from ReRowManagerDocumentUnit, which has no model
			// registered in this class.
			ErrorRegistrationUnit.TRegisterErrorSeeker.GetInstance().Register(new ReRowManagerDocumentUnit.TRowManagerErrorHandler());
			ErrorRegistrationUnit.TRegisterErrorSeeker.GetInstance().Register(new MvFollowUpCheckListUnit.TFollowUpCheckListErrorHandler());
			// The third attribute creator is registered after the error handlers and uses its own
			// distinct key string.
			WordProcessorAttributes.TWordProcessorAttributeFactory.RegisterCreator("{FBDEAE1D-93B7-4C18-A04F-E534869127F7}", new AuditWpUtilsUnit.TReWordProcessorAttributeCreator());
		}

		/// <summary>
		/// Runs the four internal registration steps. Because they are internal, code outside this
		/// assembly reaches them only through this method. RegisterModels runs before
		/// RegisterViews, so each model reaches RegisterModel before it is paired with a frame. The
		/// class holds no flag, so a second call to Run repeats every registration call, and the
		/// registries decide what happens to duplicates.
		/// </summary>
		public static void Run()
		{

			// Extender factories are registered first, before any model goes to the same registry.
			RegisterExtenders();

			// Models are registered before views.
			RegisterModels();

			// Frame-to-model pairs are registered after the models they name.
			RegisterViews();

			// Attribute creators and error handlers are registered last.
			OtherInitializations();

		}
		/// <summary>
		/// Forwards to TObjectHelper.Free with this instance. All registration work is static, so
		/// no instance is needed to call Run.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Returns the runtime metaclass of this instance through TObjectHelper. The attribute
		/// marks the return type as the TClass alias.
		/// </summary>
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// This and the following static methods take the metaclass as an explicit Self parameter
		/// of type Meta and forward it unchanged to TObjectHelper. This one returns the class name.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string ClassName(Meta Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		/// <summary>
		/// Compares the class name of Self with Name. The comparison itself is done by
		/// TObjectHelper.ClassNameIs.
		/// </summary>
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(Meta Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>
		/// Returns the parent metaclass of Self through the helper, typed as the TClass alias.
		/// </summary>
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(Meta Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		/// <summary>
		/// Returns the System.Type that TObjectHelper gives for Self.
		/// </summary>
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(Meta Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		/// Tests whether Self inherits from AClass by forwarding both arguments to the helper.
		/// </summary>
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(Meta Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <summary>
		/// Looks up a method by AName. The result is a reflection MemberInfo rather than a raw
		/// address.
		/// </summary>
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(Meta Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		/// <summary>
		/// Performs the reverse of MethodAddress: it passes a MemberInfo and gets back the method's
		/// name from the helper.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string MethodName(Meta Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Looks up the field named AName on this instance through TObjectHelper and returns it as
		/// an object.
		/// </summary>
		public System.Object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by reference so that the helper's dispatch can write back to the
		/// caller's variable.
		/// </summary>
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
