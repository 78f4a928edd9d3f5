/*
 * Shows error totals in a VCL frame: confirmed, corrected, value-difference and remaining sums for
 * deviation and classification errors, split into current and previous years, plus a grid of all
 * error notations. InitGui (document mode, FFormData set) and InitGuiFromWorkPaper (work-paper
 * mode, FWorkPaperModel set) both store their inputs and call InitVisual. InitVisual builds a
 * TTotalErrorOnPosts, binds every sum edit to it through InitData and binds the grid through
 * GetAllErrorNotations, all against that object's ErrorView. DoneGui re-binds the same controls
 * with a null view and then frees the totals object, so it expects InitVisual to have run first.
 * FInitCalledBefore keeps column removal and width setup to the first InitVisual call.
 */
using System;
using Borland.Delphi;

using Borland.Vcl.Units;
using Borland.Delphi.Classes;
using Borland.Vcl;
using BaseAppStorageUnit;
using CompDataUnit;
using ControlUtilsUnit;
using DelfModelManagerUnit;
using ExternalDocumentUnit;
using FileStorageUnit;
using MailManagerUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvModelViewControlsUnit.Units;
using MvViewUnit;
using SieUtilsUnit;
using VersionUnit;

namespace MvErrorNotationSummaryFrameUnit {
    [TUnitName("MvErrorNotationSummaryFrameUnit")]
    public partial class TMvErrorNotationSummaryFrame: TFrame, AuditMvViewUnit.IAuditViewGui {

        [TFormControl("SummaryPanel", 43, 832, 136, 24)]
        public TPanel SummaryPanel;

        [TFormControl("AllPostsLabel", 106, 45, 738, 14)]
        public TLabel AllPostsLabel;

        [TFormControl("Shape1", 325, 64, 1, 30)]
        public TShape Shape1;

        [TFormControl("SumConfirmedErrorLabel", 196, 75, 109, 14)]
        public TLabel SumConfirmedErrorLabel;

        [TFormControl("SumCorrectedErrorLabel", 196, 110, 109, 14)]
        public TLabel SumCorrectedErrorLabel;

        [TFormControl("SumValueDifferencesErrorLabel", 196, 93, 109, 14)]
        public TLabel SumValueDifferencesErrorLabel;

        [TFormControl("SumCorrectedValueDifferencesErrorLabel", 196, 128, 109, 14)]
        public TLabel SumCorrectedValueDifferencesErrorLabel;

        [TFormControl("SumRemainingErrorLabel", 196, 145, 109, 14)]
        public TLabel SumRemainingErrorLabel;

        [TFormControl("TotalConfirmedDevErrorIntMvEdit", 325, 72, 106, 22)]
        public TIntMvEdit TotalConfirmedDevErrorIntMvEdit;

        [TFormControl("TotalCorrectedDevErrorIntMvEdit", 325, 107, 106, 22)]
        public TIntMvEdit TotalCorrectedDevErrorIntMvEdit;

        [TFormControl("TotalValueDifferencesDevErrorIntMvEdit", 325, 90, 106, 22)]
        public TIntMvEdit TotalValueDifferencesDevErrorIntMvEdit;

        [TFormControl("TotalCorrectedValueDifferencesDevErrorIntMvEdit", 325, 126, 106, 22)]
        public TIntMvEdit TotalCorrectedValueDifferencesDevErrorIntMvEdit;

        [TFormControl("TotalRemainingDevErrorIntMvEdit", 325, 142, 106, 22)]
        public TIntMvEdit TotalRemainingDevErrorIntMvEdit;

        [TFormControl("TotalConfirmedClassErrorIntMvEdit", 433, 72, 106, 22)]
        public TIntMvEdit TotalConfirmedClassErrorIntMvEdit;

        [TFormControl("TotalCorrectedClassErrorIntMvEdit", 433, 107, 106, 22)]
        public TIntMvEdit TotalCorrectedClassErrorIntMvEdit;

        [TFormControl("TotalValueDifferencesClassErrorIntMvEdit", 433, 90, 106, 22)]
        public TIntMvEdit TotalValueDifferencesClassErrorIntMvEdit;

        [TFormControl("TotalCorrectedValueDifferencesClassErrorIntMvEdit", 433, 126, 106, 22)]
        public TIntMvEdit TotalCorrectedValueDifferencesClassErrorIntMvEdit;

        [TFormControl("TotalRemainingClassErrorIntMvEdit", 433, 142, 106, 22)]
        public TIntMvEdit TotalRemainingClassErrorIntMvEdit;

        [TFormControl("TotalConfirmedDevErrorPrevYearsIntMvEdit", 611, 72, 106, 22)]
        public TIntMvEdit TotalConfirmedDevErrorPrevYearsIntMvEdit;

        [TFormControl("TotalCorrectedDevErrorPrevYearsIntMvEdit", 611, 107, 106, 22)]
        public TIntMvEdit TotalCorrectedDevErrorPrevYearsIntMvEdit;

        [TFormControl("TotalValueDifferencesDevErrorPrevYearsIntMvEdit", 611, 90, 106, 22)]
        public TIntMvEdit TotalValueDifferencesDevErrorPrevYearsIntMvEdit;

        [TFormControl("TotalCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit", 611, 126, 106, 22)]
        public TIntMvEdit TotalCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit;

        [TFormControl("TotalRemainingDevErrorPrevYearsIntMvEdit", 611, 142, 106, 22)]
        public TIntMvEdit TotalRemainingDevErrorPrevYearsIntMvEdit;

        [TFormControl("TotalConfirmedClassErrorPrevYearsIntMvEdit", 719, 72, 106, 22)]
        public TIntMvEdit TotalConfirmedClassErrorPrevYearsIntMvEdit;

        [TFormControl("TotalCorrectedClassErrorPrevYearsIntMvEdit", 719, 107, 106, 22)]
        public TIntMvEdit TotalCorrectedClassErrorPrevYearsIntMvEdit;

        [TFormControl("TotalValueDifferencesClassErrorPrevYearsIntMvEdit", 719, 90, 106, 22)]
        public TIntMvEdit TotalValueDifferencesClassErrorPrevYearsIntMvEdit;

        [TFormControl("TotalCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit", 719, 126, 106, 22)]
        public TIntMvEdit TotalCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit;

        [TFormControl("TotalRemainingClassErrorPrevYearsIntMvEdit", 719, 142, 106, 22)]
        public TIntMvEdit TotalRemainingClassErrorPrevYearsIntMvEdit;

        /// <summary>
        /// Gets its ModelManager and, in document mode, its BaseAddress in InitVisual; its
        /// GetModel("") result is what the top panel frame is initialised with.
        /// </summary>
        [TFormControl("View", 0, 0, 24, 22)]
        public MvViewUnit.TView View;

        [TFormControl("MainTopPanel", 0, 0, 840, 160)]
        public TPanel MainTopPanel;

        [TFormControl("DeviationLabel", 275, 74, 43, 14)]
        public TLabel DeviationLabel;

        [TFormControl("ClassifyingLabel", 383, 74, 47, 14)]
        public TLabel ClassifyingLabel;

        [TFormControl("PrevDeviationLabel", 584, 74, 43, 14)]
        public TLabel PrevDeviationLabel;

        [TFormControl("PrevClassifyingLabel", 692, 74, 47, 14)]
        public TLabel PrevClassifyingLabel;

        [TFormControl("CurrentYearLabel", 350, 39, 102, 14)]
        public TLabel CurrentYearLabel;

        [TFormControl("PreviousYearLabel", 660, 39, 102, 14)]
        public TLabel PreviousYearLabel;

        [TFormControl("Shape2", 431, 64, 1, 30)]
        public TShape Shape2;

        [TFormControl("Shape3", 539, 64, 1, 30)]
        public TShape Shape3;

        [TFormControl("TotalErrorPanel", 43, 6, 789, 153)]
        public TPanel TotalErrorPanel;

        [TFormControl("EstimationPanel", 2, 60, 786, 25)]
        public TPanel EstimationPanel;

        [TFormControl("SumEstimatedErrorLabel", 23, 2, 194, 14)]
        public TLabel SumEstimatedErrorLabel;

        [TFormControl("SumErrorLabel", 216, 2, 177, 14)]
        public TLabel SumErrorLabel;

        [TFormControl("TotalEstimatedDevErrorIntMvEdit", 216, 1, 106, 22)]
        public TIntMvEdit TotalEstimatedDevErrorIntMvEdit;

        [TFormControl("SumDevErrorBeforeConsideringLastYearIntMvEdit", 325, 1, 106, 22)]
        public TIntMvEdit SumDevErrorBeforeConsideringLastYearIntMvEdit;

        [TFormControl("SumClassErrorBeforeConsideringLastYearIntMvEdit", 434, 1, 106, 22)]
        public TIntMvEdit SumClassErrorBeforeConsideringLastYearIntMvEdit;

        [TFormControl("Panel2", 2, 86, 786, 27)]
        public TPanel Panel2;

        [TFormControl("SumErrorFromPrevYearsLabel", 23, 4, 194, 14)]
        public TLabel SumErrorFromPrevYearsLabel;

        [TFormControl("TotalErrorsAllYearsLabel", 216, 4, 177, 14)]
        public TLabel TotalErrorsAllYearsLabel;

        [TFormControl("AcceptedErrorLabel", 432, 4, 99, 14)]
        public TLabel AcceptedErrorLabel;

        [TFormControl("MarginLabel", 552, 4, 166, 14)]
        public TLabel MarginLabel;

        [TFormControl("Label16", 719, 4, 106, 14)]
        public TLabel Label16;

        [TFormControl("SumDevErrorsFromPrevYearIntMvEdit", 325, 1, 106, 22)]
        public TIntMvEdit SumDevErrorsFromPrevYearIntMvEdit;

        [TFormControl("SumDevErrorIntMvEdit", 216, 1, 106, 22)]
        public TIntMvEdit SumDevErrorIntMvEdit;

        [TFormControl("AcceptedDevErrorIntMvEdit", 432, 1, 106, 22)]
        public TIntMvEdit AcceptedDevErrorIntMvEdit;

        [TFormControl("MarginDevErrorIntMvEdit", 540, 1, 106, 22)]
        public TIntMvEdit MarginDevErrorIntMvEdit;

        [TFormControl("SumClassErrorsFromPrevYearIntMvEdit", 434, 1, 106, 22)]
        public TIntMvEdit SumClassErrorsFromPrevYearIntMvEdit;

        [TFormControl("SumClassErrorIntMvEdit", 325, 1, 106, 22)]
        public TIntMvEdit SumClassErrorIntMvEdit;

        [TFormControl("AcceptedClassErrorIntMvEdit", 540, 1, 106, 22)]
        public TIntMvEdit AcceptedClassErrorIntMvEdit;

        [TFormControl("MarginClassErrorIntMvEdit", 648, 1, 106, 22)]
        public TIntMvEdit MarginClassErrorIntMvEdit;

        [TFormControl("TotalDevErrorPrevYearsIntMvEdit", 611, 0, 106, 22)]
        public TIntMvEdit TotalDevErrorPrevYearsIntMvEdit;

        [TFormControl("TotalClassErrorPrevYearsIntMvEdit", 719, 0, 106, 22)]
        public TIntMvEdit TotalClassErrorPrevYearsIntMvEdit;

        [TFormControl("AllErrorsPanel", 0, 160, 840, 46)]
        public TPanel AllErrorsPanel;

        [TFormControl("ErrorMvEndless", 43, 1, 788, 44)]
        public MvEndlessControlUnit.TMvEndless ErrorMvEndless;

        [TFormControl("ConfirmedErrorList_ValueDiff_MvCheckBox", 630, 21, 112, 14)]
        public TMvCheckBox ConfirmedErrorList_ValueDiff_MvCheckBox;

        [TFormControl("ConfirmedErrorList_SizeOfSelection_IntMvEdit", 575, 5, 106, 22)]
        public TIntMvEdit ConfirmedErrorList_SizeOfSelection_IntMvEdit;

        [TFormControl("ConfirmedErrorList_Population_IntMvEdit", 482, 5, 106, 22)]
        public TIntMvEdit ConfirmedErrorList_Population_IntMvEdit;

        [TFormControl("ConfirmedErrorList_Deviation_IntMvEdit", 382, 5, 106, 22)]
        public TIntMvEdit ConfirmedErrorList_Deviation_IntMvEdit;

        [TFormControl("ConfirmedErrorList_ClassifyingError_IntMvEdit", 382, 23, 106, 22)]
        public TIntMvEdit ConfirmedErrorList_ClassifyingError_IntMvEdit;

        [TFormControl("ConfirmedErrorList_CorrDeviation_IntMvEdit", 472, 5, 106, 22)]
        public TIntMvEdit ConfirmedErrorList_CorrDeviation_IntMvEdit;

        [TFormControl("ConfirmedErrorList_CorrClassifyingError_IntMvEdit", 472, 23, 106, 22)]
        public TIntMvEdit ConfirmedErrorList_CorrClassifyingError_IntMvEdit;

        [TFormControl("ValueDiffInfoLabel", 743, 37, 98, 29)]
        public TLabel ValueDiffInfoLabel;

        [TFormControl("ConfirmedErrorList_Post_MvLabel", 3, 4, 75, 14)]
        public TMvLabel ConfirmedErrorList_Post_MvLabel;

        [TFormControl("MvMemo1", 56, 774, 776, 49)]
        public TMvMemo MvMemo1;

        [TFormControl("Shape4", 47, 777, 2, 47)]
        public TShape Shape4;

        [TFormControl("Label1", 8, 774, 37, 14)]
        public TLabel Label1;

        [TFormControl("BottomScrollBox", 0, 206, 839, 103)]
        public TScrollBox BottomScrollBox;

        [TFormControl("Print_Description_to_PM_MvCheckBox", 56, 855, 776, 17)]
        public TMvCheckBox Print_Description_to_PM_MvCheckBox;

        [TFormControl("AddToLetterMvCheckBox", 56, 832, 776, 17)]
        public TMvCheckBox AddToLetterMvCheckBox;

        [TFormControl("ConfirmedErrorList_ConfirmedError_StrMvEdit", 5, 21, 624, 22)]
        public TStrMvEdit ConfirmedErrorList_ConfirmedError_StrMvEdit;

        [TFormControl("AddToModifiedMvCheckBox", 56, 832, 17, 17)]
        public TMvCheckBox AddToModifiedMvCheckBox;

        /// <summary>
        /// Set to M / D in ChangeScale and starts at 1.0 in the constructor; a scale from 96 to 144
        /// stores 1.5.
        /// </summary>
        internal double FScaleRatio;
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel FFormData;
        internal MvWorkPaperUnit.TMvWorkPaperModel FWorkPaperModel;
        internal MvErrorOnPostUnit.TTotalErrorOnPosts FTotalErrorOnPosts;
        /// <summary>
        /// False until the first InitVisual finishes its one-time layout work, so later calls
        /// neither delete more grid columns nor shrink the panels again.
        /// </summary>
        internal bool FInitCalledBefore;
        /// <summary>
        /// Created once, on the first InitVisual, and then re-initialised on each later call rather
        /// than recreated.
        /// </summary>
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;

        /// <summary>
        /// Gives the brush the default-style disabled colour for each cell the grid calls this for,
        /// so those cells look read-only; what the true result tells the grid is up to the calling
        /// grid code.
        /// </summary>
        [TIdentFunAttribute("ErrorMvEndless.FControl.OnSpecialDrawCell", TIdentFunKind.ikProc)]
        public bool ErrorMvEndlessSpecialDrawCellEvent(System.Object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState) {
            (Sender as MvEndlessControlUnit.TMvEndless).Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TStyleKind.skDefault);
            return true;
        }

        [TIdentFunAttribute("Print_Description_to_PM_MvCheckBox.FControl.OnClick", TIdentFunKind.ikProc)]
        public void Print_Description_to_PM_MvCheckBoxClick(System.Object Sender) {
        }

        internal bool FilterNavigationKeys() => true;

        /// <summary>
        /// Binds the grid only when a document model is present, so in work-paper mode, where
        /// FFormData stays null and AllErrorsPanel is hidden, the grid is left unbound. The address
        /// comes from the totals object's AllErrorsGrid, not from FormData, so FTotalErrorOnPosts
        /// must already exist whenever FormData is non-null.
        /// </summary>
        internal void GetAllErrorNotations(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel FormData, MvViewUnit.TView ReconnectView) {
            if (FormData != null) {
                ErrorMvEndless.Address = FTotalErrorOnPosts.AllErrorsGrid.GetAddress().GetAsString();
                // A null ReconnectView is passed straight through; DoneGui relies on this to
                // re-bind the grid before the totals object is freed.
                ErrorMvEndless.ReconnectToView(ReconnectView);
            }
        }

        /// <summary>
        /// The scale ratio is stored before the base call, but the grid width is measured after it,
        /// so it comes from the already scaled control positions.
        /// </summary>
        protected internal override void ChangeScale(int M, int D) {
            FScaleRatio = (double)M / D;
            base.ChangeScale(M, D);
            int L;
            // Stretches the grid from its own left edge to the right edge of the rightmost
            // previous-years column; for example an edit at left 719 with width 106 and a grid at
            // left 43 give 719 + 106 - 43 = 782.
            L = TotalConfirmedClassErrorPrevYearsIntMvEdit.Left + TotalConfirmedClassErrorPrevYearsIntMvEdit.Width - ErrorMvEndless.Left;
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.TEndlessWidthMode.ewmDefault, ErrorMvEndless, L, 0);
        }

        /// <summary>
        /// Every reference starts null and FInitCalledBefore false; nothing is usable until one of
        /// the two Init entry points has run InitVisual.
        /// </summary>
        public TMvErrorNotationSummaryFrame(System.ComponentModel.Component AOwner) : base(AOwner) {
            FScaleRatio = 1.0;
            FAppStorageUnit = null;
            FFormData = null;
            FWorkPaperModel = null;
            FTotalErrorOnPosts = null;
            TopPanel_Frame = null;
            FInitCalledBefore = false;
        }

        /// <summary>
        /// Leaves FFormData untouched, so on a fresh frame it stays null and InitVisual takes the
        /// work-paper branch; the ParentForm argument is not used here.
        /// </summary>
        public void InitGuiFromWorkPaper(TForm ParentForm, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvWorkPaperUnit.TMvWorkPaperModel WorkPaperModel) {
            FAppStorageUnit = AppStorageUnit;
            FWorkPaperModel = WorkPaperModel;
            InitVisual();
        }

        /// <summary>
        /// The direct cast throws InvalidCastException when AuditFormMd is not an error-notation
        /// summary model. FWorkPaperModel is not set, so on a fresh frame InitVisual takes the
        /// document branch, which needs FFormData.
        /// </summary>
        public void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel)(AuditFormMd);
            InitVisual();
        }

        /// <summary>
        /// Re-binds every sum edit and the grid with a null view while the totals object still
        /// exists, then frees it. Calling this before InitVisual would reach
        /// FTotalErrorOnPosts.AllErrorsGrid on a null reference in document mode.
        /// </summary>
        public void DoneGui() {
            InitData(FTotalErrorOnPosts, null);
            GetAllErrorNotations(FFormData, null);
            object c;
            // FreeAndNil takes its argument by ref as object, so the field is copied into a local
            // first. Casting the nulled local back then clears the field as well.
            c = FTotalErrorOnPosts;
            SysUtils.FreeAndNil(ref c);
            FTotalErrorOnPosts = c as MvErrorOnPostUnit.TTotalErrorOnPosts;
        }

        /// <summary>
        /// The country-specific lookup on the storage unit is tried first with this frame's type
        /// name; only when it returns false does the fixed fallback id apply. The storage unit must
        /// be a TAuditStorageUnit or the cast throws.
        /// </summary>
        public string GetHelpId() {
            string HelpId;
            if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out HelpId)) return HelpId;
            return "ErrorNotationSummary_MONITOR";
        }

        public void InitVisual() {
            // Casting to TAuditStorageUnit throws when the stored unit is of another type; both
            // branches and the totals object below need this typed reference.
            AuditStorageUnit.TAuditStorageUnit StorageUnit = (AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit;
            // A work-paper model takes precedence: when both models are set, this branch runs and
            // the document address is never used.
            if (FWorkPaperModel != null) {
                View.ModelManager = StorageUnit.ModelManager;
                AllErrorsPanel.Visible = false;
                Label1.Visible = false;
                Shape4.Visible = false;
                MvMemo1.Visible = false;
                Print_Description_to_PM_MvCheckBox.Visible = false;
                AddToLetterMvCheckBox.Visible = false;
            } else {
                // Document mode needs FFormData to be non-null, because the view's base address is
                // taken from its address.
                View.ModelManager = StorageUnit.ModelManager;
                View.BaseAddress = FFormData.GetAddress().GetAsString();
                ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.TStyleKind.skDefault, ErrorMvEndless);
                ErrorMvEndless.ScrollBars = TScrollStyle.ssVertical;
                Label1.Visible = true;
                Shape4.Visible = true;
                MvMemo1.Visible = true;
                Print_Description_to_PM_MvCheckBox.Visible = true;
                AddToLetterMvCheckBox.Visible = true;
            }
            // The panels are given the frame's own colour so they blend into it instead of keeping
            // their designed colour.
            Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.TStyleKind.skDefault);
            AllErrorsPanel.Color = Color;
            SummaryPanel.Color = Color;
            // The totals object is built from the storage unit alone; its ErrorView is the single
            // view that all sum edits and the grid are reconnected to on the next two lines.
            FTotalErrorOnPosts = new MvErrorOnPostUnit.TTotalErrorOnPosts(StorageUnit, null);
            InitData(FTotalErrorOnPosts, FTotalErrorOnPosts.ErrorView);
            GetAllErrorNotations(FFormData, FTotalErrorOnPosts.ErrorView);
            // Created on the first call only; a later InitVisual reuses the frame and just calls
            // Init again.
            if (TopPanel_Frame == null) {
                TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
                TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
                TopPanel_Frame.Parent = MainTopPanel;
                TopPanel_Frame.Visible = true;
            }
            // The top panel takes whatever height the frame's Init returns. Only after that is the
            // frame set to fill the panel, so alignment follows the final height.
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, View.GetModel(""), true);
            TopPanel_Frame.Align = TAlign.alClient;
            // Without estimation, the estimate columns, the population and selection-size edits
            // and the estimation row are removed. The panel loses exactly the estimation row's
            // height; for example 153 - 25 leaves 128.
            if ((! FTotalErrorOnPosts.UseEstimation()) && (! FInitCalledBefore)) {
                // Column 3 is deleted before column 2, so the second delete still hits the
                // original third column; the other order would shift the indices and remove the
                // wrong column.
                ErrorMvEndless.Columns.Delete(3);
                ErrorMvEndless.Columns.Delete(2);
                ConfirmedErrorList_SizeOfSelection_IntMvEdit.Visible = false;
                ConfirmedErrorList_Population_IntMvEdit.Visible = false;
                EstimationPanel.Visible = false;
                EstimationPanel.Enabled = false;
                TotalErrorPanel.Height = TotalErrorPanel.Height - EstimationPanel.Height;
                ClientHeight = SummaryPanel.Top + SummaryPanel.Height;
            }
            // The same width rule as ChangeScale, applied once at start-up so the grid matches the
            // columns before any rescale happens.
            if (! FInitCalledBefore) {
                int l;
                l = TotalConfirmedClassErrorPrevYearsIntMvEdit.Left + TotalConfirmedClassErrorPrevYearsIntMvEdit.Width - ErrorMvEndless.Left;
                ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.TEndlessWidthMode.ewmDefault, ErrorMvEndless, l, 0);
                FInitCalledBefore = true;
            }
            // The memo hint is switched on only when the active storage unit's local language
            // matches "NOR", ignoring case; for other languages ShowHint keeps its existing value.
            if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR")) MvMemo1.ShowHint = true;
            CompDataUnit.TCompData.SetCbCaption(Print_Description_to_PM_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
            // The third checkbox is shown only when CompData says so, and, as the other two, not in
            // work-paper mode, which has no document for it. Its caption is set in every mode.
            AddToModifiedMvCheckBox.Visible = FWorkPaperModel == null && CompDataUnit.TCompData.GetShowThirdCBAddToModified();
        }

        /// <summary>
        /// Does nothing when ErrorOnPosts is null. Each sum on the totals object must be a TMd,
        /// because the local helper casts it to read its address.
        /// </summary>
        public void InitData(MvErrorOnPostUnit.TTotalErrorOnPosts ErrorOnPosts, MvViewUnit.TView ReconnectView) {
            // The address is assigned before ReconnectToView so that the reconnect uses the new
            // sum's address. Each bound edit is also given the disabled colour, marking it as a
            // computed value.
            void ConnectSumEdit(MvModelViewControlsUnit.TBaseMvEdit Edit, object SumMd) {
                Edit.Address = ((MvModelUnit.TMd)SumMd).GetAddress().GetAsString();
                Edit.ReconnectToView(ReconnectView);
                Edit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TStyleKind.skDefault);
            }

            if (ErrorOnPosts != null) {
                // A missing document model means work-paper mode, so the top panel, which belongs
                // to the document, is hidden.
                if (FFormData == null) MainTopPanel.Visible = false;
                ConnectSumEdit(TotalConfirmedDevErrorIntMvEdit, ErrorOnPosts.SumConfirmedDevError);
                ConnectSumEdit(TotalCorrectedDevErrorIntMvEdit, ErrorOnPosts.SumCorrectedDevError);
                ConnectSumEdit(TotalValueDifferencesDevErrorIntMvEdit, ErrorOnPosts.SumValueDifferencesDevError);
                ConnectSumEdit(TotalCorrectedValueDifferencesDevErrorIntMvEdit, ErrorOnPosts.SumCorrectedValueDifferencesDevError);
                ConnectSumEdit(TotalRemainingDevErrorIntMvEdit, ErrorOnPosts.SumRemainingDevError);
                ConnectSumEdit(TotalEstimatedDevErrorIntMvEdit, ErrorOnPosts.SumEstimatedDevError);
                ConnectSumEdit(SumDevErrorBeforeConsideringLastYearIntMvEdit, ErrorOnPosts.SumDevErrorBeforeConsideringLastYear);
                ConnectSumEdit(TotalConfirmedClassErrorIntMvEdit, ErrorOnPosts.SumConfirmedClassError);
                ConnectSumEdit(TotalCorrectedClassErrorIntMvEdit, ErrorOnPosts.SumCorrectedClassError);
                ConnectSumEdit(TotalValueDifferencesClassErrorIntMvEdit, ErrorOnPosts.SumValueDifferencesClassError);
                ConnectSumEdit(TotalCorrectedValueDifferencesClassErrorIntMvEdit, ErrorOnPosts.SumCorrectedValueDifferencesClassError);
                ConnectSumEdit(TotalRemainingClassErrorIntMvEdit, ErrorOnPosts.SumRemainingClassError);
                ConnectSumEdit(SumClassErrorBeforeConsideringLastYearIntMvEdit, ErrorOnPosts.SumClassErrorBeforeConsideringLastYear);
                ConnectSumEdit(TotalConfirmedDevErrorPrevYearsIntMvEdit, ErrorOnPosts.SumConfirmedDevError_PrevYears);
                ConnectSumEdit(TotalCorrectedDevErrorPrevYearsIntMvEdit, ErrorOnPosts.SumCorrectedDevError_PrevYears);
                ConnectSumEdit(TotalValueDifferencesDevErrorPrevYearsIntMvEdit, ErrorOnPosts.SumValueDifferencesDevError_PrevYears);
                ConnectSumEdit(TotalCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit, ErrorOnPosts.SumCorrectedValueDifferencesDevError_PrevYears);
                ConnectSumEdit(TotalRemainingDevErrorPrevYearsIntMvEdit, ErrorOnPosts.SumRemainingDevError_PrevYears);
                ConnectSumEdit(TotalDevErrorPrevYearsIntMvEdit, ErrorOnPosts.SumDevError_PrevYears);
                ConnectSumEdit(TotalConfirmedClassErrorPrevYearsIntMvEdit, ErrorOnPosts.SumConfirmedClassError_PrevYears);
                ConnectSumEdit(TotalCorrectedClassErrorPrevYearsIntMvEdit, ErrorOnPosts.SumCorrectedClassError_PrevYears);
                ConnectSumEdit(TotalValueDifferencesClassErrorPrevYearsIntMvEdit, ErrorOnPosts.SumValueDifferencesClassError_PrevYears);
                ConnectSumEdit(TotalCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit, ErrorOnPosts.SumCorrectedValueDifferencesClassError_PrevYears);
                ConnectSumEdit(TotalRemainingClassErrorPrevYearsIntMvEdit, ErrorOnPosts.SumRemainingClassError_PrevYears);
                ConnectSumEdit(TotalClassErrorPrevYearsIntMvEdit, ErrorOnPosts.SumClassError_PrevYears);
                ConnectSumEdit(SumDevErrorsFromPrevYearIntMvEdit, ErrorOnPosts.SumDevErrorsFromPrevYear);
                ConnectSumEdit(SumDevErrorIntMvEdit, ErrorOnPosts.SumDevError);
                ConnectSumEdit(AcceptedDevErrorIntMvEdit, ErrorOnPosts.AcceptedDevError);
                ConnectSumEdit(MarginDevErrorIntMvEdit, ErrorOnPosts.MarginDevError);
                ConnectSumEdit(SumClassErrorsFromPrevYearIntMvEdit, ErrorOnPosts.SumClassErrorsFromPrevYear);
                ConnectSumEdit(SumClassErrorIntMvEdit, ErrorOnPosts.SumClassError);
                ConnectSumEdit(AcceptedClassErrorIntMvEdit, ErrorOnPosts.AcceptedClassError);
                ConnectSumEdit(MarginClassErrorIntMvEdit, ErrorOnPosts.MarginClassError);
            }
        }

        /// <summary>
        /// Affects only the two carried-forward previous-year sums. InitData paints these edits in
        /// the disabled colour, so this must run after InitData or its colour is overwritten.
        /// </summary>
        public void InitEditableFields(bool locked, TColor fieldcolor) {
            SumDevErrorsFromPrevYearIntMvEdit.ReadOnly = locked;
            SumDevErrorsFromPrevYearIntMvEdit.Color = fieldcolor;
            SumClassErrorsFromPrevYearIntMvEdit.ReadOnly = locked;
            SumClassErrorsFromPrevYearIntMvEdit.Color = fieldcolor;
        }
    }
}
