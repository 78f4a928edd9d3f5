/*
 * Shows and edits the audit work paper for one post (FFormData, whose Id is the Post property).
 * The top of the frame holds the account compilation grid. The first tab holds the risk and
 * evaluation text and the work program list of audit steps, with their status, notes and
 * previous-year notes. Other tabs hold the intermediate goals and the selection-query grid.
 * InitGui stores the storage unit and the model, creates the top panel frame and calls Init, which
 * fills every area through the Update* methods. The work program list box holds only blank strings
 * and is owner-drawn from FWorkProgramList by the same index; LoadWorkProgramData copies the
 * selected row into the edits and SaveWorkProgramData writes them back, so handlers save before
 * they change the selection or rebuild the list. The selection-query grid is backed by FQueryList,
 * where grid row r maps to FQueryList[r-1], and an idle handler keeps the enabled state of the
 * step editors up to date.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using AuditMvViewUnit;
using AuditStorageUnit;
using AuditBasicUnit;
using AuditWpRoutinesUnit;
using AuditWpAttributeUnit;
using AuditStepSelectionQueriesFrameUnit;
using AccountRowModelCollectUnit;
using AMUtilitiesUnit;
using GarvoLia;
using AptaSelectionQueryFormUnit;
using AptaSelectionQueryReportUnit;
using BasicFunctionsUnit;
using ColorStyleUnit;
using CompDataUnit;
using CSharpApplicationEventsUnit;
using ExportAsRtfUnit;
using CYVEVIADateUnit;
using CYVEVIAMessagesUnit;
using CYVEVIASettingsUnit;
using CyveviaSystemUtils;
using MvAuditStepModelsUnit;
using MvCompanyDescriptionUnit;
using MvErrorOnPostFormUnit;
using MvErrorOnPostUnit;
using MvMemoEditFormUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvNavigationTreeUnit;
using MvRichEditFormUnit;
using MvRoutineDescriptionUnit;
using MvUtilsUnit;
using MvViewUnit;
using MvWorkPaperUnit;
using PostConnectionUnit;
using ReAptaSelectionTypeUnit;
using ReportGeneratorManagerUnit;
using ReportNameFormUnit;
using ReportTypesUnit;
using ReSimpleTypesUnit;
using ReTypes;
using RiskFrameUnit;
using ScaleUtilsUnit;
using SentenceMenuBuilderUnit;
using TaStatementUnit;
using TopPanelFrameUnit;
using WordProcessorModelUnit;
using TAuditApp = AuditAppUnit.Units.AuditAppUnit;

namespace MvWorkPaperViewUnit
{
  [TUnitName("MvWorkPaperViewUnit")]
  public partial class TMvWorkPaperFrame : TFrame, IAuditViewGui, ILockView
  {
    public TPopupMenu IntermediateTabSheetPopupMenu;
    public TMenuItem CutMenuItem;
    public TMenuItem CopyMenuItem;
    public TMenuItem PasteMenuItem;
    public TMenuItem N1;
    public TMenuItem PostSeems;
    public TMenuItem VendorsSentenceMenuItem;
    public TMenuItem UserSentenceMenuItem;
    public TMenuItem N2;
    public TMenuItem ErrornoteMenuItem;
    public TPanel MainTopPanel;
    public TPanel TopPanel;
    public TPanel AccountCompilation_Panel;
    public TShape AccountCompilationShape;
    public TLabel AccountCompilation_Label;
    public TLabel SplitAccount_Label;
    public MvEndlessControlUnit.TMvEndless AccountCompilation_MvEndless;
    public TStrMvEdit AccountCompilation_Account_StrMvEdit;
    public TStrMvEdit AccountCompilation_Term_StrMvEdit;
    public TFloatMvEdit AccountCompilation_PeriodEnd_FloatMvEdit;
    public TFloatMvEdit AccountCompilation_Variation_FloatMvEdit;
    public TFloatMvEdit AccountCompilation_Period_Start_FloatMvEdit;
    public TStrMvEdit AccountCompilation_Reference_StrMvEdit;
    public TFloatMvEdit PeriodEndSumFloatMvEdit;
    public TFloatMvEdit VariationSumFloatMvEdit;
    public TFloatMvEdit PeriodStartSumFloatMvEdit;
    public TComboBox ShowPostAccountTypesComboBox;
    public TPanel StateTopPanel;
    public TPanel PageControl_Panel;
    public TPageControl WorkPaper_PageControl;
    public TTabSheet TabSheet1;
    public TScrollBox ScrollBox1;
    public TPanel TabSheet1_Panel;
    public TPageControl WorkProgramPageControl;
    public TTabSheet TabSheet5;
    public TTabSheet TabSheet6;
    public TTabSheet TabSheet3;
    public TShape Shape2;
    public TLabel Label11;
    public TRichEdit RoutineDescriptionFindingsRichEdit;
    public TPanel RisksPanel;
    public TShape RiskTopShape;
    public TLabel MaterialityLabel;
    public TLabel InherentRiskLabel;
    public TLabel ControlRiskLabel;
    public TLabel CombinedRiskLabel;
    public TCheckBox ShowJudgmentCheckBox;
    public TRichEdit EvaluationRichEdit;
    public TTabSheet TabSheet2;
    public TScrollBox ScrollBox2;
    public TPanel TabSheet2_Panel;
    public TTabSheet TaSelectionQueriesTabSheet;
    public TPanel SelectionQueriesButtonPanel;
    public TButton RunSelectionQueryButton;
    public TBitBtn RunQueryDropDownBitBtn;
    public TButton EditQueryButton;
    public TPanel SelectionQueriesGridPanel;
    public TStringGrid SelectionQueriesStringGrid;
    public TPopupMenu RunQueryDropDownPopupMenu;
    public TMenuItem DeleteReportMenuItem;
    public TMenuItem ShowReportMenuItem;
    public TImageList SelectionImageList;
    public TActionList SelectionQueryActionList;
    public TAction RunSelectionQueryAction;
    public TAction EditSelectionQueryButtonAction;
    public TAction RemoveSelectionQueryAction;
    public TAction ShowSelectionQueryReportAction;
    public TAction DeleteSelectionQueryReportAction;
    public TAction DeleteAuditStepAction;
    public TAction NewAuditStepAction;
    public TAction ErrorNoteAction;
    public TActionList StatusActionList;
    public TAction Do_not_translate_category;
    public TAction ToAuditMemoAction;
    public TAction NoRemarkAction;
    public TAction NotApplicableAction;
    public TAction NoAuditActionAction;
    public TAction RemarkAction;
    public TAction YesAction;
    public TAction NoAction;
    public TAction LetterToBoardOfDirectorsAction;
    public TView WorkPaperModelView;
    public TPopupMenu WorkProgramListPopupMenu;
    public TMenuItem NewAuditStepMenuItem;
    public TMenuItem DeletestepMenuItem;
    public TMenuItem N4;
    public TMenuItem RunSelectionQueryMenuItem;
    public TMenuItem EditSelectionQueryMenuItem;
    public TMenuItem RemoveSelectionQueryMenuItem;
    public TMenuItem N3;
    public TMenuItem ShowSelectionQueryReportMenuItem;
    public TMenuItem DeleteSelectionQueryReportMenuItem;
    public TPanel WorkProgrammePanel;
    public TShape Shape3;
    public TLabel WorkProgramme_Label;
    public TImage NoteImage;
    public TListBox WorkProgramListBox;
    public THeaderControl WorkProgramHeaderControl;
    public TPanel ButtonFramePanel;
    public TButton ErrorNoteButton;
    public TButton NewActionButton;
    public TButton DeleteActionButton;
    public TCheckBox ShowPUCheckBox;
    public TPanel ButtonsAndViewModePanel;
    public TPanel SelectionQuestionButtonPanel;
    public TButton Run_SelectionQueryButton;
    public TButton Edit_SelectionQueryButton;
    public TButton ToggleUse_SelectionQueryButton;
    public TButton ShowWpButton;
    public TButton DeleteWpButton;
    public TPanel ViewModePanel;
    public TComboBox TypeOfAction_ComboBox;
    public TComboBox StepItemViewOptionComboBox;
    public TPanel AuditStepDataPanel;
    public TShape Shape1;
    public TLabel AuditStepData_Label;
    public TLabel AuditstepText_Label;
    public TLabel AuditstepNotation_Label;
    public TLabel Period_Number_Label;
    public TLabel Amount_Items_Label;
    public TLabel Label2;
    public TLabel Label5;
    public TLabel Label6;
    public TEdit WPDateEdit;
    public TEdit WPSignEdit;
    public TEdit WPReferenceEdit;
    public TEdit WPPeriodNumberEdit;
    public TEdit WPAmountEdit;
    public TMemo AuditStepNotationMemo;
    public TMemo AuditStepTextMemo;
    public TButton CopyNoteToSummaryButton;
    public TPanel PrevYearAuditStepDataPanel;
    public TLabel Label8;
    public TLabel ChooseYear_Label;
    public TShape Shape12;
    public TLabel Label3;
    public TLabel Label7;
    public TLabel Label9;
    public TLabel Label10;
    public TButton CopyText_Button;
    public TEdit WPPreviousPeriodNumberEdit;
    public TEdit WPPreviousAmountEdit;
    public TMemo PreviousAuditStepNotationMemo;
    public TComboBox ChooseYearComboBox;
    public TComboBox PreviousStepsComboBox;
    public TPanel SummaryTextPanel;
    public TShape Shape4;
    public TLabel SummaryText_Label;
    public TMvLinkLabel MvLinkLabel1;
    public TMvMemo SummaryText_MvMemo;
    public TMvCheckBox Print_to_PM_Summary_MvCheckBox;
    public TMvCheckBox AddToLetterSummaryMvCheckBox;
    public TPanel ConclusionTextPanel;
    public TShape Shape8;
    public TLabel ConclusionText_Label;
    public TMvLinkLabel MvLinkLabel2;
    public TMvMemo ConclusionText_MvMemo;
    public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
    public TMvCheckBox AddToLetterConclusionMvCheckBox;
    public TPanel IntermediateGoalPanel;
    public TShape Shape10;
    public TLabel Outcome_Error_Label;
    public TLabel Classification_Error_Label;
    public MvEndlessControlUnit.TMvEndless IntermediateGoal_MvEndless;
    public TStrMvEdit IG_IntermediateGoalStrMvEdit;
    public TDateMvEdit IG_Date_DateMvEdit;
    public TStrMvEdit IG_Sign_StrMvEdit;
    public TStrMvEdit IG_Reference_StrMvEdit;
    public TStrMvComboBox IG_FulfillmentStrMvComboBox;
    public TStrMvEdit IG_ControlRiskStrMvEdit;
    public TStrMvEdit IG_InherentRiskStrMvEdit;
    public TButton FullfillAllButton;
    public TButton ClearAllButton;
    public TStrMvEdit IG_CombinedRiskStrMvEdit;
    public TIntMvEdit Outcome_Error_IntMvEdit;
    public TIntMvEdit Classification_Error_IntMvEdit;
    public TLabel InherentRiskLabel2;
    public TLabel ControlRiskLabel2;
    public TLabel InherentSpecRiskLabel2;
    public TLabel CombinedRiskLabel2;
    public TLabel MaterialityLabel2;
    public TLabel InherentSpecRiskLabel;
    public TMvMemo RefMvMemo;
    public TMvMemo MvMemo1;
    public TAction SpecialRiskAction;
    public TButton SpecialRiskButton;
    public TAction ModificationAction;
    public TMvCheckBox AddToModifiedConclusionMvCheckBox;
    public TMvCheckBox AddToModifiedSummaryMvCheckBox;
    public TMenuItem N5;
    public TMenuItem PreviewQueryMenuItem;
    /// <summary>
    /// Ratio M/D recorded by ChangeScale; Init resets it to 1. MakeScale and TopPanelResize
    /// multiply design sizes by it.
    /// </summary>
    internal double FScaleRatio;
    /// <summary>
    /// Font size passed when the risk list is written into EvaluationRichEdit in UpdateRisks; Init
    /// sets it to 8.
    /// </summary>
    internal int FEvaluationFontSize;
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    /// <summary>
    /// Work paper model cast from the form model handed to InitGui. It supplies the post Id, the
    /// Kind that decides which error-note controls show, the ShowPU flag and the work program list
    /// itself.
    /// </summary>
    internal TMvWorkPaperModel FFormData;
    /// <summary>
    /// View and model manager behind the account compilation grid and its three sum edits.
    /// UpdateAccountEndless creates them on its first call and afterwards only swaps the model;
    /// Destroy frees both.
    /// </summary>
    internal TView FAccountEndlessView;
    internal TModelManager FAccountEndlessModelManager;
    /// <summary>
    /// Row objects behind WorkProgramListBox, index for index. UpdateWorkProgramListBox frees and
    /// recreates it, so any row reference held across a rebuild is dead; callers keep a
    /// TActivationInfo instead and reselect by identity.
    /// </summary>
    internal TObjectList FWorkProgramList;
    /// <summary>
    /// Output of CreateWorkProgramList. When true, header section 1 is collapsed and the post type
    /// text of step rows is not drawn.
    /// </summary>
    internal bool FWorkProgramListSorted;
    /// <summary>
    /// True when the post has time of control. It shows TypeOfAction_ComboBox and keeps header
    /// section 3 visible; when false that section is collapsed.
    /// </summary>
    internal bool FWorkProgramHasTimeOfControl;
    internal int FWorkProgramListHeight;
    /// <summary>
    /// Widths remembered while sections 1 and 3 are collapsed, so UpdateWorkProgramTabs can restore
    /// them.
    /// </summary>
    internal int FSavedIntermediateColumWidth;
    internal int FSavedTimeOfControlColumWidth;
    internal TFrame FButtonFrame;
    /// <summary>
    /// Separate view and model manager for the intermediate goal grid, created once in
    /// UpdateIntermediateGoal and freed in Destroy.
    /// </summary>
    internal TView FIntermediateGoalView;
    internal TModelManager FIntermediateGoalModelManager;
    /// <summary>
    /// Format strings captured once from the design-time label captions in InitVisual. UpdateRisks
    /// formats values into them and overwrites the captions, so the captions can't be reused as
    /// templates afterwards.
    /// </summary>
    internal string FMaterialityStr;
    internal string FInherentRiskStr;
    internal string FControlRiskStr;
    internal string FCombinedRiskStr;
    internal string FInherentSpecRiskStr;
    /// <summary>
    /// Design heights captured in InitVisual and captured again after ChangeScale. SetPanelsHeight
    /// derives the collapsed and expanded layouts from them.
    /// </summary>
    internal int FRisksPanelDefaultHeight;
    internal int FTabSheet1_PanelDefaultHeight;
    internal int FMainTopPanelDefaultHeight;
    /// <summary>
    /// Owns the TOldStepNotes objects that PreviousStepsComboBox items point to through Objects;
    /// ClearPreviousStepsCombobox empties both together.
    /// </summary>
    internal TObjectList FOldStepNotes;
    /// <summary>
    /// Frame placed on StateTopPanel in InitGui; Init hooks its resize event to TopPanelResize and
    /// reads its Maximized state.
    /// </summary>
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    /// <summary>
    /// Error-notation sums for the post. Init replaces it, and the two error edits on the
    /// intermediate goal tab are bound to its view.
    /// </summary>
    internal MvErrorOnPostUnit.TErrorOnPost ErrorOnPost;
    /// <summary>
    /// Created in the constructor so the idle handler can keep button and edit states current
    /// without per-control update events.
    /// </summary>
    internal CSharpApplicationEventsUnit.TCSharpApplicationEvents ApplicationEvents;
    /// <summary>
    /// TQueryRow list behind SelectionQueriesStringGrid: grid row 0 is the header and grid row r
    /// shows FQueryList[r-1]. BuildGridList rebuilds it.
    /// </summary>
    internal TObjectList FQueryList;

    public void RoutineDescriptionFindingsRichEditDblClick(object Sender)
    {
      // Opens the read-only findings text in a modal rich-edit form.
      TMvRichEditForm.CreateModal(TMvRichEditForm.jd.bqf, RoutineDescriptionFindingsRichEdit);
    }

    public void GetPrevYears_Conclution_MvLinkLabelClick(object Sender)
    {
      // Appends last year's conclusion text from the matching model address; see
      // GetLastYearMemoText.
      GetLastYearMemoText(ConclusionText_MvMemo, "conclusiontext-memo");
    }

    public void GetPrevYears_Summary_MvLinkLabelClick(object Sender)
    {
      GetLastYearMemoText(SummaryText_MvMemo, "summarytext-memo");
    }

    /// <summary>
    /// Changing the time-of-control filter rebuilds the list with KeepRowIndex 0, which selects the
    /// first row that has a When. The choice is stored in the settings for the next work paper.
    /// </summary>
    public void TypeOfAction_ComboBoxChange(object Sender)
    {
      UpdateWorkProgramListBox(0);
      TMEPSettings.GetInstance().WriteInteger("WorkPaperSetting", "TypeOfActionIndex", TypeOfAction_ComboBox.ItemIndex, false);
    }

    public void WorkProgramListBoxDrawItem(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State)
    {
      // Index maps straight into FWorkProgramList because the list box items are only
      // placeholders. Calc is false, so the row is painted.
      HandleWorkProgramList(false, Rect, State, FWorkProgramList.get_Items(Index) as TMvWorkPaperStepItem);
    }

    /// <summary>
    /// Heights are measured once and cached in row.Height, where zero means not yet measured.
    /// Measuring passes an empty rect and no state because calc mode draws nothing. A rebuilt list
    /// has new rows with Height 0, so they are measured again.
    /// </summary>
    public void WorkProgramListBoxMeasureItem(TWinControl Control, int Index, ref int Height)
    {
      TMvWorkPaperStepItem row;
      row = FWorkProgramList.get_Items(Index) as TMvWorkPaperStepItem;
      if (row.Height == 0)
        HandleWorkProgramList(true, Types.Rect(0, 0, 0, 0), default(TOwnerDrawState), row);
      Height = row.Height;
    }

    public void WorkProgramHeaderControlSectionResize(
      THeaderControl HeaderControl,
      THeaderSection Section)
    {
      // Re-applies the collapsed-section rules and invalidates the list so the cells are clipped
      // to the new section widths.
      UpdateWorkProgramTabs();
    }

    public void WorkProgramListBoxClick(object Sender)
    {
      LoadWorkProgramData();
    }

    public void WorkProgramControlExit(object Sender)
    {
      // Shared exit handler for the step editors; writes their text back into the current row's
      // When and step model.
      SaveWorkProgramData();
    }

    /// <summary>
    /// Normalizes a typed date: text that parses to a valid date is rewritten in mask format 2, and
    /// anything else is blanked. The save that follows then stores a zero status date for blank
    /// text.
    /// </summary>
    public void WPDateEditExit(object Sender)
    {
      TCyveviaDate date;
      date = new TCyveviaDate();
      try {
        TDateRules.GetInstance().GetDate(date, WPDateEdit.Text, "");
        if (date.IsValidDate())
          WPDateEdit.Text = TDateRules.GetInstance().ConvertDateToMask(date, 2);
        else
          WPDateEdit.Text = "";
      }
      finally {
        date.Free();
      }
      SaveWorkProgramData();
    }

    /// <summary>
    /// Each status action's Category holds a language-independent status string, which
    /// ApplyStatusChange combines with the current status set. Saving first makes sure a note typed
    /// just now counts in the note checks below.
    /// </summary>
    public void StatusActionListExecute(
      TBasicAction Action,
      ref bool Handled)
    {
      TMvWorkPaperStepItem row;
      TWhen when;
      string category;
      TWhenStatusSet status;
      int index;
      TMvWorkPaperStepItem nextRow;
      SaveWorkProgramData();
      row = GetCurrentWorkPaperRow();
      if (row != null && row.IsStepRow() && !row.IsPostTypeModelRow()) {
        when = row.StepRow.When;
        category = (Action as TAction).Category;
        status = TWhen.ApplyStatusChange(TWhen.fo.bmu, when.Status, TWhen.LanguageIndependentStrToWhenStatus(TWhen.fo.bmu, category));
        // The PM, RTF and RB statuses need a non-blank note. When one is refused, an error is
        // shown and Handled stays false, so the status is not applied and the selection does not
        // move.
        if ((status & TWhenStatusSet.PM) != 0 && string.IsNullOrEmpty(SysUtils.Trim(when.Note))) {
          TMEPMessages.ErrMsg(TErrMsgKind.Error, 3001, "Status PM kan bara anges om det finns en notering.", "", "");
        }
        else if ((status & TWhenStatusSet.RTF) != 0 && string.IsNullOrEmpty(SysUtils.Trim(when.Note))) {
          TMEPMessages.ErrMsg(TErrMsgKind.Error, 3001, "Status RTF (Rapport till företagsledningen) kan bara anges om det finns en notering.", "", "");
        }
        else if ((status & TWhenStatusSet.RB) != 0 && string.IsNullOrEmpty(SysUtils.Trim(when.Note))) {
          TMEPMessages.ErrMsg(TErrMsgKind.Error, 3001, "Status RB (Notering till revisionsberättelsen) kan bara anges om det finns en notering.", "", "");
        }
        else {
          // A non-empty result stamps today's date and the current user as status date and sign.
          // An empty result clears the status, the date (stored as 0) and the sign together.
          if (status != default(TWhenStatusSet)) {
            when.Status = status;
            when.StatusDate = SysUtils.Date();
            when.StatusSign = TAuditApp.AuditApp.UserName;
          }
          else {
            when.Status = default(TWhenStatusSet);
            when.StatusDate = (TDateTime)0;
            when.StatusSign = "";
          }
          Handled = true;
        }
        // After a change the step is marked changed and the selection moves to the next real step
        // row. Example: from item 3, with item 4 a post-type header and item 5 a step, the loop
        // looks at 4, skips it, and stops at 5. Math.Min caps the index at the last item, so when
        // nothing follows, the last item is selected whatever its kind.
        if (Handled) {
          row.StepRow.StepModel.Changed = true;
          index = WorkProgramListBox.ItemIndex;
          do {
            index = Math.Min(index + 1, WorkProgramListBox.Items.Count - 1);
            nextRow = FWorkProgramList.get_Items(index) as TMvWorkPaperStepItem;
            if (nextRow.IsStepRow() && !nextRow.IsPostTypeModelRow())
              break;
          } while (index < WorkProgramListBox.Items.Count - 1);
          WorkProgramListBox.ItemIndex = index;
          LoadWorkProgramData();
          WorkProgramListBox.Invalidate();
          // Focus returns to the notation memo only while the notes tab is showing, so the user
          // can type the next note at once.
          if (WorkProgramPageControl.ActivePage == TabSheet5) {
            AuditStepNotationMemo.SetFocus();
          }
        }
      }
    }

    /// <summary>
    /// Status actions are usable only on real step rows, not on post-type headers, queries or
    /// reports.
    /// </summary>
    public void StatusActionListUpdate(
      TBasicAction Action,
      ref bool Handled)
    {
      TMvWorkPaperStepItem row;
      TAction action;
      row = GetCurrentWorkPaperRow();
      action = Action as TAction;
      action.Enabled = row != null && row.IsStepRow() && !row.IsPostTypeModelRow();
      Handled = true;
    }

    public void CopyText_ButtonClick(object Sender)
    {
      // Overwrites the current note with the chosen previous-year note and saves it at once.
      AuditStepNotationMemo.Text = PreviousAuditStepNotationMemo.Text;
      SaveWorkProgramData();
    }

    public void ChooseYearComboBoxChange(object Sender)
    {
      // Refills the previous-notes combo for the chosen year, then reloads the row so the matching
      // previous note is selected again in the new list.
      UpdatePreviousSteps();
      LoadWorkProgramData();
    }

    /// <summary>
    /// Runs on every application idle. On the steps tab it keeps the panel heights in step with the
    /// scroll box and enables the step editors only for real step rows. The reference edit is also
    /// enabled on report rows, whose reference SaveWorkProgramData stores on the document. The copy
    /// buttons also need the view unlocked.
    /// </summary>
    public void ApplicationEventsIdle(object Sender, ref bool Done)
    {
      bool isStepRow;
      TMvWorkPaperStepItem row;
      bool isReportRow;
      if (WorkPaper_PageControl.ActivePage == TabSheet1) {
        ResizeStepListPanel();
        row = GetCurrentWorkPaperRow();
        isStepRow = row != null && row.IsStepRow() && !row.IsPostTypeModelRow();
        isReportRow = row != null && row.IsReportRow();
        CopyText_Button.Enabled = isStepRow && !TAuditApp.NewMainForm.ViewLocked;
        AuditStepTextMemo.Enabled = isStepRow;
        AuditStepNotationMemo.Enabled = isStepRow;
        WPPeriodNumberEdit.Enabled = isStepRow;
        WPAmountEdit.Enabled = isStepRow;
        WPDateEdit.Enabled = isStepRow;
        WPSignEdit.Enabled = isStepRow;
        WPReferenceEdit.Enabled = isStepRow | isReportRow;
        CopyNoteToSummaryButton.Enabled = isStepRow && !TAuditApp.NewMainForm.ViewLocked;
      }
      else if (WorkPaper_PageControl.ActivePage == TabSheet2) {
        // On the intermediate goal tab exactly one of the two bulk buttons shows: Clear when any
        // fulfilment is set, Fulfil when none is.
        ClearAllButton.Visible = AnyFilfillments();
        FullfillAllButton.Visible = !ClearAllButton.Visible;
      }
    }

    public void IG_FulfillmentStrMvComboBoxChange(object Sender)
    {
      // The endless grid row is 1-based, hence Row - 1. Item index 0 clears that row's date and
      // sign; any other choice stamps today and the current user.
      SetFulfillmentDate(IntermediateGoal_MvEndless.Row - 1, IG_FulfillmentStrMvComboBox.ItemIndex == 0);
      ClearAllButton.Visible = AnyFilfillments();
      FullfillAllButton.Visible = !ClearAllButton.Visible;
    }

    public void FullfillAllButtonClick(object Sender)
    {
      // Fills only rows whose post type item has marked audit steps (see SetFulfillments), so
      // Clear may show afterwards even if some rows stay empty.
      SetFulfillments(false);
      ClearAllButton.Visible = AnyFilfillments();
      FullfillAllButton.Visible = !ClearAllButton.Visible;
    }

    /// <summary>
    /// Shared by several memos. The text is edited in a modal form that opens read-only when the
    /// memo is read-only or disabled, and it is written back and saved only when the form returns
    /// true.
    /// </summary>
    public void MemoDblClick(object Sender)
    {
      TMemo memo;
      string text;
      memo = Sender as TMemo;
      text = memo.Text;
      if (TMvMemoEditForm.CreateModal(TMvMemoEditForm.__nc95882dab095eb541ceb7056.__nb235c1e93c71e7796b98d39c, memo.ReadOnly || !memo.Enabled, ref text)) {
        memo.Text = text;
        SaveWorkProgramData();
      }
    }

    public void ShowCheckBoxClick(object Sender)
    {
      // Shared by the show check boxes: re-lays out the panels, then refreshes the button states.
      SetPanelsHeight();
      OnUpdateStatus();
    }

    public void ClearAllButtonClick(object Sender)
    {
      // Blanks every fulfilment value together with its date and sign.
      SetFulfillments(true);
      ClearAllButton.Visible = AnyFilfillments();
      FullfillAllButton.Visible = !ClearAllButton.Visible;
    }

    public void PreviousStepsComboBoxChange(object Sender)
    {
      TOldStepNotes oldNote;
      // An ItemIndex outside the items, such as -1 when FindPreviousStepIndex finds no match,
      // yields null, and the previous-year fields are cleared.
      oldNote = Math.InRange(PreviousStepsComboBox.ItemIndex, 0, PreviousStepsComboBox.Items.Count - 1) ? PreviousStepsComboBox.Items.get_Objects(PreviousStepsComboBox.ItemIndex) as TOldStepNotes : null;
      if (oldNote != null) {
        PreviousAuditStepNotationMemo.Text = oldNote.FWhen.Note;
        WPPreviousPeriodNumberEdit.Text = oldNote.FWhen.PeriodNumber;
        WPPreviousAmountEdit.Text = oldNote.FWhen.Amount;
      }
      else {
        PreviousAuditStepNotationMemo.Text = "";
        WPPreviousPeriodNumberEdit.Text = "";
        WPPreviousAmountEdit.Text = "";
      }
    }

    public void PostSeemsClick(object Sender)
    {
      TStrMd summary;
      // Writes a fixed Swedish sentence into the summary model rather than the memo, so the bound
      // memo updates through the view and the model is changed through its own setter.
      summary = WorkPaperModelView.GetModel("summarytext-memo") as TStrMd;
      if (summary != null) {
        summary.Value = "Posten synes rimligt redovisad.";
      }
    }

    public void IntermediateTabSheetPopupMenuPopup(object Sender)
    {
      TWorkpaperItemMd itemMd;
      itemMd = FFormData.ItemMd as TWorkpaperItemMd;
      // The stock sentence is offered only when the summary is still blank and the item kind is
      // none of pkNormal, pkRR or pkAR. The error-note item, and the separator N2 with it, shows
      // only for pkNormal and pkRR.
      PostSeems.Enabled = string.IsNullOrEmpty(SysUtils.Trim(SummaryText_MvMemo.Text)) && !(itemMd.Kind == TMvWorkPaperKind.pkNormal || itemMd.Kind == TMvWorkPaperKind.pkRR || itemMd.Kind == TMvWorkPaperKind.pkAR);
      switch (FFormData.Kind) {
        case TMvWorkPaperKind.pkNormal:
        case TMvWorkPaperKind.pkRR:
          ErrornoteMenuItem.Visible = true;
          break;
        default:
          ErrornoteMenuItem.Visible = false;
          break;
      }
      N2.Visible = ErrornoteMenuItem.Visible;
      // Sentence submenus are rebuilt on every popup, so edits to the sentence lists show up
      // without reopening the work paper.
      TSentenceMenuBuilder.GetInstance().ReplaceMenuItem(VendorsSentenceMenuItem, UserSentenceMenuItem);
    }

    public void ShowPUCheckBoxClick(object Sender)
    {
      // Rebuilds the list only when the flag really changes, which keeps the selection and scroll
      // position on redundant clicks.
      if (FFormData.ShowPU != ShowPUCheckBox.Checked) {
        FFormData.ShowPU = ShowPUCheckBox.Checked;
        UpdateWorkProgramListBox(0);
      }
    }

    public void CopyNoteToSummaryButtonClick(object Sender)
    {
      TMvWorkPaperStepItem row;
      TStrMd conclusion;
      string note;
      row = GetCurrentWorkPaperRow();
      // Nothing happens for a blank note or a non-step row. Otherwise the note is prefixed with
      // the step header and a line break, for example header "Cash" and note "ok" give "Cash:"
      // then "ok", and appended to the conclusion model.
      note = SysUtils.Trim(AuditStepNotationMemo.Text);
      if (row != null && row.IsStepRow() && !row.IsPostTypeModelRow() && !string.IsNullOrEmpty(note)) {
        note = row.StepRow.StepModel.Header + ":" + "\r\n" + note;
        conclusion = WorkPaperModelView.GetModel("conclusiontext-memo") as TStrMd;
        conclusion.Value = TAuditBasic.AddTextToMemoText(conclusion.Value, note);
      }
    }

    public void FormShow(object Sender)
    {
      // Puts focus in the notation memo when it is usable; otherwise lets the frame pick its first
      // tab stop.
      if (AuditStepNotationMemo.Enabled) AuditStepNotationMemo.SetFocus();
      else SelectFirst();
    }

    public void ShowPostAccountTypesComboBoxChange(object Sender)
    {
      // Rebuilds the account grid model for the new account type choice. The sum edits are hidden
      // for index 2, which GetPostAccountTypes turns into balance plus income for a balance post.
      // The index is stored in the settings.
      UpdateAccountEndless();
      AccountCompilation_MvEndless.Invalidate();
      PeriodStartSumFloatMvEdit.Visible = !(ShowPostAccountTypesComboBox.ItemIndex == 2);
      PeriodEndSumFloatMvEdit.Visible = PeriodStartSumFloatMvEdit.Visible;
      VariationSumFloatMvEdit.Visible = PeriodStartSumFloatMvEdit.Visible;
      TMEPSettings.GetInstance().WriteInteger("WorkPaperSetting", "ShowPostAccountTypesIndex", ShowPostAccountTypesComboBox.ItemIndex, false);
    }

    public void EvaluationRichEditDblClick(object Sender)
    {
      TMvRichEditForm.CreateModal(TMvRichEditForm.jd.bqf, EvaluationRichEdit);
    }

    /// <summary>
    /// Returning to the steps tab rebuilds the list, which frees every row object. The current
    /// row's step, when, query and report are captured first, and ActivateRow reselects the new row
    /// with the same four references.
    /// </summary>
    public void WorkPaper_PageControlChange(object Sender)
    {
      TMvWorkPaperStepItem row;
      TActivationInfo activationInfo;
      activationInfo = default(TActivationInfo);
      if (WorkPaper_PageControl.ActivePage == TabSheet1) {
        row = GetCurrentWorkPaperRow();
        if (row != null) activationInfo.Init(row.StepRow.StepModel, row.StepRow.When, row.SelectionQuery, row.ReportWpModel);
        UpdateWorkProgramListBox(0);
        if (row != null) ActivateRow(activationInfo);
      }
      else if (WorkPaper_PageControl.ActivePage == TaSelectionQueriesTabSheet)
        InitTaSelectionQueriesTabSheet();
    }

    /// <summary>
    /// Runs the selected grid query into a stored report. The journal-entry check shows its own
    /// message and stops the run when the year has no imported transactions. The target must be a
    /// query row; grid row r maps to QueryRow(r-1).
    /// </summary>
    public void RunSelectionQueryButtonClick(object Sender)
    {
      int gridRow;
      TAuditStorageUnit storageUnit;
      TAptaSelectionQuery query;
      TMd parentMd;
      TWordProcessorModel wpModel;
      TAuditWpAttribute wpAttribute;
      string wpGuid;
      string fileName;
      string reportName;
      IRendableReportData reportData = null;
      string reportMessage = null;
      bool reportOption;
      string reference;
      TTaStatementExecuteOptions options = default(TTaStatementExecuteOptions);
      if (ThereArePresenceOfJournalEntrys()) {
        storageUnit = FAppStorageUnit as TAuditStorageUnit;
        gridRow = SelectionQueriesStringGrid.Row;
        if (gridRow >= 1 && QueryRow(gridRow - 1).RowItem is TAptaSelectionQuery) {
          query = QueryRow(gridRow - 1).RowItem as TAptaSelectionQuery;
          // The suggested report name is the post id, the query caption and the standard date
          // name, separated by spaces; the dialog may change it.
          reportName = FFormData.Id + " " + query.Caption + " " + TCompData.GetStandardDateName();
          // The wp-guid attribute ties a query to the documents it creates. It is created on first
          // use, and FillQueryRowWithWpDocsCreatedByThisQuery later finds those documents by
          // TemplateDocIdGuid.
          wpGuid = query.Attributes.get_Attribute("wp-guid");
          if (string.IsNullOrEmpty(wpGuid)) {
            wpGuid = TAuditBasic.CreateGUID(false);
            query.Attributes.set_Attribute("wp-guid", wpGuid);
          }
          reportOption = true;
          reference = "";
          if (TReportNameForm.ShowDlg(TReportNameForm.ob.bvc, storageUnit, wpGuid, ref reportName, ref reportOption, ref reference, TReportNameFormOptions.rnfoPrevInstances | TReportNameFormOptions.rnfoShowReference, null)) {
            // A blank reference prints a fill-in line after the label instead.
            options.IndexText = string.IsNullOrEmpty(reference) ? "Referens: _______" : "Referens: " + reference;
            // The report header names what the query hangs under: the post when its nearest grid
            // parent is a post row, otherwise the step's header.
            parentMd = GetGridQueryParentMd();
            if (parentMd is TPostMd) {
              options.ReportConnectedTo_Caption = "Kopplad till post:";
              options.ReportConnectedTo_Text = TAccountConnections.GetVisualPost(storageUnit, Post);
            }
            else {
              options.ReportConnectedTo_Caption = "Kopplad till åtgärd:";
              options.ReportConnectedTo_Text = ((TStepMd)parentMd).Header;
            }
            // The generated report is written to a temporary RTF file and imported as a
            // word-processor document in the TA report group. The document is then tagged with the
            // guid, the report type and the reference, so it counts as this query's report.
            if (TAptaSelectionQueryReport.GenerateReport(TAptaSelectionQueryReport.__nbfd3a66c4931cb689aa6e227.__nb235c1e93c71e7796b98d39c, storageUnit.TaQueryManager, query, options, ref reportData, ref reportMessage)) {
              fileName = TFileUtils.GetTempFileName(true, "");
              reportData.InitReport();
              TExportRtf.SendAllPagesToRtfFile((IRendableReportContainer)reportData, fileName);
              wpModel = TWpRoutines.CreateWpFromRtfFile(storageUnit, reportName, false, "TA-rapporter", true, fileName);
              if (wpModel != null) {
                wpAttribute = TWpRoutines.GetWpAttribute(wpModel);
                wpAttribute.TemplateDocIdGuid = wpGuid;
                wpAttribute.ReportType = TReWpType.wtSelectionQueryReport;
                wpAttribute.Reference = reference;
                SysUtils.DeleteFile(fileName);
                // Rebuilds FQueryList so the new document is attached to its query, refreshes this
                // grid row's texts (column 8 shows the report count) and row heights, and then
                // opens the document.
                BuildGridList();
                UpdateSelectionGridRow(gridRow - 1);
                UpdateQueryGridRowHeights();
                UpdateSelectionQueryListButtonStatus();
                TWpDlg.ShowDlg(storageUnit, wpModel);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Paints one cell of the selection-query grid. Row 0 is bold on the fixed colour and the
    /// selected row gets the active colour. The other rows alternate by ARow-1: row 1 gives 0 (even
    /// colour), row 2 gives 1 (odd colour).
    /// </summary>
    public void SelectionQueriesStringGridDrawCell(
      object Sender,
      int ACol,
      int ARow,
      TRect Rect,
      TGridDrawState State)
    {
      // The frame carries the row, column, canvas and text offset to the helper functions.
      // TextOffset starts at 0 and is set only for column 0 rows that get an icon.
      DrawCellFrame frame = default(DrawCellFrame);
      frame.ARow = ARow;
      frame.ACol = ACol;
      frame.Canvas = new TControlCanvas();
      frame.Canvas.Control = SelectionQueriesStringGrid;
      if (frame.ARow == 0) {
        frame.Canvas.Font.Style = TFontStyles.fsBold;
        frame.Canvas.Brush.Color = TColorStyle.GetEndlessFixedColor(TColorStyle.hg.bom);
      }
      else if (SelectionQueriesStringGrid.Row == frame.ARow)
        frame.Canvas.Brush.Color = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom);
      else if ((frame.ARow - 1) % 2 == 1)
        frame.Canvas.Brush.Color = TColorStyle.GetEndlessOddRowColor(TColorStyle.hg.bom);
      else
        frame.Canvas.Brush.Color = TColorStyle.GetEndlessEvenRowColor(TColorStyle.hg.bom);
      frame.Canvas.FillRect(Rect);
      Rect.Left = Rect.Left + 2;
      bool useOffset;
      useOffset = true;
      // Column 0 of data rows gets an icon by item kind. Post and step rows draw it at the left,
      // and query rows draw it 10 pixels further in so they read as children; the text is shifted
      // past the icon by TextOffset.
      if (frame.ACol == 0 && frame.ARow > 0) {
        int textHeight;
        TAptaSelectionQuery query;
        string caption = "";
        if (QueryRow(frame.ARow - 1).RowItem is TPostMd) {
          SelectionImageList.Draw(frame.Canvas, Rect.Left, Rect.Top, 6, true);
          frame.TextOffset = SelectionImageList.Width + 2;
        }
        else if (QueryRow(frame.ARow - 1).RowItem is TStepMd) {
          SelectionImageList.Draw(frame.Canvas, Rect.Left, Rect.Top, GetStepIconIndex(this, QueryRow(frame.ARow - 1).RowItem as TStepMd), true);
          frame.TextOffset = SelectionImageList.Width + 2;
        }
        else if (QueryRow(frame.ARow - 1).RowItem is TAptaSelectionQuery) {
          SelectionImageList.Draw(frame.Canvas, Rect.Left + 10, Rect.Top, 5, true);
          frame.TextOffset = SelectionImageList.Width + 10 + 2;
          query = QueryRow(frame.ARow - 1).RowItem as TAptaSelectionQuery;
          caption = TAptaSelectionQueriesHandler.GetSelectionQueryCaption(FAppStorageUnit, query);
        }
        // Query rows draw their caption in bold first and move Rect.Top down by its height, so the
        // description follows below it. Without a caption, the cell text itself is drawn in bold.
        if (!string.IsNullOrEmpty(caption)) {
          textHeight = CalcGridCellTextHeight(ref frame, this, caption, true, useOffset);
          DrawGridCellText(ref frame, Rect, caption, true, useOffset);
          Rect.Top = Rect.Top + textHeight;
        }
        DrawGridCellText(ref frame, Rect, SelectionQueriesStringGrid.get_Cells(frame.ACol, frame.ARow), string.IsNullOrEmpty(caption), useOffset);
      }
      else {
        // Other columns and the header row draw plain text from the cell's left edge, without an
        // icon offset.
        useOffset = false;
        DrawGridCellText(ref frame, Rect, SelectionQueriesStringGrid.get_Cells(frame.ACol, frame.ARow), false, useOffset);
      }
      // The canvas was created for this call only, so it is freed here.
      frame.Canvas.Free();
    }

    public void EditQueryButtonClick(object Sender)
    {
      int gridRow;
      TAuditStorageUnit storageUnit;
      TAptaSelectionQuery query;
      storageUnit = FAppStorageUnit as TAuditStorageUnit;
      gridRow = SelectionQueriesStringGrid.Row;
      if (gridRow >= 1 && QueryRow(gridRow - 1).RowItem is TAptaSelectionQuery) {
        query = QueryRow(gridRow - 1).RowItem as TAptaSelectionQuery;
        // Opens the query editor; only when it returns true are the row texts and heights
        // refreshed, because the description can change height.
        if (TAptaSelectionQueryForm.ShowDlg(storageUnit.TaQueryManager, query, storageUnit.TaQueryManager.NewChartOfAccountsTypeActive(), false)) {
          UpdateSelectionGridRow(gridRow - 1);
          UpdateQueryGridRowHeights();
        }
      }
    }

    public void ShowAlreadyCreatedReportButtonClick(object Sender)
    {
    }

    /// <summary>
    /// Both submenus are emptied and rebuilt on every popup, with one entry per report of the
    /// selected query. Each entry's Tag holds its index into that query row's report list for the
    /// show and delete handlers.
    /// </summary>
    public void RunQueryDropDownPopupMenuPopup(object Sender)
    {
      int index;
      ShowReportMenuItem.Clear();
      DeleteReportMenuItem.Clear();
      int gridRow;
      TMenuItem menuItem;
      gridRow = SelectionQueriesStringGrid.Row;
      if (gridRow >= 1 && QueryRow(gridRow - 1).RowItem is TAptaSelectionQuery) {
        for (index = 0; index <= QueryRow(gridRow - 1).WpCount - 1; index++) {
          menuItem = new TMenuItem(RunQueryDropDownPopupMenu);
          menuItem.Caption = QueryRow(gridRow - 1)[index].Title;
          menuItem.Tag = index;
          menuItem.OnClick = ShowQueryWp;
          ShowReportMenuItem.Add(menuItem);
        }
        for (index = 0; index <= QueryRow(gridRow - 1).WpCount - 1; index++) {
          menuItem = new TMenuItem(RunQueryDropDownPopupMenu);
          menuItem.Caption = QueryRow(gridRow - 1)[index].Title;
          menuItem.Tag = index;
          menuItem.OnClick = DeleteQueryWp;
          DeleteReportMenuItem.Add(menuItem);
        }
      }
    }

    public void RunQueryDropDownBitBtnClick(object Sender)
    {
      TPoint point;
      // Opens the drop-down right under the button: the client point (0, Height) is converted to
      // screen coordinates for Popup.
      point = RunQueryDropDownBitBtn.ClientToScreen(Types.Point(0, RunQueryDropDownBitBtn.Height));
      RunQueryDropDownPopupMenu.Popup(point.X, point.Y);
    }

    public void SelectionQueriesStringGridClick(object Sender)
    {
      UpdateSelectionQueryListButtonStatus();
    }

    public void UpdateSelectionQueryListButtonStatus()
    {
      ButtonStatusFrame frame;
      bool Enabled;
      bool IsQuery;
      // Running needs at least one financial year whose first year start date is above zero.
      // Editing needs only a query row, and the report drop-down also needs the query to have at
      // least one report.
      Enabled = TCompData.GetFinancialYearCount(FAppStorageUnit) > 0 && TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit, 1) > (TDateTime)0;
      // The grid row is passed through the frame struct to HasQueryReports, which maps it to
      // QueryRow(GridIndex - 1).
      frame.GridIndex = SelectionQueriesStringGrid.Row;
      IsQuery = frame.GridIndex >= 1 && QueryRow(frame.GridIndex - 1).RowItem is TAptaSelectionQuery;
      EditQueryButton.Enabled = IsQuery;
      RunSelectionQueryButton.Enabled = IsQuery & Enabled;
      RunQueryDropDownBitBtn.Enabled = IsQuery && HasQueryReports(ref frame, this);
    }

    public void ScrollBox1Resize(object Sender)
    {
      // Keeps the work program panel heights in step with the scroll box size.
      ResizeStepListPanel();
    }

    public void StepItemViewOptionComboBoxChange(object Sender)
    {
      // Changing the view option rebuilds the list in that mode, selects the first row with a
      // When, and stores the choice in the settings.
      UpdateWorkProgramListBox(0);
      TMEPSettings.GetInstance().WriteInteger("WorkPaperSetting", "StepItemViewOptionIndex", StepItemViewOptionComboBox.ItemIndex, false);
    }

    /// <summary>
    /// Runs the query behind the selected list row into a stored report, with the same naming, guid
    /// tagging and RTF import as the grid version.
    /// </summary>
    public void RunSelectionQueryActionExecute(object Sender)
    {
      TMvWorkPaperStepItem row;
      TAuditStorageUnit storageUnit;
      TAptaSelectionQuery query;
      TWordProcessorModel wpModel;
      TAuditWpAttribute wpAttribute;
      string wpGuid;
      string fileName;
      string reportName;
      IRendableReportData reportData = null;
      string reportMessage = null;
      bool reportOption;
      string reference;
      TTaStatementExecuteOptions options = default(TTaStatementExecuteOptions);
      TActivationInfo activationInfo = default(TActivationInfo);
      if (ThereArePresenceOfJournalEntrys()) {
        storageUnit = FAppStorageUnit as TAuditStorageUnit;
        row = GetCurrentWorkPaperRow();
        if (row != null && row.IsSelectionQueryRow()) {
          query = row.SelectionQuery;
          reportName = FFormData.Id + " " + query.Caption + " " + TCompData.GetStandardDateName();
          wpGuid = query.Attributes.get_Attribute("wp-guid");
          if (string.IsNullOrEmpty(wpGuid)) {
            wpGuid = TAuditBasic.CreateGUID(false);
            query.Attributes.set_Attribute("wp-guid", wpGuid);
          }
          reportOption = true;
          reference = "";
          // ReportDeleted is passed so that deleting an earlier instance in the dialog rebuilds
          // the list. That rebuild frees the row objects, so the current row is fetched again
          // after the dialog closes.
          if (TReportNameForm.ShowDlg(TReportNameForm.ob.bvc, storageUnit, wpGuid, ref reportName, ref reportOption, ref reference, TReportNameFormOptions.rnfoPrevInstances | TReportNameFormOptions.rnfoShowReference, new TReportDeleted(ReportDeleted))) {
            row = GetCurrentWorkPaperRow();
            options.IndexText = string.IsNullOrEmpty(reference) ? "Referens: _______" : "Referens: " + reference;
            options.AlternativeHeaderText = "";
            // Queries on the post name the post with its name; queries on a step name the step
            // header.
            if (row.IsSelectionQueryConnectedToPost()) {
              options.ReportConnectedTo_Caption = "Kopplad till post:";
              options.ReportConnectedTo_Text = TAccountConnections.GetVisualPostAndName(storageUnit, Post);
            }
            else {
              options.ReportConnectedTo_Caption = "Kopplad till åtgärd:";
              options.ReportConnectedTo_Text = row.StepRow.StepModel.Header;
            }
            if (TAptaSelectionQueryReport.GenerateReport(TAptaSelectionQueryReport.__nbfd3a66c4931cb689aa6e227.__nb235c1e93c71e7796b98d39c, storageUnit.TaQueryManager, query, options, ref reportData, ref reportMessage)) {
              fileName = TFileUtils.GetTempFileName(true, "");
              reportData.InitReport();
              TExportRtf.SendAllPagesToRtfFile((IRendableReportContainer)reportData, fileName);
              wpModel = TWpRoutines.CreateWpFromRtfFile(storageUnit, reportName, false, "TA-rapporter", true, fileName);
              if (wpModel != null) {
                wpAttribute = TWpRoutines.GetWpAttribute(wpModel);
                wpAttribute.TemplateDocIdGuid = wpGuid;
                wpAttribute.ReportType = TReWpType.wtSelectionQueryReport;
                wpAttribute.Reference = reference;
                SysUtils.DeleteFile(fileName);
                // The new document becomes part of the activation identity, so after the rebuild
                // the new report row is selected before the document opens.
                activationInfo.Init(row.StepRow.StepModel, row.StepRow.When, row.SelectionQuery, wpModel);
                UpdateWorkProgramListBox(0);
                ActivateRow(activationInfo);
                TWpDlg.ShowDlg(storageUnit, wpModel);
              }
            }
          }
        }
      }
    }

    public void EditSelectionQueryButtonActionExecute(object Sender)
    {
      TMvWorkPaperStepItem row;
      TAuditStorageUnit storageUnit;
      TAptaSelectionQuery query;
      storageUnit = FAppStorageUnit as TAuditStorageUnit;
      row = GetCurrentWorkPaperRow();
      if (row != null && row.IsSelectionQueryRow()) {
        query = row.SelectionQuery;
        // Opens the query editor for the row's query. The list is not rebuilt, so the row shows
        // its old caption until the next rebuild.
        TAptaSelectionQueryForm.ShowDlg(storageUnit.TaQueryManager, query, storageUnit.TaQueryManager.NewChartOfAccountsTypeActive(), false);
      }
    }

    public void RemoveSelectionQueryActionExecute(object Sender)
    {
      TMvWorkPaperStepItem row;
      bool FoundNothingJournWise;
      TActivationInfo activationInfo = default(TActivationInfo);
      row = GetCurrentWorkPaperRow();
      // Asks with a Swedish yes/no question that names the query caption before anything is
      // removed.
      if (row != null && row.IsSelectionQueryRow()) {
        int TxtIndex;
        string UnitarText;
        TxtIndex = 8733;
        UnitarText = "Vill du ta bort urvalsfrågan \"%s\"?";
        if (TMEPMessages.AskMsg(TxtIndex, SysUtils.Format(UnitarText, new object[] { row.SelectionQuery.Caption }), TAskMsgBtn.YesNo) == TAskMsgResult.Yes) {
          FoundNothingJournWise = false;
          // The row to select afterwards is chosen before removal. A query under a step selects
          // that step's row. A post-level query (no step model) selects the next query row, or
          // else the previous step row; when neither exists, FoundNothingJournWise stays true and
          // nothing is reselected.
          if (row.StepRow.StepModel != null)
            activationInfo.Init(row.StepRow.StepModel, row.StepRow.When, null, null);
          else if (!FindNextSelectionQuery(out activationInfo) && !FindPrevStep(out activationInfo))
            FoundNothingJournWise = true;
          // Removes the query from the step that owns it, or from the post model for post-level
          // queries, then rebuilds the list.
          if (row.StepRow.StepModel != null) row.StepRow.StepModel.RemoveSelectionQuery(row.SelectionQuery);
          else TAuditStepHandler.FindAuditPostModel(FAppStorageUnit, FFormData.Id, 1).RemoveSelectionQuery(row.SelectionQuery);
          UpdateWorkProgramListBox(0);
          if (!FoundNothingJournWise)
            ActivateRow(activationInfo);
        }
      }
    }

    public void DeleteSelectionQueryReportActionExecute(object Sender)
    {
      TMvWorkPaperStepItem row;
      TWordProcessorModel wpModel;
      TAuditStorageUnit storageUnit;
      TActivationInfo activationInfo = default(TActivationInfo);
      storageUnit = FAppStorageUnit as TAuditStorageUnit;
      row = GetCurrentWorkPaperRow();
      if (row != null && row.IsReportRow()) {
        wpModel = row.ReportWpModel;
        int TxtIndex;
        string UnitarText;
        TxtIndex = 8732;
        UnitarText = "Vill du ta bort rapporten \"%0:S\"?";
        if (TMEPMessages.AskMsg(TxtIndex, SysUtils.Format(UnitarText, new object[] { wpModel.Title }), TAskMsgBtn.YesNo) == TAskMsgResult.Yes) {
          // The report field is null, so after deletion the parent query row is selected. The
          // document is deleted through the storage's document manager by its identifier.
          activationInfo.Init(row.StepRow.StepModel, row.StepRow.When, row.SelectionQuery, null);
          storageUnit.WpModelManager.DeleteModel(wpModel.Identifier);
          UpdateWorkProgramListBox(0);
          ActivateRow(activationInfo);
        }
      }
    }

    public void ShowSelectionQueryReportActionExecute(object Sender)
    {
      TMvWorkPaperStepItem row;
      row = GetCurrentWorkPaperRow();
      // Opens the stored report document of the selected report row.
      if (row != null && row.IsReportRow()) TWpDlg.ShowDlg(FAppStorageUnit, row.ReportWpModel);
    }

    public void RunSelectionQueryActionUpdate(object Sender)
    {
      TMvWorkPaperStepItem row;
      row = GetCurrentWorkPaperRow();
      bool Enabled;
      // Writes Enabled only when it differs from the action's current value.
      Enabled = row != null && row.IsSelectionQueryRow() && !TAuditApp.NewMainForm.ViewLocked;
      if ((Sender as TAction).Enabled != Enabled) (Sender as TAction).Enabled = Enabled;
    }

    public void ShowSelectionQueryReportActionUpdate(object Sender)
    {
      TMvWorkPaperStepItem row;
      row = GetCurrentWorkPaperRow();
      bool Enabled;
      Enabled = row != null && row.IsReportRow() && !TAuditApp.NewMainForm.ViewLocked;
      if ((Sender as TAction).Enabled != Enabled) (Sender as TAction).Enabled = Enabled;
    }

    public void WorkProgramListBoxDblClick(object Sender)
    {
      TMvWorkPaperStepItem row;
      // Double-click runs a query row or opens a report row. Nothing happens when the view is
      // locked or the year has no journal entries, and the journal check shows its message.
      if (!TAuditApp.NewMainForm.ViewLocked && ThereArePresenceOfJournalEntrys()) {
        row = GetCurrentWorkPaperRow();
        if (row != null)
          if (row.IsSelectionQueryRow()) RunSelectionQueryAction.Execute();
          else if (row.IsReportRow()) ShowSelectionQueryReportAction.Execute();
      }
    }

    public void DeleteAuditStepActionExecute(object Sender)
    {
      TMvWorkPaperStepItem row;
      row = GetCurrentWorkPaperRow();
      // Steps are not deleted from the model. A confirmed removal sets the step to asOff, and the
      // rebuild keeps the current list index.
      if (row != null && row.IsStepRow() && !row.IsPostTypeModelRow()) {
        int TxtIndex;
        string UnitarText;
        TxtIndex = 1085;
        UnitarText = "Vill du ta bort markerade åtgärder från din mall?";
        if (TMEPMessages.AskMsg(TxtIndex, SysUtils.Format(UnitarText, new object[] { row.StepRow.StepModel.Header }), TAskMsgBtn.YesNo) == TAskMsgResult.Yes) {
          row.StepRow.StepModel.Active = TActiveStages.asOff;
          UpdateWorkProgramListBox(WorkProgramListBox.ItemIndex);
        }
      }
    }

    public void NewAuditStepActionExecute(object Sender)
    {
      // Hands creation of a new step to the application command rather than creating it here.
      TAuditApp.AuditApp.ExecuteCommand("AuditStepViewCommand");
    }

    public void DeleteAuditStepActionUpdate(object Sender)
    {
      TMvWorkPaperStepItem row;
      row = GetCurrentWorkPaperRow();
      bool Enabled;
      // Enables only on real step rows while the view is unlocked, and sets the button directly
      // rather than the action.
      Enabled = row != null && row.IsStepRow() && !row.IsPostTypeModelRow() && !TAuditApp.NewMainForm.ViewLocked;
      if (DeleteActionButton.Enabled != Enabled) DeleteActionButton.Enabled = Enabled;
    }

    public void ErrorNoteActionUpdate(object Sender)
    {
      bool Visible;
      // The error note is offered only for pkNormal and pkRR work papers, the same rule the popup
      // menu and OnUpdateStatus use.
      switch (FFormData.Kind) {
        case TMvWorkPaperKind.pkNormal:
        case TMvWorkPaperKind.pkRR:
          Visible = true;
          break;
        default:
          Visible = false;
          break;
      }
      if (ErrorNoteAction.Visible != Visible) ErrorNoteAction.Visible = Visible;
    }

    public void ErrorNoteActionExecute(object Sender)
    {
      // Opens the error-on-post dialog for this work paper with its error notation model.
      TErrorOnPostForm.ShowDlg(TErrorOnPostForm.oo.bvo, FAppStorageUnit, FFormData, FFormData.GetErrorNotationModel());
    }

    public void SelectionQueriesStringGridDblClick(object Sender)
    {
      // Double-clicking the grid behaves like the run button.
      RunSelectionQueryButtonClick(null);
    }

    public void CutMenuItemClick(object Sender)
    {
      // Cut, Copy and Paste post the same kind of window message to whichever control has keyboard
      // focus, so one menu serves every edit on the frame.
      Windows.SendMessage(Windows.GetFocus(), 0x300, System.IntPtr.Zero, System.IntPtr.Zero);
    }

    public void CopyMenuItemClick(object Sender)
    {
      Windows.SendMessage(Windows.GetFocus(), 0x301, System.IntPtr.Zero, System.IntPtr.Zero);
    }

    public void PasteMenuItemClick(object Sender)
    {
      Windows.SendMessage(Windows.GetFocus(), 0x302, System.IntPtr.Zero, System.IntPtr.Zero);
    }

    public void AuditStepTextMemoChange(object Sender)
    {
      // Saves only while the memo has focus, so Text assignments made by LoadWorkProgramData do
      // not write back into the row being loaded.
      if (AuditStepTextMemo.Focused()) SaveWorkProgramData();
    }

    public void AuditStepNotationMemoChange(object Sender)
    {
      if (AuditStepNotationMemo.Focused()) SaveWorkProgramData();
    }

    public void SpecialRiskActionExecute(object Sender)
    {
      TMvWorkPaperStepItem row;
      TMvWorkPaperStepItem nextRow;
      int I;
      // Saves the editors first, then toggles the special-risk flag of the selected step and marks
      // its step model changed.
      SaveWorkProgramData();
      row = GetCurrentWorkPaperRow();
      if (row != null && row.IsStepRow() && !row.IsPostTypeModelRow()) {
        TWhen when;
        when = row.StepRow.When;
        when.SpecialRisk = !when.SpecialRisk;
        row.StepRow.StepModel.Changed = true;
        // Moves on to the next real step row exactly as a status change does; at the end of the
        // list the last item stays selected.
        I = WorkProgramListBox.ItemIndex;
        do {
          I = Math.Min(I + 1, WorkProgramListBox.Items.Count - 1);
          nextRow = FWorkProgramList.get_Items(I) as TMvWorkPaperStepItem;
          if (nextRow.IsStepRow() && !nextRow.IsPostTypeModelRow())
            break;
        } while (I < WorkProgramListBox.Items.Count - 1);
        WorkProgramListBox.ItemIndex = I;
        LoadWorkProgramData();
        WorkProgramListBox.Invalidate();
        if (WorkProgramPageControl.ActivePage == TabSheet5) AuditStepNotationMemo.SetFocus();
      }
    }

    public void WorkProgramListPopupMenuPopup(object Sender)
    {
      int index;
      // While the view is locked every top-level item is disabled; otherwise the items keep the
      // state their actions give them. Submenu items are not touched.
      if (TAuditApp.NewMainForm.ViewLocked) {
        for (index = 0; index <= (Sender as TPopupMenu).Items.Count - 1; index++)
          (Sender as TPopupMenu).Items.get_Items(index).Enabled = false;
      }
    }

    public void ModificationActionExecute(object Sender)
    {
    }

    /// <summary>
    /// Previews a report for the selected query without storing a document and without the
    /// journal-entry check. The reference is always blank, so the index line shows the fill-in
    /// placeholder.
    /// </summary>
    public void PreviewQueryMenuItemClick(object Sender)
    {
      TMvWorkPaperStepItem row;
      TAuditStorageUnit storageUnit;
      TAptaSelectionQuery query;
      IRendableReportData reportData = null;
      string reference;
      string reportMessage = null;
      TTaStatementExecuteOptions options;
      options = default(TTaStatementExecuteOptions);
      storageUnit = FAppStorageUnit as TAuditStorageUnit;
      row = GetCurrentWorkPaperRow();
      if (row != null && row.IsSelectionQueryRow()) {
        query = row.SelectionQuery;
        reference = "";
        if (string.IsNullOrEmpty(reference)) options.IndexText = "Referens: _______";
        options.AlternativeHeaderText = "";
        if (row.IsSelectionQueryConnectedToPost()) {
          options.ReportConnectedTo_Caption = "Kopplad till post:";
          options.ReportConnectedTo_Text = TAccountConnections.GetVisualPostAndName(storageUnit, Post);
        }
        else {
          options.ReportConnectedTo_Caption = "Kopplad till åtgärd:";
          options.ReportConnectedTo_Text = row.StepRow.StepModel.Header;
        }
        if (TAptaSelectionQueryReport.GenerateReport(TAptaSelectionQueryReport.__nbfd3a66c4931cb689aa6e227.__nb235c1e93c71e7796b98d39c, storageUnit.TaQueryManager, query, options, ref reportData, ref reportMessage))
          TReportGeneratorManager.GetInstance().Preview(reportData);
      }
    }

    internal void TopPanelResize(object Sender, bool Maximized)
    {
      // The top panel is 170 scaled pixels tall when maximized and 29 when not. At ratio 1.5 these
      // give 255 and 44 (43.5 rounds to even). The maximized state is saved for the next work
      // paper.
      MainTopPanel.Height = (int)Math.IfThen(Maximized, (long)System.Math.Round(FScaleRatio * 170), (long)System.Math.Round(FScaleRatio * 29));
      SetPanelsHeight();
      if (TopPanel_Frame != null) TMEPSettings.GetInstance().WriteBool("WorkPaperSetting", "ShowAccounts", TopPanel_Frame.Maximized, false);
    }

    internal void ResizeStepListPanel()
    {
      // Assigns the heights only when one of them differs, so the idle handler does not re-layout
      // on every idle.
      if (WorkProgrammePanel.Height != GetWorkProgrammePanelHeight(this) || TabSheet1_Panel.Height != GetTabSheet1PanelHeight(this)) {
        WorkProgrammePanel.Height = GetWorkProgrammePanelHeight(this);
        TabSheet1_Panel.Height = GetTabSheet1PanelHeight(this);
      }
    }

    internal void Init()
    {
      TAuditStorageUnit storageUnit;
      // The scale ratio and evaluation font size are reset before any layout uses them.
      FScaleRatio = 1;
      FEvaluationFontSize = 8;
      storageUnit = FAppStorageUnit as TAuditStorageUnit;
      FWorkProgramListHeight = 0;
      WorkPaperModelView.ModelManager = storageUnit.ModelManager;
      // Any earlier error-notation object is freed and replaced by one for this post, and the
      // error edits are rebound to it.
      ErrorOnPost.Free();
      ErrorOnPost = new TErrorOnPost(TErrorOnPost.GetErrorNotationModel(storageUnit, FFormData.Id, false));
      InitErrorOnPostControls();
      // InitVisual must come before SetPanelsHeight and the Update* calls: it captures the default
      // heights and label templates, fills the time-of-control combo, and creates FQueryList.
      InitVisual();
      WorkPaper_PageControl.ActivePageIndex = 0;
      WorkProgramPageControl.ActivePageIndex = 0;
      TMvRoutineDescriptionModel.GetRoutineDescriptionObservations(TMvRoutineDescriptionModel.jf.bqh, FAppStorageUnit, FFormData.Id).FillControl(RoutineDescriptionFindingsRichEdit, 8, true);
      TAuditApp.AuditApp.ActiveStorageUnit.LastVisitedPost = FFormData.Id;
      ShowPUCheckBox.Checked = FFormData.ShowPU;
      SetPanelsHeight();
      // The model view's base address is the work paper model's own address, so the memo and check
      // box controls bound to relative addresses resolve under it.
      WorkPaperModelView.BaseAddress = FFormData.GetAddress().GetAsString();
      // The resize hook is set before the top frame is initialized with the saved ShowAccounts
      // state.
      TopPanel_Frame.set_OnTopPanelResize(TopPanelResize);
      bool ShowAccounts;
      ShowAccounts = TMEPSettings.GetInstance().ReadBool("WorkPaperSetting", "ShowAccounts", true, false);
      TopPanel_Frame.Init(storageUnit, WorkPaperModelView.GetModel(""), ShowAccounts);
      // The account type combo shows only for balance posts. Its sums are shown again here,
      // whatever index was restored.
      ShowPostAccountTypesComboBox.Visible = TMvWorkPaperModel.GetPostAccountType(TMvWorkPaperModel.hv.bpb, storageUnit, FFormData.Id) == TPostAccountType.pacBalance;
      ShowPostAccountTypesComboBox.ItemIndex = TMEPSettings.GetInstance().ReadInteger("WorkPaperSetting", "ShowPostAccountTypesIndex", 0, false);
      PeriodStartSumFloatMvEdit.Visible = true;
      PeriodEndSumFloatMvEdit.Visible = true;
      VariationSumFloatMvEdit.Visible = true;
      UpdateAccountEndless();
      UpdateRisks();
      UpdateIntermediateGoal();
      // UpdatePreviousSteps must run before UpdateWorkProgramListBox, because loading the selected
      // row looks up its previous-year note in the combo.
      UpdatePreviousSteps();
      UpdateWorkProgramListBox(0);
      SetButtonFrame();
      Windows.SendMessage(Handle, 277, new System.IntPtr(6), System.IntPtr.Zero);
      FQueryList.Clear();
      // Sets the Fulfil and Clear buttons for the goals just loaded.
      ClearAllButton.Visible = AnyFilfillments();
      FullfillAllButton.Visible = !ClearAllButton.Visible;
    }

    internal void InitVisual()
    {
      TMd whenList;
      int index;
      // Format templates and default heights are taken from the design values here, once, before
      // anything overwrites them.
      SplitAccount_Label.Caption = AuditAppRes.Properties.Resources.AccountRowModelCollect_SplitAccMarkId + AuditAppRes.Properties.Resources.AccountRowModelCollect_SplitAccountStr;
      FMaterialityStr = MaterialityLabel.Caption;
      FInherentRiskStr = InherentRiskLabel.Caption;
      FControlRiskStr = ControlRiskLabel.Caption;
      FCombinedRiskStr = CombinedRiskLabel.Caption;
      FInherentSpecRiskStr = InherentSpecRiskLabel.Caption;
      FRisksPanelDefaultHeight = RisksPanel.Height;
      FTabSheet1_PanelDefaultHeight = TabSheet1_Panel.Height;
      FMainTopPanelDefaultHeight = MainTopPanel.Height;
      ShowJudgmentCheckBox.Checked = TMEPSettings.GetInstance().ReadBool("WorkPaperSetting", "ShowJudgment", false, false);
      // Columns 2 and 4 of the account grid are captioned with the end of financial years 1 and 2.
      AccountCompilation_MvEndless.Columns[2].Caption = TCompData.GetEndFinancialYear(FAppStorageUnit, 1);
      AccountCompilation_MvEndless.Columns[4].Caption = TCompData.GetEndFinancialYear(FAppStorageUnit, 2);
      // The two bulk buttons share one position, since only one of them is visible at a time.
      ClearAllButton.Left = FullfillAllButton.Left;
      AccountCompilation_MvEndless.DefaultRowHeight = 16;
      IntermediateGoal_MvEndless.DefaultRowHeight = 18;
      TopPanel.ParentBackground = false;
      ScrollBox1.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
      ShowPUCheckBox.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
      RisksPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
      ScrollBox2.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
      PageControl_Panel.Color = TColorStyle.GetPageControlColor(TColorStyle.hg.bom);
      MainTopPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.hg.bom);
      TColorStyle.InitEndless(TColorStyle.hg.bom, AccountCompilation_MvEndless);
      EvaluationRichEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      // Fills the time-of-control combo from the when list of the template under year 1. Each
      // item's Object is the model itself, whose Id UpdateWorkProgramListBox later reads as the
      // filter.
      whenList = TMvUtil.GetModel(FAppStorageUnit, "/root/years[1]/", "audit-template/when-list");
      for (index = 0; index <= whenList.ModelCount() - 1; index++)
        TypeOfAction_ComboBox.Items.AddObject((whenList.GetModel(index) as TStrMd).Value, whenList.GetModel(index));
      TypeOfAction_ComboBox.ItemIndex = TMEPSettings.GetInstance().ReadInteger("WorkPaperSetting", "TypeOfActionIndex", 0, false);
      ChooseYearComboBox.ItemIndex = 0;
      PreviousAuditStepNotationMemo.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      RoutineDescriptionFindingsRichEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      UpdateWorkProgramTabs();
      ScrollBox1.VertScrollBar.Position = 0;
      FQueryList = new TObjectList();
      // The selection-query tab and the view option choice depend on the documentation setting;
      // without it the view option is fixed at index 0 and disabled.
      TaSelectionQueriesTabSheet.TabVisible = TAuditApp.AuditApp.GetUseAptaDocumentation(FAppStorageUnit);
      if (TAuditApp.AuditApp.GetUseAptaDocumentation(FAppStorageUnit))
        StepItemViewOptionComboBox.ItemIndex = TMEPSettings.GetInstance().ReadInteger("WorkPaperSetting", "StepItemViewOptionIndex", 0, false);
      else {
        StepItemViewOptionComboBox.ItemIndex = 0;
        StepItemViewOptionComboBox.Enabled = false;
      }
    }

    internal void UpdateAccountEndless()
    {
      // The first call creates the manager and view and connects the grid and the three sum edits
      // to them. Later calls only refresh the year captions and replace the model, so the controls
      // stay connected.
      if (FAccountEndlessModelManager == null) {
        FAccountEndlessModelManager = new TModelManager(null);
        FAccountEndlessView = new TView(null);
        FAccountEndlessView.ModelManager = FAccountEndlessModelManager;
        FAccountEndlessModelManager.Model = TAccountRowModelCollect.CreateAccountGridModel(TAccountRowModelCollect.hx.bpd, FAppStorageUnit, GetPostAccountTypes(this), FFormData.Id);
        FAccountEndlessView.BaseAddress = FAccountEndlessModelManager.Model.Id;
        AccountCompilation_MvEndless.ReconnectToView(FAccountEndlessView);
        PeriodEndSumFloatMvEdit.ReconnectToView(FAccountEndlessView);
        VariationSumFloatMvEdit.ReconnectToView(FAccountEndlessView);
        PeriodStartSumFloatMvEdit.ReconnectToView(FAccountEndlessView);
      }
      else {
        AccountCompilation_MvEndless.Columns[2].Caption = TCompData.GetEndFinancialYear(FAppStorageUnit, 1);
        AccountCompilation_MvEndless.Columns[4].Caption = TCompData.GetEndFinancialYear(FAppStorageUnit, 2);
        FAccountEndlessModelManager.Model = TAccountRowModelCollect.CreateAccountGridModel(TAccountRowModelCollect.hx.bpd, FAppStorageUnit, GetPostAccountTypes(this), FFormData.Id);
        FAccountEndlessView.BaseAddress = FAccountEndlessModelManager.Model.Id;
      }
      AccountCompilation_MvEndless.Invalidate();
    }

    internal void UpdateWorkProgramListBox(int KeepRowIndex)
    {
      int index;
      int i;
      int topIndex;
      string UnitarText;
      // TopIndex is kept so the list does not jump back to the top after a rebuild.
      topIndex = WorkProgramListBox.TopIndex;
      // PostHasTimeOfControl also returns the filter text through UnitarText. When the post has
      // time of control, the Id of the chosen when model replaces it, or a blank string when
      // nothing is chosen.
      FWorkProgramHasTimeOfControl = TPostHandler.PostHasTimeOfControl(FFormData.Id, out UnitarText);
      TypeOfAction_ComboBox.Visible = FWorkProgramHasTimeOfControl;
      TMd whenMd;
      if (FWorkProgramHasTimeOfControl) {
        whenMd = TypeOfAction_ComboBox.Items.get_Objects(TypeOfAction_ComboBox.ItemIndex) as TMd;
        if (whenMd != null) UnitarText = whenMd.Id;
        else UnitarText = "";
      }
      // The old rows are freed before the new list is created; any row held by a caller is invalid
      // from here on.
      FWorkProgramList.Free();
      FWorkProgramList = FFormData.CreateWorkProgramList(FAppStorageUnit, (TStepItemViewOption)StepItemViewOptionComboBox.ItemIndex, UnitarText, out FWorkProgramListSorted);
      WorkProgramListBox.Items.BeginUpdate();
      try {
        WorkProgramListBox.Items.Clear();
        // One blank item per row: the text is never shown, because drawing reads FWorkProgramList.
        for (index = 0; index <= FWorkProgramList.Count - 1; index++)
          WorkProgramListBox.Items.Add("");
      }
      finally {
        WorkProgramListBox.Items.EndUpdate();
      }
      UpdateWorkProgramTabs();
      if (WorkProgramListBox.Items.Count > 0) {
        // KeepRowIndex 0 means "first row that has a When". For rows [post-type header, step] it
        // selects 1, so index 0 can't be kept on purpose. Both indexes are clamped to the last
        // item.
        if (KeepRowIndex == 0) {
          for (i = 0; i <= FWorkProgramList.Count - 1; i++)
            if ((FWorkProgramList.get_Items(i) as TMvWorkPaperStepItem).StepRow.When != null) {
              KeepRowIndex = i;
              break;
            }
        }
        WorkProgramListBox.TopIndex = Math.MinIntValue(new int[] { topIndex, WorkProgramListBox.Items.Count - 1 });
        WorkProgramListBox.ItemIndex = Math.MinIntValue(new int[] { KeepRowIndex, WorkProgramListBox.Items.Count - 1 });
      }
      // Always reloads the editors, also when the list is empty, so they are cleared.
      LoadWorkProgramData();
    }

    /// <summary>
    /// Serves both measuring (Calc true, no painting) and painting (Calc false). Each row kind
    /// computes its text height, and the row height is set at the end.
    /// </summary>
    internal void HandleWorkProgramList(
      bool Calc,
      TRect R,
      TOwnerDrawState State,
      TMvWorkPaperStepItem Row)
    {
      TCanvas canvas;
      canvas = WorkProgramListBox.Canvas;
      if (!Calc) {
        // A selected row gets the active-row colour with black text; otherwise the brush set by
        // the list box is used.
        if ((State & TOwnerDrawState.odSelected) != 0) {
          canvas.Brush.Color = TColorStyle.GetEndlessActiveRowColor(TColorStyle.hg.bom);
          canvas.Font.Color = Graphics.clBlack;
        }
        canvas.FillRect(R);
      }
      int textHeight;
      int minHeight;
      string text;
      TRect cellRect;
      // Post-type and other-queries rows are bold group headers. Unselected ones get a button-face
      // background, and the original brush is put back afterwards.
      if (Row.IsPostTypeModelRow() || Row.IsOtherQueriesRow()) {
        text = Row.StepRow.Header;
        canvas.Font.Style = canvas.Font.Style | TFontStyles.fsBold;
        canvas.Font.Size = 8;
        textHeight = canvas.TextHeight(text);
        if (!Calc) {
          if ((State & TOwnerDrawState.odSelected) == 0) {
            TColor color;
            color = canvas.Brush.Color;
            canvas.Brush.Color = Graphics.clBtnFace;
            canvas.FillRect(R);
            canvas.TextOut(R.Left + MakeScale(3), R.Top, text);
            canvas.Brush.Color = color;
          }
          else
            canvas.TextOut(R.Left + MakeScale(3), R.Top, text);
        }
        // Bold is removed again so the following rows are drawn in the normal style.
        canvas.Font.Style = canvas.Font.Style & ~TFontStyles.fsBold;
        canvas.Font.Size = 8;
      }
      else if (Row.IsSelectionQueryRow() || Row.IsReportRow()) {
        if (Row.IsSelectionQueryRow()) text = Row.SelectionQuery.Caption;
        else if (Row.IsReportRow()) text = Row.ReportWpModel.Title;
        else text = "";
        textHeight = canvas.TextHeight(text);
        if (!Calc) {
          if (Row.IsSelectionQueryRow()) {
            SelectionImageList.Draw(WorkProgramListBox.Canvas, R.Left + 3 + 8, R.Top, 5, true);
            canvas.TextOut(R.Left + MakeScale(30), R.Top, text);
          }
          else if (Row.IsReportRow()) {
            SelectionImageList.Draw(WorkProgramListBox.Canvas, R.Left + 3 + 16, R.Top, 7, true);
            canvas.TextOut(R.Left + MakeScale(38), R.Top, text);
            cellRect = R;
            cellRect.Left = WorkProgramSection(6).Left + MakeScale(3);
            cellRect.Right = WorkProgramSection(6).Right - MakeScale(3);
            canvas.TextRect(cellRect, cellRect.Left, R.Top, TWpRoutines.GetWpAttribute(Row.ReportWpModel).Reference);
          }
        }
      }
      else {
        // Step rows measure only their header text. The cells are then clipped to header sections
        // 0 to 6, each inset by 3 scaled pixels on both sides.
        textHeight = canvas.TextHeight(Row.StepRow.StepModel.Header);
        if (!Calc) {
          cellRect = R;
          cellRect.Left = WorkProgramSection(0).Left + MakeScale(3);
          cellRect.Right = WorkProgramSection(0).Right - MakeScale(3);
          DrawClippedText(this, cellRect, Row.StepRow.StepModel.Header);
          // The post type column is drawn only in unsorted mode, matching the collapsed section 1
          // in sorted mode.
          if (!FWorkProgramListSorted) {
            cellRect.Left = WorkProgramSection(1).Left + MakeScale(3);
            cellRect.Right = WorkProgramSection(1).Right - MakeScale(3);
            DrawClippedText(this, cellRect, Row.StepRow.PostTypeStr);
          }
          cellRect.Left = WorkProgramSection(2).Left + MakeScale(3);
          cellRect.Right = WorkProgramSection(2).Right - MakeScale(3);
          // Special risk is an "X" centred in section 2. Example: an inset cell from 103 to 137
          // and an X 8 wide start it at 103 + 17 - 4 = 116.
          if (Row.StepRow.When.SpecialRisk)
            canvas.TextRect(cellRect, cellRect.Left + (cellRect.Right - cellRect.Left) / 2 - canvas.TextWidth("X") / 2, R.Top, "X");
          cellRect.Left = WorkProgramSection(3).Left + MakeScale(3);
          cellRect.Right = WorkProgramSection(3).Right - MakeScale(3);
          DrawClippedText(this, cellRect, TWhen.WhenStatusSetToStr(TWhen.fo.bmu, FAppStorageUnit, Row.StepRow.When.Status, false));
          cellRect.Left = WorkProgramSection(4).Left + MakeScale(3);
          cellRect.Right = WorkProgramSection(4).Right - MakeScale(3);
          DrawClippedText(this, cellRect, Row.StepRow.WhenText);
          // A note icon is drawn, centred in section 5, only for non-blank notes, with red treated
          // as the transparent colour by BrushCopy.
          if (!string.IsNullOrEmpty(SysUtils.Trim(Row.StepRow.When.Note))) {
            TBitmap noteBitmap;
            noteBitmap = NoteImage.Picture.Bitmap;
            cellRect.Left = WorkProgramSection(5).Left + (WorkProgramSection(5).Width - noteBitmap.Width) / 2;
            cellRect.Right = WorkProgramSection(5).Left + noteBitmap.Width;
            cellRect.Top = cellRect.Top + (cellRect.Bottom - cellRect.Top - noteBitmap.Height) / 2;
            canvas.BrushCopy(Types.Bounds(cellRect.Left, cellRect.Top, noteBitmap.Width, noteBitmap.Height), noteBitmap, Types.Bounds(0, 0, noteBitmap.Width, noteBitmap.Height), Graphics.clRed);
          }
          if (Row.StepRow.StepModel != null) {
            cellRect = R;
            cellRect.Left = WorkProgramSection(6).Left + MakeScale(3);
            cellRect.Right = WorkProgramSection(6).Right - MakeScale(3);
            DrawClippedText(this, cellRect, Row.StepRow.When.Referens);
          }
        }
      }
      // Height is the text height plus 2 scaled pixels, never below 16 scaled. At ratio 1, text 13
      // high gives max(16, 15) = 16 and text 15 high gives 17.
      minHeight = MakeScale(16);
      Row.Height = Math.Max(minHeight, textHeight + MakeScale(2));
    }

    /// <summary>
    /// MaxWidth 0 marks a collapsed section. Sorted mode collapses section 1 and adds its width to
    /// section 0; unsorted mode gives it back. Example: widths 200 and 80 become 280 and 0, then
    /// again 200 and 80. Section 3 is collapsed without passing its width on.
    /// </summary>
    internal void UpdateWorkProgramTabs()
    {
      if (FWorkProgramListSorted && WorkProgramHeaderControl.Sections.get_Items(1).MaxWidth != 0) {
        FSavedIntermediateColumWidth = WorkProgramHeaderControl.Sections.get_Items(1).Width;
        WorkProgramHeaderControl.Sections.get_Items(1).MaxWidth = 0;
        WorkProgramHeaderControl.Sections.get_Items(0).Width = WorkProgramHeaderControl.Sections.get_Items(0).Width + FSavedIntermediateColumWidth;
      }
      else if (!FWorkProgramListSorted && WorkProgramHeaderControl.Sections.get_Items(1).MaxWidth == 0) {
        WorkProgramHeaderControl.Sections.get_Items(0).Width = WorkProgramHeaderControl.Sections.get_Items(0).Width - FSavedIntermediateColumWidth;
        WorkProgramHeaderControl.Sections.get_Items(1).MaxWidth = 1000;
        WorkProgramHeaderControl.Sections.get_Items(1).Width = FSavedIntermediateColumWidth;
      }
      if (!FWorkProgramHasTimeOfControl && WorkProgramHeaderControl.Sections.get_Items(3).MaxWidth != 0) {
        FSavedTimeOfControlColumWidth = WorkProgramHeaderControl.Sections.get_Items(3).Width;
        WorkProgramHeaderControl.Sections.get_Items(3).MaxWidth = 0;
      }
      else if (FWorkProgramHasTimeOfControl && WorkProgramHeaderControl.Sections.get_Items(3).MaxWidth == 0) {
        WorkProgramHeaderControl.Sections.get_Items(3).MaxWidth = 1000;
        WorkProgramHeaderControl.Sections.get_Items(3).Width = FSavedTimeOfControlColumWidth;
      }
      WorkProgramListBox.Invalidate();
    }

    internal void LoadWorkProgramData()
    {
      TMvWorkPaperStepItem row;
      TCyveviaDate FDate;
      row = GetCurrentWorkPaperRow();
      // Only real step rows with a When fill the editors; every other row kind clears them.
      if (row != null && row.IsStepRow() && !row.IsPostTypeModelRow() && row.StepRow.When != null) {
        AuditStepTextMemo.Text = row.StepRow.StepModel.Text;
        AuditStepNotationMemo.Text = row.StepRow.When.Note;
        WPPeriodNumberEdit.Text = row.StepRow.When.PeriodNumber;
        WPAmountEdit.Text = row.StepRow.When.Amount;
        // A status date of 0 means no date, which shows as blank.
        if (row.StepRow.When.StatusDate != (TDateTime)0) {
          FDate = new TCyveviaDate();
          try {
            FDate.DelphiDateFactor = row.StepRow.When.StatusDate;
            WPDateEdit.Text = TDateRules.GetInstance().ConvertDateToMask(FDate, 2);
          }
          finally {
            FDate.Free();
          }
        }
        else {
          WPDateEdit.Text = "";
        }
        WPSignEdit.Text = row.StepRow.When.StatusSign;
        WPReferenceEdit.Text = row.StepRow.When.Referens;
        // The previous-year note is matched by step guid and when reference. The change handler is
        // called directly, since setting ItemIndex by code does not fire it, and -1 clears the
        // previous fields.
        PreviousStepsComboBox.ItemIndex = FindPreviousStepIndex(this, row.StepRow.StepModel.Guid, row.StepRow.When.WhenRef);
        PreviousStepsComboBoxChange(this);
      }
      else {
        AuditStepTextMemo.Text = "";
        AuditStepNotationMemo.Text = "";
        WPPeriodNumberEdit.Text = "";
        WPAmountEdit.Text = "";
        WPDateEdit.Text = "";
        WPSignEdit.Text = "";
        // Report rows show the reference stored on their document.
        if (row != null && row.IsReportRow()) {
          WPReferenceEdit.Text = TWpRoutines.GetWpAttribute(row.ReportWpModel).Reference;
        }
        else {
          WPReferenceEdit.Text = "";
        }
        PreviousAuditStepNotationMemo.Text = "";
        WPPreviousPeriodNumberEdit.Text = "";
        WPPreviousAmountEdit.Text = "";
      }
      // Button states are refreshed only while the view is unlocked; the repaints follow in every
      // case.
      if (!TAuditApp.NewMainForm.ViewLocked) {
        OnUpdateStatus();
      }
      WorkProgramListBox.Repaint();
      AuditStepDataPanel.Repaint();
      PrevYearAuditStepDataPanel.Repaint();
      TabSheet3.Repaint();
    }

    internal void SaveWorkProgramData()
    {
      TMvWorkPaperStepItem row;
      bool modified;
      TCyveviaDate FDate;
      TDateTime da;
      row = GetCurrentWorkPaperRow();
      // Writes the editors into the current step row. modified compares with null treated as
      // blank, so null and "" count as equal.
      if (row != null && row.IsStepRow() && !row.IsPostTypeModelRow() && row.StepRow.When != null) {
        modified = (row.StepRow.When.Note ?? "") != (AuditStepNotationMemo.Text ?? "") || (row.StepRow.When.PeriodNumber ?? "") != (WPPeriodNumberEdit.Text ?? "") || (row.StepRow.When.Amount ?? "") != (WPAmountEdit.Text ?? "");
        row.StepRow.StepModel.Text = AuditStepTextMemo.Text;
        row.StepRow.When.Note = AuditStepNotationMemo.Text;
        row.StepRow.When.PeriodNumber = WPPeriodNumberEdit.Text;
        row.StepRow.When.Amount = WPAmountEdit.Text;
        FDate = new TCyveviaDate();
        try {
          // Text that doesn't parse to a valid date is stored as 0, the same value
          // LoadWorkProgramData shows as blank.
          TDateRules.GetInstance().GetDate(FDate, WPDateEdit.Text, "");
          if (FDate.IsValidDate())
            da = FDate.DelphiDateFactor;
          else
            da = (TDateTime)0;
          modified = modified || row.StepRow.When.StatusDate != da;
          row.StepRow.When.StatusDate = da;
        }
        finally {
          FDate.Free();
        }
        modified = modified || (row.StepRow.When.StatusSign ?? "") != (WPSignEdit.Text ?? "") || (row.StepRow.When.Referens ?? "") != (WPReferenceEdit.Text ?? "");
        row.StepRow.When.StatusSign = WPSignEdit.Text;
        row.StepRow.When.Referens = WPReferenceEdit.Text;
        // Changed is OR-ed in, so an earlier change mark is never cleared here.
        row.StepRow.StepModel.Changed = row.StepRow.StepModel.Changed | modified;
      }
      else if (row != null && row.IsReportRow()) {
        // For report rows only the reference is kept, on the document's attribute.
        TWpRoutines.GetWpAttribute(row.ReportWpModel).Reference = WPReferenceEdit.Text;
      }
    }

    internal TMvWorkPaperStepItem GetCurrentWorkPaperRow()
    {
      // Returns null when the list hasn't been built or the list box has no valid selection, such
      // as ItemIndex -1 on an empty list.
      return FWorkProgramList != null && Math.InRange(WorkProgramListBox.ItemIndex, 0, FWorkProgramList.Count - 1) ? FWorkProgramList.get_Items(WorkProgramListBox.ItemIndex) as TMvWorkPaperStepItem : null;
    }

    internal void SetButtonFrame()
    {
      // Captions come first because the buttons created next are bound to these actions and take
      // their captions from them.
      UpdateCaptionOfStatusActions(this);
      CreateStatusButtons(this);
    }

    internal void UpdateRisks()
    {
      TPostMd postMd;
      string postId;
      // The evaluation box first gets the post's inherent and inherent-special risks from the
      // company description forms; the post's own evaluation text is appended below it.
      TRisk_Frame.GetRisksByRiskTypeStrList(FAppStorageUnit, TRiskTypes.rtInherentRisk | TRiskTypes.rtInherentSpecRisk, TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit), FFormData.Id, false, "").FillControl(FAppStorageUnit, EvaluationRichEdit, FEvaluationFontSize, false, false, true, false, false);
      postMd = TAuditStepHandler.FindAuditPostModel(FAppStorageUnit, FFormData.Id, 1);
      ISortedFormMdGroupList FormMdGroupList;
      FormMdGroupList = TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit);
      if (postMd != null) {
        InsertTextToRichEdit(EvaluationRichEdit, "Bedömning av väsentlighet och risk", postMd.EvaluationText);
        // Each value is shown twice, on the risks panel and on the intermediate goal tab,
        // formatted into the template captured from the design caption.
        MaterialityLabel.Caption = SysUtils.Format(FMaterialityStr, new object[] { TPostMd.MaterialityToStr(TPostMd.hl.bor, postMd.Materiality, false) });
        MaterialityLabel2.Caption = SysUtils.Format(FMaterialityStr, new object[] { TPostMd.MaterialityToStr(TPostMd.hl.bor, postMd.Materiality, false) });
        InherentRiskLabel.Caption = SysUtils.Format(FInherentRiskStr, new object[] { TPostMd.InherentRiskToStr(TPostMd.hl.bor, postMd.InherentRisk, false) });
        InherentRiskLabel2.Caption = SysUtils.Format(FInherentRiskStr, new object[] { TPostMd.InherentRiskToStr(TPostMd.hl.bor, postMd.InherentRisk, false) });
        ControlRiskLabel.Caption = SysUtils.Format(FControlRiskStr, new object[] { TPostMd.ControlRiskToStr(TPostMd.hl.bor, postMd.ControlRisk, false) });
        ControlRiskLabel2.Caption = SysUtils.Format(FControlRiskStr, new object[] { TPostMd.ControlRiskToStr(TPostMd.hl.bor, postMd.ControlRisk, false) });
        CombinedRiskLabel.Caption = SysUtils.Format(FCombinedRiskStr, new object[] { TPostMd.CombinedRiskToStr(TPostMd.hl.bor, postMd.CombinedRisk, false) });
        CombinedRiskLabel2.Caption = SysUtils.Format(FCombinedRiskStr, new object[] { TPostMd.CombinedRiskToStr(TPostMd.hl.bor, postMd.CombinedRisk, false) });
        // For the "NOR" local language the post id is converted before the special-risk lookup;
        // other languages use it as it is. The label shows " x" when the post has a special risk
        // and " -" otherwise.
        postId = StrUtils.IfThen(SysUtils.AnsiSameText(TAuditApp.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"), TBasicFunction.ConvertPostToCU(FFormData.Id, false), FFormData.Id);
        if (TRisk_Frame.HasWorkpaperInherentSpecRisk(FormMdGroupList, postId))
          InherentSpecRiskLabel.Caption = SysUtils.Format(FInherentSpecRiskStr, new object[] { " x" });
        else
          InherentSpecRiskLabel.Caption = SysUtils.Format(FInherentSpecRiskStr, new object[] { " -" });
        InherentSpecRiskLabel2.Caption = InherentSpecRiskLabel.Caption;
      }
      else {
        // Without an audit post model every risk label and the evaluation text are blanked.
        EvaluationRichEdit.Clear();
        MaterialityLabel.Caption = "";
        MaterialityLabel2.Caption = "";
        InherentRiskLabel.Caption = "";
        InherentRiskLabel2.Caption = "";
        ControlRiskLabel.Caption = "";
        ControlRiskLabel2.Caption = "";
        InherentSpecRiskLabel.Caption = "";
        InherentSpecRiskLabel2.Caption = "";
        CombinedRiskLabel.Caption = "";
        CombinedRiskLabel2.Caption = "";
      }
    }

    internal void UpdateIntermediateGoal()
    {
      // The view and manager are created once, and model changes mark the work paper changed.
      // Changed is reset after each new model is assigned so the fresh model starts unmodified.
      if (FIntermediateGoalView == null) {
        FIntermediateGoalView = new TView(null);
        FIntermediateGoalModelManager = new TModelManager(null);
        FIntermediateGoalView.ModelManager = FIntermediateGoalModelManager;
        FIntermediateGoalModelManager.OnChanged += IntermediateGoalModelManagerChanged;
      }
      FIntermediateGoalModelManager.Model = FFormData.CreateIntermediateGoalModel(FAppStorageUnit);
      FIntermediateGoalModelManager.Changed = false;
      IntermediateGoal_MvEndless.ReconnectToView(FIntermediateGoalView);
    }

    /// <summary>
    /// aRow is 0-based and a row at or beyond RowCount is ignored. Clearing stores date 0 and a
    /// blank sign; otherwise today's date and the current user are stored.
    /// </summary>
    internal void SetFulfillmentDate(int aRow, bool aClear)
    {
      TColMd column;
      TDateTime da;
      string UnitarText;
      column = FIntermediateGoalModelManager.GetModelWithAddress("intermediate-goal/date") as TColMd;
      if (column.RowCount() > aRow) {
        if (aClear) {
          da = (TDateTime)0;
          UnitarText = "";
        }
        else {
          da = SysUtils.Date();
          UnitarText = TAuditApp.AuditApp.UserName;
        }
        (column.GetModel(aRow) as TDateMd).Value = da;
        column = FIntermediateGoalModelManager.GetModelWithAddress("intermediate-goal/sign") as TColMd;
        (column.GetModel(aRow) as TStrMd).Value = UnitarText;
      }
    }

    internal void SetPanelsHeight()
    {
      // The scroll box resize handler is unhooked while heights change, so ResizeStepListPanel
      // doesn't run halfway through; finally hooks it back even when something raises.
      ScrollBox1.OnResize = null;
      try {
        TMEPSettings.GetInstance().WriteBool("WorkPaperSetting", "ShowJudgment", ShowJudgmentCheckBox.Checked, false);
        if (ShowJudgmentCheckBox.Checked) {
          TabSheet1_Panel.Height = FTabSheet1_PanelDefaultHeight;
          RisksPanel.Height = FRisksPanelDefaultHeight;
          EvaluationRichEdit.TabStop = true;
        }
        else {
          RisksPanel.Height = RiskTopShape.Top + 1;
          TabSheet1_Panel.Height = FTabSheet1_PanelDefaultHeight - (FRisksPanelDefaultHeight - RisksPanel.Height);
          EvaluationRichEdit.TabStop = false;
        }
        // The account grid is a tab stop only for kinds other than pkNormal, pkRR and pkAR, and
        // only while the top panel is maximized.
        switch (FFormData.Kind) {
          case TMvWorkPaperKind.pkNormal:
          case TMvWorkPaperKind.pkRR:
          case TMvWorkPaperKind.pkAR:
            AccountCompilation_MvEndless.TabStop = false;
            break;
          default:
            AccountCompilation_MvEndless.TabStop = TopPanel_Frame.Maximized;
            break;
        }
      }
      finally {
        ScrollBox1.OnResize = ScrollBox1Resize;
      }
    }

    /// <summary>
    /// Clearing blanks every value together with its date and sign. Filling sets the combo's second
    /// item and stamps date and sign, but only on rows whose account claim points to a post type
    /// item with marked audit steps; other rows stay as they are.
    /// </summary>
    internal void SetFulfillments(bool aClear)
    {
      int index;
      TStrMd fulfillment;
      TColMd fulfillments;
      TAccountClaim accountClaim;
      fulfillments = FIntermediateGoalModelManager.GetModelWithAddress("intermediate-goal/fulfillment") as TColMd;
      for (index = 0; index <= fulfillments.ModelCount() - 1; index++) {
        fulfillment = fulfillments.GetModel(index) as TStrMd;
        if (aClear) {
          fulfillment.Value = "";
          SetFulfillmentDate(index, true);
        }
        else {
          accountClaim = fulfillment.VirtualData as TAccountClaim;
          if (TAuditStepHandler.HasPostTypeItemMarkedAuditSteps(FAppStorageUnit, FFormData.Id, accountClaim.PostTypeItemRef)) {
            fulfillment.Value = IG_FulfillmentStrMvComboBox.Items.get_Strings(1);
            SetFulfillmentDate(index, false);
          }
        }
      }
    }

    /// <summary>
    /// True when at least one fulfilment value is non-empty; stops at the first one found.
    /// </summary>
    internal bool AnyFilfillments()
    {
      int index;
      bool found;
      TColMd fulfillments;
      TStrMd fulfillment;
      found = false;
      fulfillments = FIntermediateGoalModelManager.GetModelWithAddress("intermediate-goal/fulfillment") as TColMd;
      for (index = 0; index <= fulfillments.ModelCount() - 1; index++) {
        fulfillment = fulfillments.GetModel(index) as TStrMd;
        if (!string.IsNullOrEmpty(fulfillment.Value)) {
          found = true;
          break;
        }
      }
      return found;
    }

    internal void GetLastYearMemoText(TMvMemo aMemo, string aAddress)
    {
      TMd model;
      string text;
      // Reads the same work paper under year 2. When there is no such model, or no text at its
      // address, the memo is left alone. Focus is set first, then the text is appended to what the
      // memo already holds.
      model = TMvWorkPaperModel.GetWorkPaperModel(TMvWorkPaperModel.hv.bpb, FAppStorageUnit, "/root/years[2]/", FFormData.Id);
      if (model != null) {
        model = model.GetModelWithAddress(aAddress);
        if (model != null)
          text = (model as TStrMd).Value;
        else
          text = "";
        if (!string.IsNullOrEmpty(text)) {
          aMemo.SetFocus();
          aMemo.Text = TAuditBasic.AddTextToMemoText(aMemo.Text, text);
        }
      }
    }

    internal void UpdatePreviousSteps()
    {
      TMd stepList;
      TStepMd stepModel;
      TWhen when;
      int i;
      int j;
      // Clears the combo and the notes it points to, then lists the notes of year ItemIndex + 2;
      // index 0 reads year 2, the year GetLastYearMemoText also uses.
      ClearPreviousStepsCombobox();
      stepList = TAuditStepHandler.FindAuditStepListModelUnderPost(FAppStorageUnit, FFormData.Id, ChooseYearComboBox.ItemIndex + 2);
      if (stepList != null) {
        for (i = 0; i <= stepList.ModelCount() - 1; i++) {
          stepModel = stepList.GetModel(i) as TStepMd;
          for (j = 0; j <= stepModel.WhenListCount() - 1; j++) {
            when = stepModel[j];
            // Only whens with a note are listed. A step with several whens gets the when
            // reference's text after " - " so the entries can be told apart.
            if (!string.IsNullOrEmpty(when.Note)) {
              TOldStepNotes FOldNote;
              FOldNote = new TOldStepNotes(stepModel, when);
              FOldStepNotes.Add(FOldNote);
              if (stepModel.WhenListCount() > 1)
                PreviousStepsComboBox.Items.AddObject(stepModel.Header + " - " + TAuditStepHandler.FindWhenRef(FAppStorageUnit, when.WhenRef, 1).Value, FOldNote);
              else
                PreviousStepsComboBox.Items.AddObject(stepModel.Header, FOldNote);
            }
          }
        }
      }
    }

    internal void ClearPreviousStepsCombobox()
    {
      // The combo items point into FOldStepNotes, so both are cleared together and no item is left
      // pointing at a freed note.
      PreviousStepsComboBox.Items.Clear();
      FOldStepNotes.Clear();
    }

    internal void IntermediateGoalModelManagerChanged(TModelManager ModelManager)
    {
      // Any edit in the intermediate goal grid marks the whole work paper changed.
      FFormData.Changed = true;
    }

    internal void InsertTextToRichEdit(TRichEdit RichEdit, string aCaption, string aText)
    {
      // A blank text adds nothing. Otherwise two blank lines separate it from existing content,
      // then a bold caption and the text follow, both in size 8.
      if (!string.IsNullOrEmpty(aText)) {
        if (!string.IsNullOrEmpty(RichEdit.Lines.Text)) {
          TAuditBasic.AddStringInRichEdit(RichEdit, 8, default(TFontStyles), "");
          TAuditBasic.AddStringInRichEdit(RichEdit, 8, default(TFontStyles), "");
        }
        TAuditBasic.AddStringInRichEdit(RichEdit, 8, TFontStyles.fsBold, aCaption);
        TAuditBasic.AddStringInRichEdit(RichEdit, 8, default(TFontStyles), aText);
      }
    }

    internal void InitErrorOnPostControls()
    {
      // Binds the two error edits to the outcome and classification sums of ErrorOnPost, shown
      // read-only in the disabled colour.
      Outcome_Error_IntMvEdit.Address = ErrorOnPost.SumDevError.GetAddress().GetAsString();
      Classification_Error_IntMvEdit.Address = ErrorOnPost.SumClassError.GetAddress().GetAsString();
      Outcome_Error_IntMvEdit.ReconnectToView(ErrorOnPost.ErrorView);
      Classification_Error_IntMvEdit.ReconnectToView(ErrorOnPost.ErrorView);
      Outcome_Error_IntMvEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
      Classification_Error_IntMvEdit.Color = TColorStyle.GetDisabledColor(TColorStyle.hg.bom);
    }

    internal void InitTaSelectionQueriesTabSheet()
    {
      // The columns must exist before the rows are filled, and the rows before the button state
      // reads the selected row.
      InitSelectionQueriesGridColumns();
      UpdateSelectionQueriesGridRows();
      UpdateSelectionQueryListButtonStatus();
    }

    internal void InitSelectionQueriesGridColumns()
    {
      TStringGrid FSelectionQueriesStringGrid;
      FSelectionQueriesStringGrid = SelectionQueriesStringGrid;
      // Fixed layout of nine columns with scaled widths and a header row; RowCount is reset here
      // and set to the real count by UpdateSelectionQueriesGridRows.
      FSelectionQueriesStringGrid.RowCount = 2;
      FSelectionQueriesStringGrid.ColCount = 9;
      FSelectionQueriesStringGrid.set_Cells(0, 0, "Åtgärd/Urvalsfråga");
      FSelectionQueriesStringGrid.set_Cells(1, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_JournalIdColumnCaption);
      FSelectionQueriesStringGrid.set_Cells(2, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_JournalEntryIdColumnCaption);
      FSelectionQueriesStringGrid.set_Cells(3, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_DateColumnCaption);
      FSelectionQueriesStringGrid.set_Cells(4, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_TextColumnCaption);
      FSelectionQueriesStringGrid.set_Cells(5, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_AccountsColumnCaption);
      FSelectionQueriesStringGrid.set_Cells(6, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_AmountColumnCaption);
      FSelectionQueriesStringGrid.set_Cells(7, 0, AuditAppRes.Properties.Resources.AuditStepSelectionQueriesFrame_MusColumnCaption);
      FSelectionQueriesStringGrid.set_Cells(8, 0, "Antal rapporter");
      FSelectionQueriesStringGrid.set_ColWidths(0, MakeScale(250));
      FSelectionQueriesStringGrid.set_ColWidths(1, MakeScale(40));
      FSelectionQueriesStringGrid.set_ColWidths(2, MakeScale(75));
      FSelectionQueriesStringGrid.set_ColWidths(3, MakeScale(145));
      FSelectionQueriesStringGrid.set_ColWidths(4, MakeScale(100));
      FSelectionQueriesStringGrid.set_ColWidths(5, MakeScale(100));
      FSelectionQueriesStringGrid.set_ColWidths(6, MakeScale(60));
      FSelectionQueriesStringGrid.set_ColWidths(7, MakeScale(60));
      FSelectionQueriesStringGrid.set_ColWidths(8, MakeScale(45));
    }

    internal void UpdateSelectionQueriesGridRows()
    {
      int index;
      BuildGridList();
      // One grid row per FQueryList entry plus the header row: three entries give RowCount 4.
      SelectionQueriesStringGrid.RowCount = FQueryList.Count + 1;
      for (index = 0; index <= FQueryList.Count - 1; index++)
        UpdateSelectionGridRow(index);
      UpdateQueryGridRowHeights();
    }

    internal void UpdateSelectionGridRow(int I)
    {
      GridRowFrame frame = default(GridRowFrame);
      int gridRow;
      frame.AuditStorageUnit = FAppStorageUnit as TAuditStorageUnit;
      frame.TaNotifyApp = frame.AuditStorageUnit.TaQueryManager;
      gridRow = I + 1;
      if (QueryRow(I).RowItem is TPostMd) SelectionQueriesStringGrid.set_Cells(0, gridRow, string.Format(AuditAppRes.Properties.Resources.ReAptaSelectionType_QueryTreesPostConnectionString, (QueryRow(I).RowItem as TPostMd).Id));
      else if (QueryRow(I).RowItem is TStepMd) SelectionQueriesStringGrid.set_Cells(0, gridRow, (QueryRow(I).RowItem as TStepMd).Header);
      else if (QueryRow(I).RowItem is TAptaSelectionQuery) {
        TAptaSelectionQuery query;
        query = QueryRow(I).RowItem as TAptaSelectionQuery;
        SelectionQueriesStringGrid.set_Cells(0, gridRow, query.Description);
        SelectionQueriesStringGrid.set_Cells(1, gridRow, query.JournalIdExpression.AsShortText(false, frame.TaNotifyApp));
        SelectionQueriesStringGrid.set_Cells(2, gridRow, query.JournalEntryIdExpression.AsShortText(false, frame.TaNotifyApp));
        SelectionQueriesStringGrid.set_Cells(3, gridRow, TAuditStepSelectionQueriesFrame.GetDateColumnStr(TAuditStepSelectionQueriesFrame.oa.bvb, frame.TaNotifyApp, query));
        SelectionQueriesStringGrid.set_Cells(4, gridRow, TAuditStepSelectionQueriesFrame.GetTextColumnStr(TAuditStepSelectionQueriesFrame.oa.bvb, frame.TaNotifyApp, query));
        SelectionQueriesStringGrid.set_Cells(5, gridRow, GetAccountsColumnStr(ref frame, query));
        SelectionQueriesStringGrid.set_Cells(6, gridRow, TAuditStepSelectionQueriesFrame.GetAmountColumnStr(TAuditStepSelectionQueriesFrame.oa.bvb, frame.TaNotifyApp, query.LedgerEntryAmountExpression));
        SelectionQueriesStringGrid.set_Cells(7, gridRow, GetMusColumnStr(ref frame, query));
        SelectionQueriesStringGrid.set_Cells(8, gridRow, SysUtils.IntToStr(QueryRow(I).FWpList.Count));
      }
    }

    internal void OnUpdateStatus()
    {
      TMvWorkPaperStepItem row;
      int i;
      bool Enabled = false;
      bool done = false;
      bool isStepRow;
      row = GetCurrentWorkPaperRow();
      if (row != null) {
        // Every status button on the button panel follows whether the row is a real step row.
        isStepRow = row.IsStepRow() && !row.IsPostTypeModelRow();
        for (i = ButtonFramePanel.ControlCount - 1; i >= 0; i--)
          ButtonFramePanel.get_Controls(i).Enabled = isStepRow;
        bool IsJournal;
        // The query and report buttons also need the view unlocked.
        IsJournal = row.IsSelectionQueryRow() && !TAuditApp.NewMainForm.ViewLocked;
        Run_SelectionQueryButton.Enabled = IsJournal;
        Edit_SelectionQueryButton.Enabled = IsJournal;
        ToggleUse_SelectionQueryButton.Enabled = IsJournal;
        bool ValidRow;
        ValidRow = row.IsStepRow() && !row.IsPostTypeModelRow() && !TAuditApp.NewMainForm.ViewLocked;
        DeleteActionButton.Enabled = ValidRow;
        bool ReportRow;
        ReportRow = row.IsReportRow() && !TAuditApp.NewMainForm.ViewLocked;
        ShowWpButton.Enabled = ReportRow;
        DeleteWpButton.Enabled = ReportRow;
      }
      // Error-note visibility follows the pkNormal/pkRR rule and stays false when no form data is
      // set.
      if (FFormData != null) {
        switch (FFormData.Kind) {
          case TMvWorkPaperKind.pkNormal:
          case TMvWorkPaperKind.pkRR:
            Enabled = true;
            break;
          default:
            Enabled = false;
            break;
        }
      }
      ErrorNoteButton.Visible = Enabled;
      // Calls the idle handler directly so the editor states update now instead of at the next
      // idle.
      ApplicationEventsIdle(null, ref done);
    }

    /// <summary>
    /// Order: the post row and its queries, then each step shown on the work paper with its own
    /// queries. A post or step appears only when it has queries. Example: a post with q1 and q2
    /// plus step A with qa gives [post, q1, q2, A, qa], grid rows 1 to 5.
    /// </summary>
    internal void BuildGridList()
    {
      TQueryRow queryRow;
      FQueryList.Clear();
      TMd StepMd;
      TStepMd StepModel;
      TAptaSelectionQuery SelectionQuery;
      string WPGuid;
      TPostMd PostMd;
      int i;
      int j;
      PostMd = TAuditStepHandler.FindAuditPostModel(FAppStorageUnit, Post, 1);
      if (PostMd != null) {
        if (PostMd.SelectionQueries.Count > 0) {
          queryRow = new TQueryRow(PostMd);
          FQueryList.Add(queryRow);
          for (i = 0; i <= PostMd.SelectionQueries.Count - 1; i++) {
            SelectionQuery = PostMd.SelectionQueries[i];
            queryRow = new TQueryRow(SelectionQuery);
            // Only queries that already have a guid can own reports; a query without a guid gets
            // no documents attached.
            WPGuid = SelectionQuery.Attributes.get_Attribute("wp-guid");
            if (!string.IsNullOrEmpty(WPGuid))
              FillQueryRowWithWpDocsCreatedByThisQuery(queryRow, WPGuid);
            FQueryList.Add(queryRow);
          }
        }
        StepMd = PostMd.FindStepListMd();
        for (i = 0; i <= StepMd.ModelCount() - 1; i++) {
          StepModel = StepMd.GetModel(i) as TStepMd;
          if (StepModel.ShowOnWorkpaper(PostMd) && StepModel.SelectionQueries.Count > 0) {
            queryRow = new TQueryRow(StepModel);
            FQueryList.Add(queryRow);
            for (j = 0; j <= StepModel.SelectionQueries.Count - 1; j++) {
              SelectionQuery = StepModel.SelectionQueries[j];
              queryRow = new TQueryRow(SelectionQuery);
              WPGuid = SelectionQuery.Attributes.get_Attribute("wp-guid");
              if (!string.IsNullOrEmpty(WPGuid))
                FillQueryRowWithWpDocsCreatedByThisQuery(queryRow, WPGuid);
              FQueryList.Add(queryRow);
            }
          }
        }
      }
    }

    internal void FillQueryRowWithWpDocsCreatedByThisQuery(TQueryRow QueryRow, string WpGuid)
    {
      TAuditStorageUnit storageUnit;
      TWordProcessorModel WordProcessorModel;
      TAuditWpAttribute wpAttribute;
      int index;
      storageUnit = FAppStorageUnit as TAuditStorageUnit;
      // Scans every document in storage and attaches those tagged with the query's guid, skipping
      // documents still connected to a template.
      for (index = 0; index <= storageUnit.WpModelManager.ModelsCount - 1; index++) {
        WordProcessorModel = storageUnit.WpModelManager[index];
        wpAttribute = TWpRoutines.GetWpAttribute(WordProcessorModel);
        if ((wpAttribute.TemplateDocIdGuid ?? "") == (WpGuid ?? "") && !TWpRoutines.IsWpConnectedToTemplate(WordProcessorModel))
          QueryRow.AddWp(WordProcessorModel);
      }
    }

    /// <summary>
    /// Each row's height is the tallest measured cell text, never below 18. A query row's first
    /// column counts its bold caption plus the description below it, matching how DrawCell stacks
    /// them.
    /// </summary>
    internal void UpdateQueryGridRowHeights()
    {
      RowHeightFrame frame = default(RowHeightFrame);
      int rowHeight;
      frame.Format = 3600;
      frame.Canvas = new TControlCanvas();
      frame.Canvas.Control = SelectionQueriesStringGrid;
      for (frame.Row = 0; frame.Row <= SelectionQueriesStringGrid.RowCount - 1; frame.Row++) {
        rowHeight = 18;
        for (frame.Col = 0; frame.Col <= SelectionQueriesStringGrid.ColCount - 1; frame.Col++) {
          if (frame.Row == 0)
            rowHeight = Math.Max(rowHeight, CalcRowTextHeight(this, ref frame, SelectionQueriesStringGrid.get_Cells(frame.Col, frame.Row), true, false));
          else if (frame.Col == 0) {
            if (QueryRow(frame.Row - 1).RowItem is TAptaSelectionQuery) {
              TAptaSelectionQuery Query;
              Query = QueryRow(frame.Row - 1).RowItem as TAptaSelectionQuery;
              rowHeight = Math.Max(rowHeight, CalcRowTextHeight(this, ref frame, TAptaSelectionQueriesHandler.GetSelectionQueryCaption(FAppStorageUnit, Query), true, true) + CalcRowTextHeight(this, ref frame, SelectionQueriesStringGrid.get_Cells(frame.Col, frame.Row), false, true));
            }
            else rowHeight = Math.Max(rowHeight, CalcRowTextHeight(this, ref frame, SelectionQueriesStringGrid.get_Cells(frame.Col, frame.Row), true, false));
          }
          else rowHeight = Math.Max(rowHeight, CalcRowTextHeight(this, ref frame, SelectionQueriesStringGrid.get_Cells(frame.Col, frame.Row), false, false));
        }
        SelectionQueriesStringGrid.set_RowHeights(frame.Row, rowHeight);
      }
      frame.Canvas.Free();
    }

    internal TQueryRow QueryRow(int I)
    {
      return FQueryList.get_Items(I) as TQueryRow;
    }

    internal string GetPost()
    {
      return FFormData.Id;
    }

    internal TMd GetGridQueryParentMd()
    {
      int I;
      I = SelectionQueriesStringGrid.Row;
      while (I >= 1 && QueryRow(I - 1).RowItem is TAptaSelectionQuery)
        I--;
      if (I >= 1)
        return (TMd)QueryRow(I - 1).RowItem;
      return null;
    }

    /// <summary>
    /// A row matches only when all four references equal those captured; without a match the
    /// selection is left as it is.
    /// </summary>
    internal void ActivateRow(TActivationInfo ActivationInfo)
    {
      int I;
      TMvWorkPaperStepItem WorkPaperStepItem;
      for (I = 0; I <= WorkProgramListBox.Count - 1; I++) {
        WorkPaperStepItem = FWorkProgramList.get_Items(I) as TMvWorkPaperStepItem;
        if (ActivationInfo.StepModel == WorkPaperStepItem.StepRow.StepModel && ActivationInfo.When == WorkPaperStepItem.StepRow.When && ActivationInfo.SelectionQuery == WorkPaperStepItem.SelectionQuery && ActivationInfo.ReportWpModel == WorkPaperStepItem.ReportWpModel) {
          WorkProgramListBox.ItemIndex = I;
          LoadWorkProgramData();
          break;
        }
      }
    }

    /// <summary>
    /// Looks forward from the row after the selection for the next query row; the activation record
    /// is left at its default when none is found.
    /// </summary>
    internal bool FindNextSelectionQuery(out TActivationInfo ActivationInfo)
    {
      bool FindNextSelectionQuery = false;
      TMvWorkPaperStepItem Item;
      int I;
      ActivationInfo = default(TActivationInfo);
      for (I = WorkProgramListBox.ItemIndex + 1; I <= WorkProgramListBox.Count - 1; I++)
      {
        Item = FWorkProgramList.get_Items(I) as TMvWorkPaperStepItem;
        if (Item.IsSelectionQueryRow())
        {
          ActivationInfo.Init(Item.StepRow.StepModel, Item.StepRow.When, Item.SelectionQuery, null);
          FindNextSelectionQuery = true;
          break;
        }
      }
      return FindNextSelectionQuery;
    }

    /// <summary>
    /// Looks backward from the row before the selection for the nearest step row, which may be a
    /// post-type header.
    /// </summary>
    internal bool FindPrevStep(out TActivationInfo ActivationInfo)
    {
      bool FindPrevStep = false;
      int I;
      TMvWorkPaperStepItem Item;
      ActivationInfo = default(TActivationInfo);
      for (I = WorkProgramListBox.ItemIndex - 1; I >= 0; I--)
      {
        Item = FWorkProgramList.get_Items(I) as TMvWorkPaperStepItem;
        if (Item.IsStepRow())
        {
          ActivationInfo.Init(Item.StepRow.StepModel, Item.StepRow.When, null, null);
          FindPrevStep = true;
          break;
        }
      }
      return FindPrevStep;
    }

    internal THeaderSection WorkProgramSection(int Index)
    {
      return WorkProgramHeaderControl.Sections.get_Items(Index);
    }

    /// <summary>
    /// Checks for journal entries between the start and end of financial year 1. Without any, it
    /// shows a Swedish message saying that an SIE4 file must be imported, and returns false.
    /// </summary>
    internal bool ThereArePresenceOfJournalEntrys()
    {
      bool Result;
      TDateTime aStartDate;
      TDateTime aEndDate;
      Result = true;
      aStartDate = TCompData.GetStartFinancialYearTDateTime(FAppStorageUnit, 1);
      aEndDate = TCompData.GetEndFinancialYearTDateTime(FAppStorageUnit, 1);
      if (!TAMUtilities.CheckPresenceOfJournalEntrys(aStartDate, aEndDate, (FAppStorageUnit as TAuditStorageUnit).AccountsManager))
      {
        TMEPMessages.ErrMsg(TErrMsgKind.Error, 1498, "Du har inte importerat en SIE4-fil.\r\n\r\nFör att kunna använda Flerårsdiagram, Test av verifikat/konteringsmönster eller Urvalsfrågor på din klient, krävs att en SIE4-fil, med årets alla transaktioner, har importerats i revisionsfilen.", "", "");
        Result = false;
      }
      return Result;
    }

    internal void ReportDeleted(int WpId)
    {
      // Called by the report-name dialog after it deletes a report; rebuilds the list and keeps
      // the current index.
      UpdateWorkProgramListBox(WorkProgramListBox.ItemIndex);
    }

    internal int MakeScale(int SizeToScale)
    {
      // Rounds up, so a scaled size is never smaller than its exact value. At ratio 1.25, 16 gives
      // 20 and 3 gives 4 (3.75 rounded up).
      return Math.Ceil(SizeToScale * FScaleRatio);
    }

    /// <summary>
    /// Widens the drop-down list, not the combo itself, to the widest item plus 8 pixels. When the
    /// items outnumber DropDownCount, a system metric width is added as well. Nothing is sent when
    /// every item fits the combo width.
    /// </summary>
    internal void ComboBox_AutoWidth(TComboBox theComboBox)
    {
      int I;
      int AWidth;
      int TheMaxWidth;
      TheMaxWidth = 0;
      AWidth = 0;
      for (I = 0; I <= -1 + theComboBox.Items.Count; I++)
      {
        AWidth = theComboBox.Canvas.TextWidth(theComboBox.Items.get_Strings(I));
        AWidth = AWidth + 8;
        if (AWidth > TheMaxWidth)
        {
          TheMaxWidth = AWidth;
        }
      }
      if (TheMaxWidth > theComboBox.Width)
      {
        if (theComboBox.DropDownCount < theComboBox.Items.Count)
        {
          TheMaxWidth = TheMaxWidth + Windows.GetSystemMetrics(2);
        }
        Windows.SendMessage(theComboBox.Handle, 352, new System.IntPtr(TheMaxWidth), System.IntPtr.Zero);
      }
    }

    internal bool LockControl(TControl AControl, bool Lock)
    {
      // Accepts every control without changing it; the ILockView implementation below forwards
      // here.
      return true;
    }
    bool ILockView.LockControl(TControl AControl, bool Lock)
    {
      return LockControl(AControl, Lock);
    }

    /// <summary>
    /// Runs after the view is locked: the view-option combos are enabled again so they can still be
    /// used. The step view option is enabled only when the documentation setting is on.
    /// </summary>
    internal void AfterLock()
    {
      if (TAuditApp.AuditApp.GetUseAptaDocumentation(FAppStorageUnit))
        StepItemViewOptionComboBox.Enabled = true;
      TypeOfAction_ComboBox.Enabled = true;
      ShowPostAccountTypesComboBox.Enabled = true;
    }
    void ILockView.AfterLock()
    {
      AfterLock();
    }

    protected internal override void ChangeScale(int M, int D)
    {
      int I;
      int StrWidth;
      TStream routineDescriptionRtf;
      TStream evaluationRtf;
      // The ratio is stored before the base scaling so that everything derived later with
      // MakeScale matches it.
      FScaleRatio = (double)M / D;
      // The two rich edits are saved to RTF streams before the base call and reloaded after it;
      // LoadTempRtfAndFreeStream also frees the streams.
      routineDescriptionRtf = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, RoutineDescriptionFindingsRichEdit);
      evaluationRtf = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, EvaluationRichEdit);
      base.ChangeScale(M, D);
      // Header section widths are scaled by hand and rounded: 200 at ratio 1.5 becomes 300.
      for (I = 0; I <= WorkProgramHeaderControl.Sections.Count - 1; I++)
      {
        StrWidth = WorkProgramHeaderControl.Sections.get_Items(I).Width;
        WorkProgramHeaderControl.Sections.get_Items(I).Width = (int)System.Math.Round(StrWidth * FScaleRatio);
      }
      // Default heights are captured again after scaling so SetPanelsHeight works with scaled
      // values.
      FRisksPanelDefaultHeight = RisksPanel.Height;
      FTabSheet1_PanelDefaultHeight = TabSheet1_Panel.Height;
      FMainTopPanelDefaultHeight = MainTopPanel.Height;
      TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, RoutineDescriptionFindingsRichEdit, routineDescriptionRtf);
      TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, EvaluationRichEdit, evaluationRtf);
    }

    public TMvWorkPaperFrame(System.ComponentModel.Component AOwner)
        : base(AOwner)
    {
      // The idle hook is wired here, before InitGui, and is released in Destroy.
      ApplicationEvents = new CSharpApplicationEventsUnit.TCSharpApplicationEvents(null);
      ApplicationEvents.OnIdle += ApplicationEventsIdle;
    }

    public override void Destroy()
    {
      object applicationEvents;
      // Guards against running twice. OnChange is cleared first so page changes during teardown
      // don't reach WorkPaper_PageControlChange.
      if (Disposed_)
        return;
      WorkPaper_PageControl.OnChange = null;
      FOldStepNotes.Free();
      FButtonFrame.Free();
      base.Destroy();
      FAccountEndlessView?.Free();
      FAccountEndlessModelManager?.Free();
      FIntermediateGoalView?.Free();
      FIntermediateGoalModelManager?.Free();
      FWorkProgramList.Free();
      ErrorOnPost.Free();
      FQueryList.Free();
      // FreeAndNil needs a reference variable, so the field goes through a local and the result is
      // written back.
      applicationEvents = ApplicationEvents;
      SysUtils.FreeAndNil(ref applicationEvents);
      ApplicationEvents = applicationEvents as CSharpApplicationEventsUnit.TCSharpApplicationEvents;
      Disposed_ = true;
    }

    /// <summary>
    /// Order matters: the storage unit, the form data and FOldStepNotes must exist before Init, and
    /// TopPanel_Frame too, because Init hooks its resize event. The combo widths are fitted after
    /// Init has filled TypeOfAction_ComboBox.
    /// </summary>
    public void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
      FAppStorageUnit = AppStorageUnit;
      FFormData = (TMvWorkPaperModel)(object)AuditFormMd;
      FOldStepNotes = new TObjectList();
      ErrorOnPost = null;
      TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(StateTopPanel);
      Init();
      ComboBox_AutoWidth(StepItemViewOptionComboBox);
      ComboBox_AutoWidth(TypeOfAction_ComboBox);
      // Captions and the visibility of the third "modified" check box are set for the conclusion
      // and summary groups.
      TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterConclusionMvCheckBox, AddToModifiedConclusionMvCheckBox);
      AddToModifiedConclusionMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
      TCompData.SetCbCaption(Print_to_PM_Summary_MvCheckBox, AddToLetterSummaryMvCheckBox, AddToModifiedSummaryMvCheckBox);
      AddToModifiedSummaryMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
    }

    public void DoneGui()
    {
    }

    /// <summary>
    /// Builds bit flags for the country-specific help lookup: 1 when the account type combo shows,
    /// 2 when the query tab is active, so both give 3. Without a country-specific id the default id
    /// is returned.
    /// </summary>
    public string GetHelpId()
    {
      int Value;
      string OutStr;
      Value = 0;
      if (ShowPostAccountTypesComboBox.Visible)
        Value = Value | 1;
      if (WorkPaper_PageControl.ActivePage == TaSelectionQueriesTabSheet)
        Value = Value | 2;
      if ((FAppStorageUnit as TAuditStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, Value, out OutStr))
        return OutStr;
      return "WorkPaperResult_MONITOR";
    }

    /// <summary>
    /// On the notes tab the notation memo and everything inside ButtonFramePanel are moved to the
    /// front of the tab order, in that order.
    /// </summary>
    public override void GetTabOrderList(TList List)
    {
      base.GetTabOrderList(List);
      if (WorkProgramPageControl.ActivePage == TabSheet5)
      {
        int I = 0;
        GetIindex(AuditStepNotationMemo, List, ref I);
        GetIindex(ButtonFramePanel, List, ref I);
      }
    }

    [System.ComponentModel.Browsable(false)]
    public string Post
    {
      get
      {
        return GetPost();
      }
    }

    /// <summary>
    /// True when aParent is aCtr itself or one of its ancestors, found by walking up the Parent
    /// chain.
    /// </summary>
    private static bool FindParent(TControl aParent, TControl aCtr)
    {
      bool Result = false;
      do
      {
        Result = aParent == aCtr;
        aCtr = aCtr.Parent;
      }
      while (!Result && aCtr != null);
      return Result;
    }

    /// <summary>
    /// Finds aControl in the list and moves it to TopIndex. It goes on moving the entries after it
    /// while they lie inside aControl, so a panel moves together with its children. TopIndex is
    /// advanced for the next call.
    /// </summary>
    private static void GetIindex(TControl aControl, TList aList, ref int TopIndex)
    {
      int I;
      for (I = 0; I <= aList.Count - 1; I++)
        if (aControl == aList.get_Items(I))
        {
          do
          {
            aList.Move(I, TopIndex);
            I++;
            TopIndex++;
          }
          while (FindParent(aControl, aList.get_Items(I) as TControl));
          break;
        }
    }

    /// <summary>
    /// True when the text fits the rectangle's width on the list box canvas.
    /// </summary>
    private static bool ExactRowWidth(TMvWorkPaperFrame Self, TRect R, string Text)
    {
      TCanvas Canvas;
      Canvas = Self.WorkProgramListBox.Canvas;
      return Canvas.TextWidth(Text) <= R.Right - R.Left;
    }

    /// <summary>
    /// Text that doesn't fit is clipped short of the right edge, and "..." is drawn in the reserved
    /// space. Example: a 100-pixel cell with "..." 12 wide clips the text at 88.
    /// </summary>
    private static void DrawClippedText(TMvWorkPaperFrame Self, TRect R, string Text)
    {
      TCanvas Canvas;
      int Right;
      int addend;
      Canvas = Self.WorkProgramListBox.Canvas;
      if (ExactRowWidth(Self, R, Text))
        Canvas.TextRect(R, R.Left, R.Top, Text);
      else
      {
        Right = R.Right;
        addend = Canvas.TextWidth("...");
        R.Right = R.Right - addend;
        Canvas.TextRect(R, R.Left, R.Top, Text);
        R.Left = R.Right;
        R.Right = Right;
        Canvas.TextRect(R, R.Left, R.Top, "...");
      }
    }

    /// <summary>
    /// Returns the combo index whose note matches both the step guid and the when reference, or -1
    /// when none does.
    /// </summary>
    private static int FindPreviousStepIndex(
      TMvWorkPaperFrame Self,
      string aGUID,
      string aWhenRef)
    {
      int Result = -1;
      int I;
      TOldStepNotes oldNote;
      for (I = 0; I <= Self.PreviousStepsComboBox.Items.Count - 1; I++)
      {
        oldNote = Self.PreviousStepsComboBox.Items.get_Objects(I) as TOldStepNotes;
        if ((oldNote.FStepModel.Guid ?? "") == (aGUID ?? "") && (oldNote.FWhen.WhenRef ?? "") == (aWhenRef ?? ""))
        {
          Result = I;
          break;
        }
      }
      return Result;
    }

    /// <summary>
    /// Space left in the scroll box after the visible risks panel, the page control and a 20-pixel
    /// margin, never below 210. Example: 800 - 150 - 300 - 20 = 330, while 500 gives 30 and so 210.
    /// </summary>
    private static int GetWorkProgrammePanelHeight(TMvWorkPaperFrame Self)
    {
      int Result = Self.ScrollBox1.Height;
      if (Self.RisksPanel.Visible)
        Result = Result - Self.RisksPanel.Height;
      if (Self.WorkProgramPageControl.Visible)
        Result = Result - Self.WorkProgramPageControl.Height;
      Result = Result - 20;
      if (Result < 210)
        Result = 210;
      return Result;
    }

    private static int GetTabSheet1PanelHeight(TMvWorkPaperFrame Self)
    {
      // The tab panel is sized to hold the risks panel, the work program panel and the page
      // control, plus 50.
      return Self.RisksPanel.Height + GetWorkProgrammePanelHeight(Self) + Self.WorkProgramPageControl.Height + 50;
    }

    /// <summary>
    /// Columns 6 to 8 of data rows use a different DrawText format value from all other cells. Bold
    /// is switched on only for this draw and then reset to no style.
    /// </summary>
    private static void DrawGridCellText(ref DrawCellFrame frame, TRect R, string S, bool UseBold, bool UseOffset)
    {
      ushort format;
      if (frame.ACol >= 6 && frame.ACol < 9 && frame.ARow != 0)
        format = 2578;
      else
        format = 2576;
      if (UseBold)
        frame.Canvas.Font.Style = TFontStyles.fsBold;
      if (UseOffset)
        R.Left = R.Left + frame.TextOffset;
      Windows.DrawText(frame.Canvas.Handle, S, -1, ref R, format);
      if (UseBold)
        frame.Canvas.Font.Style = default(TFontStyles);
    }

    /// <summary>
    /// Measures text wrapped to the column width minus the icon offset; DrawText's return value is
    /// used as the height.
    /// </summary>
    private static int CalcGridCellTextHeight(
      ref DrawCellFrame frame,
      TMvWorkPaperFrame Self,
      string S,
      bool UseBold,
      bool UseOffset)
    {
      ushort format;
      int Result;
      TRect textRect;
      format = 3600;
      textRect = Types.Rect(0, 0, Self.SelectionQueriesStringGrid.get_ColWidths(frame.ACol), 0);
      if (UseBold)
        frame.Canvas.Font.Style = TFontStyles.fsBold;
      if (UseOffset)
        textRect.Right = textRect.Right - frame.TextOffset;
      Result = Windows.DrawText(frame.Canvas.Handle, S, -1, ref textRect, format);
      if (UseBold)
        frame.Canvas.Font.Style = default(TFontStyles);
      return Result;
    }

    /// <summary>
    /// Incomplete steps use image 3. Otherwise asOff uses 0, asForcedToWorkpaper 4, and asTemplate
    /// 1, or 2 when the post's audit step filter keeps the step.
    /// </summary>
    private static int GetStepIconIndex(TMvWorkPaperFrame Self, TStepMd Step)
    {
      int Result;
      if (Step.HasAllDataThatAreNeeded())
        switch (Step.Active)
        {
          case TActiveStages.asOff:
            Result = 0;
            break;
          case TActiveStages.asTemplate:
            Result = 1 + (TAuditStepHandler.FindAuditPostModel(Self.FAppStorageUnit, Self.Post, 1).KeepAuditStepFilter(Step) ? 1 : 0);
            break;
          case TActiveStages.asForcedToWorkpaper:
            Result = 4;
            break;
          default:
            Result = 0;
            break;
        }
      else
        Result = 3;
      return Result;
    }

    /// <summary>
    /// Returns the first status action whose Category equals the language-independent string, or
    /// null.
    /// </summary>
    private static TAction FindStatusAction(
      TMvWorkPaperFrame Self,
      string WhenStatusLangIndependentStr)
    {
      int I;
      TAction Result = null;
      for (I = 0; I <= Self.StatusActionList.ActionCount - 1; I++)
      {
        if ((Self.StatusActionList.get_Actions(I).Category ?? "") == (WhenStatusLangIndependentStr ?? ""))
        {
          Result = Self.StatusActionList.get_Actions(I) as TAction;
          break;
        }
      }
      return Result;
    }

    /// <summary>
    /// A non-empty Category that maps to no status raises an exception. Empty categories are
    /// skipped and keep their design caption.
    /// </summary>
    private static void UpdateCaptionOfStatusActions(TMvWorkPaperFrame Self)
    {
      int I;
      TAction FAction;
      for (I = 0; I <= Self.StatusActionList.ActionCount - 1; I++)
      {
        FAction = Self.StatusActionList.get_Actions(I) as TAction;
        if (!string.IsNullOrEmpty(FAction.Category))
        {
          TWhenStatus aCode;
          aCode = TWhen.LanguageIndependentStrToWhenStatus(TWhen.fo.bmu, FAction.Category);
          if (aCode == default(TWhenStatus))
            throw new System.Exception("UpdateCaptionOfStatusActions can't find status");
          FAction.Caption = (Self.FAppStorageUnit as TAuditStorageUnit).CountrySpecific.GetStatusAsString(aCode, true);
        }
      }
    }

    /// <summary>
    /// Existing buttons are taken off the panel. One button per country-specific status is then
    /// laid out from left to right, 4 pixels apart. Example: widths 60 and 80 put them at x 0 and
    /// 64, with the next at 148.
    /// </summary>
    private static void CreateStatusButtons(TMvWorkPaperFrame Self)
    {
      TButton FButton;
      int StatusIndex;
      int I;
      int XPos;
      TAuditStorageUnit storageUnit;
      TWhenStatus status = default(TWhenStatus);
      string hint = null;
      int buttonWidth = 0;
      storageUnit = Self.FAppStorageUnit as TAuditStorageUnit;
      XPos = 0;
      for (I = Self.ButtonFramePanel.ControlCount - 1; I >= 0; I--)
        Self.ButtonFramePanel.RemoveControl(Self.ButtonFramePanel.get_Controls(I));
      for (StatusIndex = 0; StatusIndex <= storageUnit.CountrySpecific.GetNumberOfStatusButtons() - 1; StatusIndex++)
      {
        storageUnit.CountrySpecific.GetStatusButtonProperties(StatusIndex, ref status, ref hint, ref buttonWidth);
        FButton = new TButton(Self.ButtonFramePanel);
        FButton.Parent = Self.ButtonFramePanel;
        // Each button gets the action for its status, that action's hint, and no shortcut.
        FButton.Action = FindStatusAction(Self, TWhen.StatusAsLanguageIndependentStr(TWhen.fo.bmu, status));
        if (FButton.Action != null)
        {
          (FButton.Action as TAction).Hint = hint;
          (FButton.Action as TAction).ShortCut = default(TShortCut);
        }
        FButton.ShowHint = true;
        FButton.SetBounds(XPos, 2, buttonWidth, 22);
        XPos = XPos + buttonWidth + 4;
      }
    }

    /// <summary>
    /// Index 0 gives balance unless the post is an income post. Index 1, or any income post, gives
    /// income. Index 2 gives both, and no other case matches.
    /// </summary>
    private static TPostAccountTypeSet GetPostAccountTypes(TMvWorkPaperFrame Self)
    {
      if (Self.ShowPostAccountTypesComboBox.ItemIndex == 0 && TMvWorkPaperModel.GetPostAccountType(TMvWorkPaperModel.hv.bpb, Self.FAppStorageUnit, Self.FFormData.Id) != TPostAccountType.pacIncome)
        return TPostAccountTypeSet.pacBalance;
      else if (Self.ShowPostAccountTypesComboBox.ItemIndex == 1 || TMvWorkPaperModel.GetPostAccountType(TMvWorkPaperModel.hv.bpb, Self.FAppStorageUnit, Self.FFormData.Id) == TPostAccountType.pacIncome)
        return TPostAccountTypeSet.pacIncome;
      else if (Self.ShowPostAccountTypesComboBox.ItemIndex == 2)
        return TPostAccountTypeSet.pacBalance | TPostAccountTypeSet.pacIncome;
      else
        return default(TPostAccountTypeSet);
    }

    /// <summary>
    /// The first column of data rows is narrowed: by 12 pixels when measuring with the offset,
    /// otherwise by the image width plus 12.
    /// </summary>
    private static int CalcRowTextHeight(
      TMvWorkPaperFrame Self,
      ref RowHeightFrame frame,
      string S,
      bool UseBold,
      bool UseOffset)
    {
      int Result;
      TRect textRect;
      if (UseBold)
        frame.Canvas.Font.Style = TFontStyles.fsBold;
      textRect = Types.Rect(0, 0, Self.SelectionQueriesStringGrid.get_ColWidths(frame.Col), 0);
      if (frame.Row > 0 && frame.Col == 0)
      {
        if (UseOffset)
          textRect.Right = textRect.Right - 12;
        else
          textRect.Right = textRect.Right - (Self.SelectionImageList.Width + 10 + 2);
      }
      Result = Windows.DrawText(frame.Canvas.Handle, S, -1, ref textRect, frame.Format);
      if (UseBold)
        frame.Canvas.Font.Style = default(TFontStyles);
      return Result;
    }

    /// <summary>
    /// Empty unless the MUS amount is bound to a field or is above zero. A field-bound amount adds
    /// a second line with the field caption in brackets after the amount.
    /// </summary>
    private static string GetMusColumnStr(ref GridRowFrame frame, TAptaSelectionQuery Query)
    {
      string Result = "";
      if (Query.MusAmount.IsField() || Query.MusAmount.Amount > (Currency)0)
      {
        if (Query.MusAmount.IsField())
          Result = "\r\n[" + Query.MusAmount.AmmountAddress.Caption + "]";
        Result = SysUtils.CurrToStr(Query.MusAmount.AmmountToUseInQuestion(frame.TaNotifyApp.GetDataProvider())) + Result;
      }
      return Result;
    }

    /// <summary>
    /// Picks the account list that matches the chart-of-accounts type in use.
    /// </summary>
    private static string GetAccountsColumnStr(ref GridRowFrame frame, TAptaSelectionQuery Query)
    {
      if (frame.AuditStorageUnit.TaQueryManager.NewChartOfAccountsTypeActive())
        return Query.AccountsNewCOAT.AccountIds;
      else
        return Query.AccountsOldCOAT.AccountIds;
    }

    private static bool HasQueryReports(ref ButtonStatusFrame frame, TMvWorkPaperFrame Self)
    {
      // True when the query row under the grid row has at least one generated report.
      return Self.QueryRow(frame.GridIndex - 1).WpCount > 0;
    }

    /// <summary>
    /// Per-cell state passed by reference from DrawCell to the text helpers; TextOffset is the icon
    /// indent.
    /// </summary>
    private struct DrawCellFrame
    {
      public int ARow;
      public int ACol;
      public TControlCanvas Canvas;
      public int TextOffset;
    }

    private struct ButtonStatusFrame
    {
      public int GridIndex;
    }

    private struct GridRowFrame
    {
      public TAuditStorageUnit AuditStorageUnit;
      public ITaNotifyApp TaNotifyApp;
    }

    /// <summary>
    /// Measuring state shared by UpdateQueryGridRowHeights and CalcRowTextHeight: the DrawText
    /// format, the canvas and the current cell.
    /// </summary>
    private struct RowHeightFrame
    {
      public ushort Format;
      public TControlCanvas Canvas;
      public int Row;
      public int Col;
    }
  }
}
