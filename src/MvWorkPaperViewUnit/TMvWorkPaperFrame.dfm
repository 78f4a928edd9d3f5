object MvWorkPaperFrame: TMvWorkPaperFrame
  object AccountCompilation_MvEndless: TMvEndless
    Address = 'accountcompilation-model-endless'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.AccountCompilation_Account_StrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.AccountCompilation_Term_StrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.AccountCompilation_PeriodEnd_FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.AccountCompilation_Variation_FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.AccountCompilation_Period_Start_FloatMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.AccountCompilation_Reference_StrMvEdit'
      True)
  end
  object AccountCompilation_Account_StrMvEdit: TStrMvEdit
    Address = 'accountcompilation-model-endless/account-edit'
  end
  object AccountCompilation_Term_StrMvEdit: TStrMvEdit
    Address = 'accountcompilation-model-endless/term-edit'
  end
  object AccountCompilation_PeriodEnd_FloatMvEdit: TFloatMvEdit
    Address = 'accountcompilation-model-endless/periodend-floatedit'
  end
  object AccountCompilation_Variation_FloatMvEdit: TFloatMvEdit
    Address = 'accountcompilation-model-endless/variation-floatedit'
  end
  object AccountCompilation_Period_Start_FloatMvEdit: TFloatMvEdit
    Address = 'accountcompilation-model-endless/periodstart-floatedit'
  end
  object AccountCompilation_Reference_StrMvEdit: TStrMvEdit
    Address = 'accountcompilation-model-endless/ref-edit'
  end
  object PeriodEndSumFloatMvEdit: TFloatMvEdit
    Address = 'periodendsum-floatedit'
  end
  object VariationSumFloatMvEdit: TFloatMvEdit
    Address = 'variationsum-floatedit'
  end
  object PeriodStartSumFloatMvEdit: TFloatMvEdit
    Address = 'periodstartsum-floatedit'
  end
  object SummaryText_MvMemo: TMvMemo
    Address = 'summarytext-memo'
  end
  object Print_to_PM_Summary_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-summary'
  end
  object AddToLetterSummaryMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-summary'
  end
  object ConclusionText_MvMemo: TMvMemo
    Address = 'conclusiontext-memo'
  end
  object Print_to_PM_Conclusion_MvCheckBox: TMvCheckBox
    Address = 'add-to-pm-conclusion'
  end
  object AddToLetterConclusionMvCheckBox: TMvCheckBox
    Address = 'add-to-letter-conclusion'
  end
  object IntermediateGoal_MvEndless: TMvEndless
    Address = 'intermediate-goal'
    FixedCols = 0
    ColumData = (
      'ver 3'
      ''
      200
      0
      False
      'MvWorkPaperFrame.IG_IntermediateGoalStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.IG_InherentRiskStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.IG_ControlRiskStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.IG_CombinedRiskStrMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.IG_FulfillmentStrMvComboBox'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.IG_Date_DateMvEdit'
      True
      'ver 3'
      ''
      100
      0
      False
      'MvWorkPaperFrame.IG_Sign_StrMvEdit'
      True
      'ver 3'
      ''
      150
      0
      False
      'MvWorkPaperFrame.IG_Reference_StrMvEdit'
      True)
  end
  object IG_IntermediateGoalStrMvEdit: TStrMvEdit
    Address = 'intermediate-goal/intermediategoal'
  end
  object IG_Date_DateMvEdit: TDateMvEdit
    Address = 'intermediate-goal/date'
  end
  object IG_Sign_StrMvEdit: TStrMvEdit
    Address = 'intermediate-goal/sign'
  end
  object IG_Reference_StrMvEdit: TStrMvEdit
    Address = 'intermediate-goal/ref'
  end
  object IG_FulfillmentStrMvComboBox: TStrMvComboBox
    Address = 'intermediate-goal/fulfillment'
    Items.Strings = (
      ''
      'Uppfyllt')
  end
  object IG_ControlRiskStrMvEdit: TStrMvEdit
    Address = 'intermediate-goal/control-risk'
  end
  object IG_InherentRiskStrMvEdit: TStrMvEdit
    Address = 'intermediate-goal/inherent-risk'
  end
  object IG_CombinedRiskStrMvEdit: TStrMvEdit
    Address = 'intermediate-goal/combined-risk'
  end
  object MvLinkLabel1: TMvLinkLabel
    OnClick = GetPrevYears_Summary_MvLinkLabelClick
  end
  object MvLinkLabel2: TMvLinkLabel
    OnClick = GetPrevYears_Conclution_MvLinkLabelClick
  end
  object RefMvMemo: TMvMemo
    Address = 'conclusiontext-memo-last-year'
  end
  object MvMemo1: TMvMemo
    Address = 'summarytext-memo-last-year'
  end
  object AddToModifiedConclusionMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-conclusion'
  end
  object AddToModifiedSummaryMvCheckBox: TMvCheckBox
    Address = 'add-to-modified-summary'
  end
  object WorkProgramHeaderControl: THeaderControl
    Sections = <
      item
      end
      item
      end
      item
      end
      item
      end
      item
      end
      item
      end
      item
      end>
  end
  object RisksPanel: TPanel
    Height = 185
  end
  object WPSignEdit: TEdit
    OnExit = WorkProgramControlExit
  end
  object WPReferenceEdit: TEdit
    OnExit = WorkProgramControlExit
  end
  object WPPeriodNumberEdit: TEdit
    OnExit = WorkProgramControlExit
  end
  object WPAmountEdit: TEdit
    OnExit = WorkProgramControlExit
  end
  object ShowJudgmentCheckBox: TCheckBox
    OnClick = ShowCheckBoxClick
  end
  object TypeOfAction_ComboBox: TComboBox
    Items.Strings = (
      'Alla')
  end
  object ErrorNoteButton: TButton
    Action = ErrorNoteAction
  end
  object NewActionButton: TButton
    Action = NewAuditStepAction
  end
  object DeleteActionButton: TButton
    Action = DeleteAuditStepAction
  end
  object Run_SelectionQueryButton: TButton
    Action = RunSelectionQueryAction
  end
  object Edit_SelectionQueryButton: TButton
    Action = EditSelectionQueryButtonAction
  end
  object ToggleUse_SelectionQueryButton: TButton
    Action = RemoveSelectionQueryAction
  end
  object ShowWpButton: TButton
    Action = ShowSelectionQueryReportAction
  end
  object DeleteWpButton: TButton
    Action = DeleteSelectionQueryReportAction
  end
  object SpecialRiskButton: TButton
    Action = SpecialRiskAction
  end
  object ErrornoteMenuItem: TMenuItem
    Action = ErrorNoteAction
  end
  object NewAuditStepMenuItem: TMenuItem
    Action = NewAuditStepAction
  end
  object DeletestepMenuItem: TMenuItem
    Action = DeleteAuditStepAction
  end
  object RunSelectionQueryMenuItem: TMenuItem
    Action = RunSelectionQueryAction
  end
  object EditSelectionQueryMenuItem: TMenuItem
    Action = EditSelectionQueryButtonAction
  end
  object RemoveSelectionQueryMenuItem: TMenuItem
    Action = RemoveSelectionQueryAction
  end
  object ShowSelectionQueryReportMenuItem: TMenuItem
    Action = ShowSelectionQueryReportAction
  end
  object DeleteSelectionQueryReportMenuItem: TMenuItem
    Action = DeleteSelectionQueryReportAction
  end
  object StatusActionList: TActionList
    OnExecute = StatusActionListExecute
    OnUpdate = StatusActionListUpdate
  end
  object ToAuditMemoAction: TAction
    ActionList = StatusActionList
    Category = 'Memo'
  end
  object NoRemarkAction: TAction
    ActionList = StatusActionList
    Category = 'N.R.'
  end
  object NotApplicableAction: TAction
    ActionList = StatusActionList
    Category = 'N/A'
  end
  object NoAuditActionAction: TAction
    ActionList = StatusActionList
    Category = 'No Act.'
  end
  object RemarkAction: TAction
    ActionList = StatusActionList
    Category = 'Remark'
  end
  object YesAction: TAction
    ActionList = StatusActionList
    Category = 'Yes'
  end
  object NoAction: TAction
    ActionList = StatusActionList
    Category = 'No'
  end
  object LetterToBoardOfDirectorsAction: TAction
    ActionList = StatusActionList
    Category = 'LTB'
  end
  object ModificationAction: TAction
    ActionList = StatusActionList
    Category = 'MR'
  end
end
