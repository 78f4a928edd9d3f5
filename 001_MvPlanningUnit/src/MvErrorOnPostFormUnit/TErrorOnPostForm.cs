/*
 * Shows a modal dialog over an error model and its totals. ShowDlg builds the form, gives it the
 * storage unit, work paper and error model, applies the lock state, runs it modally and frees it
 * afterwards. FormShow builds a TErrorOnPost from the error model and a TTotalErrorOnPosts from
 * the storage unit and that object. It then binds the view, the sum edits and the summary frame to
 * their models, and trims the estimation columns and panel when no estimation is used. A boolean
 * model at "lock-error-prev-year" decides whether the previous-year input edits can be edited, and
 * the unlock button flips it. Destroy releases the frame's GUI and both helper objects.
 */
namespace MvErrorOnPostFormUnit {
    [Borland.Delphi.TUnitNameAttribute("MvErrorOnPostFormUnit")]
    public partial class TErrorOnPostForm : Borland.Vcl.TForm {
        public Borland.Vcl.TPanel TopPanel = default(Borland.Vcl.TPanel);
        public MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame MvErrorNotationSummaryFrame = default(MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame);
        /// <summary>
        /// FormShow binds this view to the error model's address and to the model manager of the
        /// storage unit.
        /// </summary>
        public MvViewUnit.TView PostErrorView = default(MvViewUnit.TView);
        /// <summary>
        /// Grid of error rows. When no estimation is used, FormShow deletes its columns 2 and 3,
        /// and then sets its width from the layout of the edits.
        /// </summary>
        public MvEndlessControlUnit.TMvEndless ErrorMvEndless = default(MvEndlessControlUnit.TMvEndless);
        public Borland.Vcl.TLabel CurrentPostLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel SumConfirmedErrorLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel SumCorrectedErrorLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel SumValueDifferencesErrorLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel SumCorrectedValueDifferencesErrorLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel SumRemainingErrorLabel = default(Borland.Vcl.TLabel);
        public MvModelViewControlsUnit.TMvCheckBox ConfirmedErrorList_ValueDiff_MvCheckBox = default(MvModelViewControlsUnit.TMvCheckBox);
        /// <summary>
        /// This edit and the population edit below are hidden together with grid columns 2 and 3
        /// when TTotalErrorOnPosts.UseEstimation returns false.
        /// </summary>
        public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_SizeOfSelection_IntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_Population_IntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_Deviation_IntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_ClassifyingError_IntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_CorrDeviation_IntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit ConfirmedErrorList_CorrClassifyingError_IntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        /// <summary>
        /// This edit and the other Sum edits for the current year are bound in FormShow to the
        /// model of the same name on FErrorOnPost, through FErrorOnPost.ErrorView, and are painted
        /// in the disabled colour.
        /// </summary>
        public MvModelViewControlsUnit.TIntMvEdit SumConfirmedDevErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedDevErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumValueDifferencesDevErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedValueDifferencesDevErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumRemainingDevErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumConfirmedClassErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedClassErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumValueDifferencesClassErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedValueDifferencesClassErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumRemainingClassErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        /// <summary>
        /// The four confirmed, corrected, value-difference and corrected-value-difference
        /// previous-year edits, for both deviation and classifying errors, get no model address in
        /// FormShow. InitPreviousYearFields toggles their ReadOnly and Color from the lock model.
        /// </summary>
        public MvModelViewControlsUnit.TIntMvEdit SumConfirmedDevErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedDevErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumValueDifferencesDevErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        /// <summary>
        /// The remaining and total previous-year edits (this one, its classifying twin, and the two
        /// SumDevErrorsPrevYear/SumClassErrorsPrevYear edits) are bound to the _PrevYears models of
        /// FErrorOnPost. The lock never changes them.
        /// </summary>
        public MvModelViewControlsUnit.TIntMvEdit SumRemainingDevErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumConfirmedClassErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedClassErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumValueDifferencesClassErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumRemainingClassErrorPrevYearsIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public Borland.Vcl.TButton CloseButton = default(Borland.Vcl.TButton);
        public Borland.Vcl.TLabel DeviationLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel ClassifyingLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel PrevDevisionLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel PrevClassifyingLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel CurrentYearLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel PreviousYearLabel = default(Borland.Vcl.TLabel);
        /// <summary>
        /// Shape2 and Shape3 are read and written nowhere in this class.
        /// </summary>
        public Borland.Vcl.TShape Shape2 = default(Borland.Vcl.TShape);
        public Borland.Vcl.TShape Shape3 = default(Borland.Vcl.TShape);
        public Borland.Vcl.TLabel ValueDiffInfoLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TPanel SumErrorsFromLastYearPanel = default(Borland.Vcl.TPanel);
        /// <summary>
        /// Hidden and disabled by FormShow when the totals object reports no estimation.
        /// </summary>
        public Borland.Vcl.TPanel EstimationPanel = default(Borland.Vcl.TPanel);
        public Borland.Vcl.TPanel SumPanel = default(Borland.Vcl.TPanel);
        public Borland.Vcl.TLabel SumEstimatedErrorLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel SumErrorLabel = default(Borland.Vcl.TLabel);
        /// <summary>
        /// Its click handler hands the work to FErrorOnPost.CalculateEstimatedErrors, so it relies
        /// on FormShow having run first.
        /// </summary>
        public Borland.Vcl.TButton CalculateEstimatedErrorsButton = default(Borland.Vcl.TButton);
        public MvModelViewControlsUnit.TIntMvEdit SumEstimatedDevErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumDevErrorBeforeConsideringLastYearIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumClassErrorBeforeConsideringLastYearIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public Borland.Vcl.TLabel SumErrorFromPrevYearsLabel = default(Borland.Vcl.TLabel);
        public Borland.Vcl.TLabel TotalErrorsAllYearsLabel = default(Borland.Vcl.TLabel);
        public MvModelViewControlsUnit.TIntMvEdit SumDevErrorsFromPrevYearIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumDevErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumClassErrorsFromPrevYearIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumClassErrorIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public Borland.Vcl.TLabel Label16 = default(Borland.Vcl.TLabel);
        public MvModelViewControlsUnit.TIntMvEdit SumDevErrorsPrevYearIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        public MvModelViewControlsUnit.TIntMvEdit SumClassErrorsPrevYearIntMvEdit = default(MvModelViewControlsUnit.TIntMvEdit);
        /// <summary>
        /// The caption toggles between the lock and unlock resource strings, following the lock
        /// model, each time InitPreviousYearFields runs.
        /// </summary>
        public Borland.Vcl.TButton UnlockPrevYearFieldsButton = default(Borland.Vcl.TButton);
        public Borland.Vcl.TButton HelpButton = default(Borland.Vcl.TButton);
        public MvModelViewControlsUnit.TMvMemo ConfirmedErrorList_ConfirmedError_MvMemo = default(MvModelViewControlsUnit.TMvMemo);
        public MvModelViewControlsUnit.TStrMvEdit ConfirmedErrorList_ConfirmedError_StrMvEdit = default(MvModelViewControlsUnit.TStrMvEdit);
        /// <summary>
        /// Supplied by ShowDlg through AppStorageUnit. FormShow casts it to TAuditStorageUnit, so
        /// any other runtime type makes that cast throw InvalidCastException.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit = default(BaseAppStorageUnit.TBaseAppStorageUnit);
        /// <summary>
        /// Supplied by ShowDlg. It is only passed on to the summary frame's InitGuiFromWorkPaper.
        /// </summary>
        internal MvWorkPaperUnit.TMvWorkPaperModel FWorkPaperModel = default(MvWorkPaperUnit.TMvWorkPaperModel);
        /// <summary>
        /// Supplied by ShowDlg. It must be set before InitPreviousYearFields or FormShow, because
        /// both read it: the lock model lives inside it, and TErrorOnPost is built from it.
        /// </summary>
        internal MvModelUnit.TMd FErrorModel = default(MvModelUnit.TMd);
        /// <summary>
        /// Created in FormShow from FErrorModel and freed in Destroy. It owns the sum models and
        /// the ErrorView that the Sum edits reconnect to.
        /// </summary>
        internal MvErrorOnPostUnit.TErrorOnPost FErrorOnPost = default(MvErrorOnPostUnit.TErrorOnPost);
        /// <summary>
        /// Created in FormShow from the storage unit and FErrorOnPost, so FErrorOnPost must exist
        /// first. Destroy frees it before FErrorOnPost.
        /// </summary>
        internal MvErrorOnPostUnit.TTotalErrorOnPosts FTotalErrorOnPosts = default(MvErrorOnPostUnit.TTotalErrorOnPosts);
        public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
            // Only key code 112 pressed with an empty shift state opens help. The same key with
            // Shift, Ctrl or Alt held is ignored here.
            if ((Key == 112) && (Shift == default(Borland.Vcl.TShiftState)))
                HelpButtonClick(Sender);
        }

        public void HelpButtonClick(object Sender) {
            // The string is the help topic key that is passed to the help system unchanged.
            HelpSystemUnit.THelpSystem.ShowHelp("Felnotering");
        }

        /// <summary>
        /// The steps run in a fixed order. The helper objects are built first, and then every edit
        /// is bound, because the bindings read the sum models of FErrorOnPost. The totals are
        /// updated before UseEstimation is asked. The layout is trimmed before the grid width is
        /// measured. InitPreviousYearFields runs last, so its colours win over the disabled colour
        /// set here for the eight previous-year input edits.
        /// </summary>
        public void FormShow(object Sender) {
            // This object is replaced on each show, so every binding below refers to the newest
            // instance.
            FErrorOnPost = new MvErrorOnPostUnit.TErrorOnPost(FErrorModel);
            FTotalErrorOnPosts = new MvErrorOnPostUnit.TTotalErrorOnPosts(FAppStorageUnit, FErrorOnPost);
            // The view's base address is the error model's address as a string, so the grid's
            // column paths resolve under that model.
            PostErrorView.BaseAddress = FErrorModel.GetAddress().GetAsString();
            // Each sum edit in the block below gets three steps. Its Address is set to its model's
            // address string, then ReconnectToView attaches it to FErrorOnPost.ErrorView so that
            // the new address takes effect, and then it is painted in the disabled colour.
            PostErrorView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).ModelManager;
            (this.SumConfirmedDevErrorIntMvEdit).Address = FErrorOnPost.SumConfirmedDevError.GetAddress().GetAsString();
            (this.SumConfirmedDevErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumConfirmedDevErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedDevErrorIntMvEdit).Address = FErrorOnPost.SumCorrectedDevError.GetAddress().GetAsString();
            (this.SumCorrectedDevErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumCorrectedDevErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumValueDifferencesDevErrorIntMvEdit).Address = FErrorOnPost.SumValueDifferencesDevError.GetAddress().GetAsString();
            (this.SumValueDifferencesDevErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumValueDifferencesDevErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedValueDifferencesDevErrorIntMvEdit).Address = FErrorOnPost.SumCorrectedValueDifferencesDevError.GetAddress().GetAsString();
            (this.SumCorrectedValueDifferencesDevErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumCorrectedValueDifferencesDevErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumRemainingDevErrorIntMvEdit).Address = FErrorOnPost.SumRemainingDevError.GetAddress().GetAsString();
            (this.SumRemainingDevErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumRemainingDevErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumDevErrorBeforeConsideringLastYearIntMvEdit).Address = FErrorOnPost.SumDevErrorBeforeConsideringLastYear.GetAddress().GetAsString();
            (this.SumDevErrorBeforeConsideringLastYearIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumDevErrorBeforeConsideringLastYearIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumDevErrorIntMvEdit).Address = FErrorOnPost.SumDevError.GetAddress().GetAsString();
            (this.SumDevErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumDevErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            // SumConfirmedClassError
            (this.SumConfirmedClassErrorIntMvEdit).Address = FErrorOnPost.SumConfirmedClassError.GetAddress().GetAsString();
            (this.SumConfirmedClassErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumConfirmedClassErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedClassErrorIntMvEdit).Address = FErrorOnPost.SumCorrectedClassError.GetAddress().GetAsString();
            (this.SumCorrectedClassErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumCorrectedClassErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumValueDifferencesClassErrorIntMvEdit).Address = FErrorOnPost.SumValueDifferencesClassError.GetAddress().GetAsString();
            (this.SumValueDifferencesClassErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumValueDifferencesClassErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedValueDifferencesClassErrorIntMvEdit).Address = FErrorOnPost.SumCorrectedValueDifferencesClassError.GetAddress().GetAsString();
            (this.SumCorrectedValueDifferencesClassErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumCorrectedValueDifferencesClassErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumRemainingClassErrorIntMvEdit).Address = FErrorOnPost.SumRemainingClassError.GetAddress().GetAsString();
            (this.SumRemainingClassErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumRemainingClassErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumClassErrorBeforeConsideringLastYearIntMvEdit).Address = FErrorOnPost.SumClassErrorBeforeConsideringLastYear.GetAddress().GetAsString();
            (this.SumClassErrorBeforeConsideringLastYearIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumClassErrorBeforeConsideringLastYearIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumClassErrorIntMvEdit).Address = FErrorOnPost.SumClassError.GetAddress().GetAsString();
            (this.SumClassErrorIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumClassErrorIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            // SumConfirmedDevError_PrevYearsIntMvEdit
            (this.SumConfirmedDevErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedDevErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumValueDifferencesDevErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumRemainingDevErrorPrevYearsIntMvEdit).Address = FErrorOnPost.SumRemainingDevError_PrevYears.GetAddress().GetAsString();
            (this.SumRemainingDevErrorPrevYearsIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumRemainingDevErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumDevErrorsPrevYearIntMvEdit).Address = FErrorOnPost.SumDevError_PrevYears.GetAddress().GetAsString();
            (this.SumDevErrorsPrevYearIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumDevErrorsPrevYearIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumConfirmedClassErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedClassErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumValueDifferencesClassErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumRemainingClassErrorPrevYearsIntMvEdit).Address = FErrorOnPost.SumRemainingClassError_PrevYears.GetAddress().GetAsString();
            (this.SumRemainingClassErrorPrevYearsIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumRemainingClassErrorPrevYearsIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            (this.SumClassErrorsPrevYearIntMvEdit).Address = FErrorOnPost.SumClassError_PrevYears.GetAddress().GetAsString();
            (this.SumClassErrorsPrevYearIntMvEdit).ReconnectToView(FErrorOnPost.ErrorView);
            (this.SumClassErrorsPrevYearIntMvEdit).Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            // The shared style is applied to the grid, the top panel and the frame.
            // ParentBackground is turned off first, because otherwise the panel's own Color would
            // not be painted.
            ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, ErrorMvEndless);
            TopPanel.ParentBackground = false;
            TopPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            MvErrorNotationSummaryFrame.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            // The frame is given the work paper first and then the totals object with its own
            // ErrorView, which is separate from the ErrorView of FErrorOnPost that the edits use.
            MvErrorNotationSummaryFrame.InitGuiFromWorkPaper(this, FAppStorageUnit, FWorkPaperModel);
            MvErrorNotationSummaryFrame.InitData(FTotalErrorOnPosts, FTotalErrorOnPosts.ErrorView);
            // Recalculates the totals before UseEstimation is queried, so the branch below sees
            // the current state.
            FTotalErrorOnPosts.Update();
            // Without estimation, the estimation columns, edits and panel are removed, and the
            // fixed heights shrink the form so that it ends at the bottom of the summary frame.
            if (!FTotalErrorOnPosts.UseEstimation())  {
                // Column 3 is deleted before column 2, so index 2 still names the original column.
                // Deleting 2 first would shift the old column 3 down and then remove the old
                // column 4.
                ErrorMvEndless.Columns.Delete(3);
                ErrorMvEndless.Columns.Delete(2);
                (this.ConfirmedErrorList_SizeOfSelection_IntMvEdit).Visible = false;
                (this.ConfirmedErrorList_Population_IntMvEdit).Visible = false;
                EstimationPanel.Visible = false;
                EstimationPanel.Enabled = false;
                // Fixed pixel heights for the compact layout. ClientHeight is then derived from
                // the frame, for example a frame with Top 340 and Height 200 gives a client height
                // of 540.
                SumErrorsFromLastYearPanel.Height = 70;
                TopPanel.Height = 340;
                ClientHeight = this.MvErrorNotationSummaryFrame.Top + this.MvErrorNotationSummaryFrame.Height;
            }
            // The grid width runs from the grid's left edge to the right edge of the rightmost
            // previous-year edit. For example, an edit with Left 600 and Width 80 and a grid with
            // Left 10 give 670.
            int _width = (this.SumConfirmedClassErrorPrevYearsIntMvEdit).Left + (this.SumConfirmedClassErrorPrevYearsIntMvEdit).Width - ErrorMvEndless.Left;
            ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(ControlUtilsUnit.TCtrlUtils.jc.bqe, this.ErrorMvEndless, _width, 0);
            // Reapplies the lock state after the disabled colours set above, so unlocked input
            // edits show the window colour.
            InitPreviousYearFields();
        }

        public void CalculateEstimatedErrorsButtonClick(object Sender) {
            // Needs FErrorOnPost, so this only works after FormShow has created it.
            FErrorOnPost.CalculateEstimatedErrors();
        }

        public void UnlockPrevYearFieldsButtonClick(object Sender) {
            // Flips the stored flag, creating the model if it is missing, and then repaints the
            // edits and relabels the button to match.
            SetLockModelValue(!GetLockModelValue());
            InitPreviousYearFields();
        }

        /// <summary>
        /// Reads the flag from the error model. When no model exists at that address yet, the
        /// fields count as locked, so true is the default.
        /// </summary>
        internal bool GetLockModelValue() {
            // The model found at this address is cast to TBoolMd. A model of another type at the
            // address makes the cast throw.
            MvModelUnit.TBoolMd _mv = (MvModelUnit.TBoolMd)(ErrorModel.GetModelWithAddress("lock-error-prev-year"));
            if (!(_mv != null))
                return true;
            return _mv.Value;
        }

        /// <summary>
        /// Writes the flag into the error model. The first write adds a new TBoolMd at the shared
        /// address, and later writes change its Value in place.
        /// </summary>
        internal void SetLockModelValue(bool Value) {
            MvModelUnit.TBoolMd _mv = (MvModelUnit.TBoolMd)(ErrorModel.GetModelWithAddress("lock-error-prev-year"));
            // The extra true arguments are passed to the TBoolMd constructor and AddModel exactly
            // as they stand.
            if (!(_mv != null))
                ErrorModel.AddModel(new MvModelUnit.TBoolMd("lock-error-prev-year", Value, true), true);
            else
                _mv.Value = Value;
        }

        /// <summary>
        /// Locked (true, which includes the case of a missing model) makes the eight previous-year
        /// input edits read-only and disabled-coloured, with the unlock caption. Unlocked makes
        /// them writable in clWindow, with the lock caption. The caption names the action that a
        /// click will perform.
        /// </summary>
        internal void InitPreviousYearFields() {
            bool _value = GetLockModelValue();
            Borland.Vcl.TColor _color = default(Borland.Vcl.TColor);
            if (_value) {
                _color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
                UnlockPrevYearFieldsButton.Caption = AuditAppRes.Properties.Resources.MvErrorOnPostForm_UnLockButtonCaption;
            }
            else {
                _color = Borland.Vcl.TColors.clWindow;
                UnlockPrevYearFieldsButton.Caption = AuditAppRes.Properties.Resources.MvErrorOnPostForm_LockButtonCaption;
            }
            (this.SumConfirmedDevErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumConfirmedDevErrorPrevYearsIntMvEdit).Color = _color;
            (this.SumCorrectedDevErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumCorrectedDevErrorPrevYearsIntMvEdit).Color = _color;
            (this.SumValueDifferencesDevErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumValueDifferencesDevErrorPrevYearsIntMvEdit).Color = _color;
            (this.SumCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumCorrectedValueDifferencesDevErrorPrevYearsIntMvEdit).Color = _color;
            (this.SumConfirmedClassErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumConfirmedClassErrorPrevYearsIntMvEdit).Color = _color;
            (this.SumCorrectedClassErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumCorrectedClassErrorPrevYearsIntMvEdit).Color = _color;
            (this.SumValueDifferencesClassErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumValueDifferencesClassErrorPrevYearsIntMvEdit).Color = _color;
            (this.SumCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit).ReadOnly = _value;
            (this.SumCorrectedValueDifferencesClassErrorPrevYearsIntMvEdit).Color = _color;
        }

        /// <summary>
        /// Disposed_ makes a second call do nothing.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                // The frame releases its GUI before the totals object it was given in InitData is
                // freed.
                MvErrorNotationSummaryFrame.DoneGui();

                {
                    // FreeAndNil takes a ref object, so the field is copied to a local, freed
                    // through it, and then the nil result is written back to the field.
                    object __temp = FTotalErrorOnPosts;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref __temp);
                    FTotalErrorOnPosts = (MvErrorOnPostUnit.TTotalErrorOnPosts)__temp;
                }

                {
                    // FErrorOnPost is freed after the totals object that was built from it, so
                    // nothing that refers to it outlives it.
                    object __temp = FErrorOnPost;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref __temp);
                    FErrorOnPost = (MvErrorOnPostUnit.TErrorOnPost)__temp;
                }
                // The base destroy runs after the helpers are gone, and only then is the object
                // marked disposed.
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this setter-only wiring out of the designer's property lists. The
        /// value is stored as given, with no checks.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit {
            get {
                return FAppStorageUnit;
            }

            set {
                this.FAppStorageUnit = value;
            }

        }

        [System.ComponentModel.Browsable(false)]
        public MvWorkPaperUnit.TMvWorkPaperModel WorkPaperModel {
            get {
                return FWorkPaperModel;
            }

            set {
                this.FWorkPaperModel = value;
            }

        }

        /// <summary>
        /// Set by ShowDlg before anything reads it. A null value makes GetLockModelValue and
        /// FormShow fail on their first access.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public MvModelUnit.TMd ErrorModel {
            get {
                return FErrorModel;
            }

            set {
                this.FErrorModel = value;
            }

        }

        /// <summary>
        /// Creates the form with no owner, sets the three inputs before InitPreviousYearFields and
        /// ShowModal need them, and always frees the form in the finally block. The Self argument
        /// is not read.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static void ShowDlg(TErrorOnPostForm.oo Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvWorkPaperUnit.TMvWorkPaperModel WorkPaperModel, MvModelUnit.TMd ErrorModel) {
            TErrorOnPostForm _frm = new TErrorOnPostForm(null);
            try {
                _frm.AppStorageUnit = AppStorageUnit;
                _frm.WorkPaperModel = WorkPaperModel;
                _frm.ErrorModel = ErrorModel;
                // Called before ShowModal so that the lock state is applied even before FormShow
                // runs, and FormShow applies it again at its end.
                _frm.InitPreviousYearFields();
                _frm.ShowModal();
            }
            finally {
                _frm.Free();
            }
        }

        /// <summary>
        /// Passes the owner to the base form constructor and does nothing more.
        /// </summary>
        public TErrorOnPostForm(System.ComponentModel.Component AOwner) : base(AOwner) {
        }

        /// <summary>
        /// Alternate constructor exposed under the identifier CreateNew, which passes all three
        /// arguments straight to the base form.
        /// </summary>
        [Borland.Delphi.TIdentifier("CreateNew")]
        public TErrorOnPostForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] [System.Runtime.InteropServices.In()] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) {
        }

        /// <summary>
        /// Forces the class constructor of the unit type
        /// MvErrorOnPostFormUnit.Units.MvErrorOnPostFormUnit to run before this form type is first
        /// used.
        /// </summary>
        static TErrorOnPostForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvErrorOnPostFormUnit.Units.MvErrorOnPostFormUnit).TypeHandle);
        }
    }
}
