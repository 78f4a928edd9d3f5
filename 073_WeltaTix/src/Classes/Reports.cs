/*
 * Maps an audit form model, found through the address of a navigation tree item, to the printout
 * object that renders it, then previews it, prints it or merges it into another report. The
 * tree-item Print and PrintNoPageBreakReportPart go through GetReportFromTreeNode. That method
 * resolves the storage unit and the stored model from the item's address and passes the model to
 * GetReport, which picks a printout class by exact runtime type. The resulting printout goes to
 * the TReportGeneratorManager singleton. The word-processor Print overload skips that lookup and
 * wraps the model directly in a TWpReport. ReportsSve adds one model type to the dispatch and
 * returns print settings without the text-comment option.
 */
namespace WeltaTix.Classes
{
    using AuditFormMdUnit;
    using AuditPrint;
    using AuditReportSveDocumentUnit;
    using AuditStorageUnit;
    using Borland.Vcl.Units;
    using GenericCheckListDocumentUnit;
    using CyveviaSystemTypes;
    using CYVEVIAMessagesUnit;
    using MvAnalysisHeadUnit;
    using MvAptaTestUnit;
    using MvAssesmTopUnit;
    using MvAssessmentUnit;
    using MvAssignmentEntryUnit;
    using MvClosingAuditCheckListUnit;
    using MvCompanyDescriptionUnit;
    using MvDescriptionListUnit;
    using MvDiagram_AnalysisUnit;
    using MvDocumentationGuideUnit;
    using MvErrorNotationSummaryDocumentUnit;
    using MvEvaluationOfAchievedAuditCheckListUnit;
    using MvFollowUpCheckListUnit;
    using MvFundamentalDataUnit;
    using MvGeneralActionsTopUnit;
    using MvIncommingBalanceUnit;
    using MvKeyRatioSummaryReviewUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using MvOtherInformationTopUnit;
    using MvPlanningUnit;
    using MvReviewAccountsUnit;
    using MvRoutineDescriptionUnit;
    using MvSummaryJudgeMentListUnit;
    using MvSummaryReviewUnit;
    using MvUtilsUnit;
    using MvWorkPaperUnit;
    using PrintFundamentalDataUnit;
    using System;
    using WordProcessorModelUnit;
    /// <summary>
    /// Implements AuditPrint_FormToReport.IReports and declares no fields, so every call works only
    /// from its arguments and the storage unit it finds.
    /// </summary>
    public class Reports : AuditPrint_FormToReport.IReports
    {
        /// <summary>
        /// Virtual so a subclass can claim extra model types before falling back to this chain, as
        /// ReportsSve does. Each branch builds its printout from the same four arguments.
        /// TMvEvalOfInternalControlPlanningModel deliberately yields null, the same as an unlisted
        /// type. TMvSummaryReviewOneModel and TMvSummaryReviewModel both produce a
        /// TPrintSummaryReviewOneDoc.
        /// </summary>
        protected virtual TAuditMvPrintout GetReport(TAuditFormMd AuditFormMd, string ReportName, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
        {
            // Every test compares the exact runtime type, so at most one branch can match and the
            // order of branches does not change the result. A subclass of a listed model matches
            // nothing and gets null. For example, a model whose runtime type is TMvNoteModel lands
            // on the TMvNoteModel branch and gets a TPrintNote built with the caption, storage
            // unit, tree item and address it was given. A null AuditFormMd throws
            // NullReferenceException at this first GetType call.
            if (AuditFormMd.GetType() == typeof(TMvFundamentalDataModel))
                return new TPrintFundamentalData(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvWorkPaperModel))
                return new RePrintWorkPaperUnit.TPrintWorkPaper(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvErrorNotationSummaryModel))
                return new PrintErrorNotationSummaryUnit.TPrintErrorNotationSummary(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvSummaryPlanningModel))
                return new PrintPlanningUnit.TPrintSummaryPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvRiskAnalysisPlanningModel))
                return new PrintPlanningUnit.TPrintRiskAnalysisPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvEvalOfInternalControlPlanningModel))
                return null;
            else if (AuditFormMd.GetType() == typeof(TMvEventsAndObservationsPlanningModel))
                return new PrintPlanningUnit.TPrintEventsAndObservationsPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvEventsAndObservationsPlanning2Model))
                return new PrintPlanningUnit.TPrintEventsAndObservationsPlanning2(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvPreparationMeetingModel))
                return new PrintPlanningUnit.TPrintPreparationMeeting(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvRelationLetterModel))
                return new PrintPlanningUnit.TPrintRelationLetter(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(MvPlanningUnit.TMvEngagementLetterModel))
                return new PrintPlanningUnit.TPrintEngagementLetter(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvEvalOfMaterialityAndRiskPlanningModel))
                return new PrintPlanningUnit.TPrintEvalOfMaterialityAndRiskPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvEvalEmphasisAndMethodPlanningModel))
                return new PrintPlanningUnit.TPrintEvalEmphasisAndMethodPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvBudgetPlanningModel))
                return new PrintPlanningUnit.TPrintBudgetPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvInstructionsPlanningModel))
                return new PrintPlanningUnit.TPrintInstructionsPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvSelectionPlanningModel))
                return new PrintPlanningUnit.TPrintSelectionPlanning(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TGenericCheckListModel))
                return new PrintGenericCheckListUnit.TPrintGenericCheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvClosingAuditHeadModel))
                return new PrintClosingAuditCheckListUnit.TPrintClosingAuditHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvAdministrationCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintAdministrationCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvBookkeepingCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintBookkeepingCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvMoneyCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintMoneyCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvUsingCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintUsingCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvEventCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintEventCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvStatementCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintStatementCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvEvaluationCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintEvaluationCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvCommunicationCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintCommunicationCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvRelatedCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintRelatedCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvServiceCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintServiceCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvGoingCACheckListModel))
                return new PrintClosingAuditCheckListUnit.TPrintGoingCACheckList(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvRoutineDescriptionHeadModel))
                return new PrintRoutineDescriptionUnit.TPrintRoutineDescriptionHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvRoutineDescription_Model))
                return new PrintRoutineDescriptionUnit.TPrintRoutineDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvRoutineDescriptionConsiderModel))
                return new PrintRoutineDescriptionUnit.TPrintRoutineDescriptionConsider(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvDocumentationGuideModel))
                return new PrintDocumentationGuideUnit.TPrintDocumentationGuide(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TSummaryCompanyDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintSummaryCompanyDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TBusinessDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintBusinessDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TOwnerManagementDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintOwnerManagementDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TPlainCompanyDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintPlainCompanyDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TBookkeepingPrinciplesCompanyDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintBookkeepingPrinciplesCompanyDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TInformationSystemCompanyDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintInformationSystemCompanyDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvMaterialityNumberModel))
                return new PrintCompanyDescriptionUnit.TPrintMaterialityNumber(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TItEnvironmentCompanyDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintItEnvironmentCompanyDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TInregularityAndErrorsCompanyDescriptionModel))
                return new PrintCompanyDescriptionUnit.TPrintInregularityAndErrorsCompanyDescription(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvKeyRatioModel))
                return new PrintCompanyDescriptionUnit.TPrintKeyRatio(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvAptaTestModel))
                return new PrintMvAptaTestUnit.TPrintMvAptaTest(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_SummaryJudgement))
                return new PrintDescriptionListUnit.TPrintAI_SummaryJudgement(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_VestedInterest))
                return new PrintDescriptionListUnit.TPrintAI_VestedInterest(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_InternalScrutiny))
                return new PrintDescriptionListUnit.TPrintAI_InternalScrutiny(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_PartnerStanding))
                return new PrintDescriptionListUnit.TPrintAI_PartnerStanding(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_Friendship))
                return new PrintDescriptionListUnit.TPrintAI_Friendship(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_Fright))
                return new PrintDescriptionListUnit.TPrintAI_Fright(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_SelfInterest))
                return new PrintDescriptionListUnit.TPrintAI_SelfInterest(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TAI_Other))
                return new PrintDescriptionListUnit.TPrintAI_Other(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvSummaryJudgementListModel))
                return new PrintSummaryJudgement.TPrintSummaryJudgement(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvAssignmentEntryModel))
                return new PrintAssignmentEntryUnit.TPrintAssignmentEntry(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvAssessMModel))
                return new PrintAssessmentUnit.TPrintAssessM(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvAccountingNoteModel))
                return new PrintAssessmentUnit.TPrintAccountingNote(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvNoteModel))
                return new PrintAssessmentUnit.TPrintNote(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvCashFlowModel))
                return new PrintAssessmentUnit.TPrintCashFlow(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvKoncernModel))
                return new PrintAssessmentUnit.TPrintKoncern(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvAssessmentHeadModel))
                return new PrintAssessmentUnit.TPrintAssessmentHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvSummaryReviewHeadModel))
                return new PrintSummaryReviewUnit.TPrintSummaryReviewHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvSummaryReviewOneModel))
                return new PrintSummaryReviewUnit.TPrintSummaryReviewOneDoc(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvSummaryReviewModel))
                return new PrintSummaryReviewUnit.TPrintSummaryReviewOneDoc(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvFollowUpCheckListModel))
                return new PrintFollowUpUnit.TPrintFollowUP(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            
            else if (AuditFormMd.GetType() == typeof(TMvDiagram_Analysis_Model))
                return new PrintDiagram_AnalysisUnit.TPrintDiagram_Analysis(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvDiagram_AnalysisHead_Model))
                return new PrintDiagram_AnalysisUnit.TPrintDiagram_AnalysisHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvKeyRatioSummaryReviewModel))
                return new PrintKeyRatioSummaryReviewUnit.TPrintKeyRatioSummaryReview(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvFirstEACheckListModel))
                return new PrintEvaluationOfAchievedAuditUnit.TPrintEvaluationOfAchievedAudit(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvIncommingBalanceModel))
                return new PrintIncommingBalanceUnit.TPrintIncommingBalance(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvReviewAccountsHeadModel))
                return new PrintReviewAccountsUnit.TPrintReviewAccountsHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(MvStartPlanningHeadUnit.TMvStartPlanningHeadModel))
                return new PrintStartPlanningHeadUnit.TPrintStartPlanningHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            
            else if (AuditFormMd.GetType() == typeof(TMvReviewAccountsMModel))
                return new PrintReviewAccountsUnit.TPrintReviewAccounts(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else if (AuditFormMd.GetType() == typeof(TMvAnalysisHeadModel))
            {
                // These braced branches cover the head and top models of analysis, other
                // information, assessment and general actions. They work like the rest: one
                // printout class per exact model type.
                return new PrintAnalysisHeadUnit.TPrintAnalysisHead(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            }
            else if (AuditFormMd.GetType() == typeof(TMvOtherInformationTopModel))
            {
                return new PrintOtherInformationTopUnit.TPrintOtherInformationTop(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            }
            else if (AuditFormMd.GetType() == typeof(TMvAssesmTopModel))
            {
                return new PrintAssesmTopUnit.TPrintAssesmTop(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            }
            else if (AuditFormMd.GetType() == typeof(TMvGeneralActionsTopModel))
            {
                // Falling past this last branch returns null. GetReportFromTreeNode passes that
                // null up, and the tree-item Print and PrintNoPageBreakReportPart then do nothing.
                // Unlike the missing-model case, the user sees no message for an unmapped type.
                return new PrintGeneralActionsTopUnit.TPrintGeneralActionsTop(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            }
            else
                return null;
        }

        /// <summary>
        /// Turns a tree item into a printout. It can return null three ways: silently when no
        /// TAuditStorageUnit is found, with an error message when no model exists at the item's
        /// address, and silently when GetReport has no printout for the model's type.
        /// </summary>
        protected TAuditMvPrintout GetReportFromTreeNode(TMvFormItemMd MvFormItemMd)
        {
            // The address is the key into the storage unit's ModelManager. The message below tells
            // the user that the page has to be opened to activate it.
            string MvAddress = MvFormItemMd.GetMvAddress();
            // The `as` cast gives null when the unit found is some other TBaseAppStorageUnit type.
            // Both address checks are then skipped, and the final else returns null with no
            // message.
            TAuditStorageUnit AppStorageUnit = TMvUtil.GetAppStorageUnitFromModel(MvFormItemMd) as TAuditStorageUnit;
            if (AppStorageUnit != null && AppStorageUnit.ModelManager.GetModelWithAddress(MvAddress) == null)
            {
                // SysUtils.Format puts the item's caption in place of %0:S. The Swedish text tells
                // the user the page does not exist and must be visited to activate it. Callers
                // then receive null and print nothing.
                TMEPMessages.ErrMsg(TErrMsgKind.EkEx, 6785, SysUtils.Format("\"%0:S\" existerar inte. Du måste gå in på sidan för att aktivera den.", new string[] { MvFormItemMd.Caption }), "", "");
                return null;
            }
            else if (AppStorageUnit != null)
            {
                // Looks the model up again by address instead of reusing the check above. If the
                // stored model is not a TAuditFormMd, the cast gives null and GetReport throws at
                // its first GetType call.
                TAuditFormMd MvFormItem = AppStorageUnit.ModelManager.GetModelWithAddress(MvFormItemMd.GetMvAddress()) as TAuditFormMd;
                // The caption becomes the report name and the address becomes FormAddress, so the
                // printout gets both its title and the location of its model.
                return GetReport(MvFormItem, MvFormItemMd.Caption, AppStorageUnit, MvFormItemMd, MvFormItemMd.GetMvAddress());
            }
            else
                return null;
        }
        /// <summary>
        /// A null printout means nothing happens. For a missing model, the error has already been
        /// shown. For example, NoOfPrintOuts = 3 with any behaviour other than FrmPrintPreview
        /// prints the same printout three times. With FrmPrintPreview it is previewed once and the
        /// count is ignored.
        /// </summary>
        public void Print(TMvFormItemMd MvFormItemMd, TReportBehaviour ReportBehaviour, int NoOfPrintOuts)
        {
            TAuditMvPrintout Report = GetReportFromTreeNode(MvFormItemMd);
            if (Report != null)
            {
                // Only FrmPrintPreview leads to a preview. Every other TReportBehaviour value
                // prints.
                if (ReportBehaviour == TReportBehaviour.FrmPrintPreview)
                    ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(Report);
                else
                {
                    // The one printout instance is sent once per copy rather than rebuilt each
                    // time. A count of zero or less prints nothing.
                    for (int i = 0; i < NoOfPrintOuts; i++)
                        ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(Report, null);
                }
            }
        }
        /// <summary>
        /// No type dispatch and no model lookup happen here. The printout is always a TWpReport
        /// built directly from the given storage unit and word processor model.
        /// </summary>
        public void Print(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TWordProcessorModel WpModel, TReportBehaviour ReportBehaviour, int NoOfPrintOuts)
        {
            WpReportUnit.TWpReport Report = new WpReportUnit.TWpReport(AppStorageUnit, WpModel);
            if (Report != null)
            {
                // Uses the same preview/print rule as the tree-item overload: one preview, or
                // NoOfPrintOuts print jobs.
                if (ReportBehaviour == TReportBehaviour.FrmPrintPreview)
                    ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(Report);
                else
                {
                    for (int i = 0; i < NoOfPrintOuts; i++)
                        ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(Report, null);
                }
            }
        }
        /// <summary>
        /// Builds the tree item's own printout and has it render into the caller's Report instead
        /// of into a document of its own.
        /// </summary>
        public void PrintNoPageBreakReportPart(TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            // The printout is built before Report is checked. So even when Report is null, a
            // missing model still raises the error message from GetReportFromTreeNode.
            TAuditMvPrintout ReportForPrint = GetReportFromTreeNode(MvFormItemMd);
            // Both sides must exist: the part to render and the report that receives it. If either
            // is null, nothing happens.
            if (Report != null && ReportForPrint != null)
            {
                TAuditStorageUnit AppStorageUnit = TMvUtil.GetAppStorageUnitFromModel(MvFormItemMd) as TAuditStorageUnit;
                // Direction matters. ReportForPrint is the part being rendered, and Report is the
                // container it is written into.
                ReportForPrint.PrintNoPageBreakReportPart(MvFormItemMd, Report);
            }
        }
        /// <summary>
        /// Returns a fresh TAuditPrintSettings on each call, so a caller can change Options without
        /// affecting settings handed out elsewhere.
        /// </summary>
        public virtual IAuditPrintSettings GetSettings(Type AuditFormMdType)
        {
            IAuditPrintSettings res = new TAuditPrintSettings();
            // Six options are ORed together as the base set for every form type: current year,
            // last year, empty note, manual company type, print history and original note.
            res.Options = TAuditPrintOptions.apoCurrentYear | TAuditPrintOptions.apoLastYear | TAuditPrintOptions.apoEmptyNote | TAuditPrintOptions.apoManualCompanyType | TAuditPrintOptions.apoPrintHistory | TAuditPrintOptions.apoOriginalNote;
            // Compares Type.Name, the simple name without namespace, so any type named
            // TPrintReportGenerator matches. For that type, Options becomes the six base flags
            // plus apoPutTextCommentsInReport; every other type gets the six alone.
            if (AuditFormMdType.Name == "TPrintReportGenerator")
                res.Options |= TAuditPrintOptions.apoPutTextCommentsInReport;

            return res;
        }
    }

    /// <summary>
    /// Inherits Print, GetReportFromTreeNode and PrintNoPageBreakReportPart unchanged. Only model
    /// dispatch and settings differ from Reports.
    /// </summary>
    public class ReportsSve : Reports
    {
        protected override TAuditMvPrintout GetReport(TAuditFormMd AuditFormMd, string ReportName, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress)
        {
            // Checked before the base chain. TMvAuditReportSveModel, which has no branch in
            // Reports, therefore gets TPrintAuditReportSettingsSve. Every other type falls through
            // to the base chain and gets the same result as in Reports.
            if (AuditFormMd.GetType() == typeof(TMvAuditReportSveModel))
                return new PrintAuditReportSettingsSveUnit.TPrintAuditReportSettingsSve(ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
            else
                return base.GetReport(AuditFormMd, ReportName, AppStorageUnit, MvFormItemMd, FormAddress);
           
        }

        /// <summary>
        /// Returns the same six base flags for every type. Here TPrintReportGenerator does not get
        /// apoPutTextCommentsInReport.
        /// </summary>
        public override IAuditPrintSettings GetSettings(Type AuditFormMdType)
        {
            IAuditPrintSettings res = new TAuditPrintSettings();
            res.Options = TAuditPrintOptions.apoCurrentYear | TAuditPrintOptions.apoLastYear | TAuditPrintOptions.apoEmptyNote | TAuditPrintOptions.apoManualCompanyType | TAuditPrintOptions.apoPrintHistory | TAuditPrintOptions.apoOriginalNote;
            return res;
        }
    }
}
