/*
 * Shows three follow-up grids bound to one view: the checklist grid, the management-letter grid
 * and the modified-report grid. Each grid is filled from audit report comments, gathered by
 * walking the navigation tree's planning, examination and conclusion stages, and users can stamp a
 * row as cleared with their user name and today's date. FActiveRow is shared state: grid selection
 * and the cleared buttons set it, and the cleared procedures and the modification combo box and
 * button read it. InitGui has to run first, because nearly every other method reads
 * FAppStorageUnit or FFormData, and DoneGui writes the splitter positions back into the form
 * model.
 */
using Borland.Delphi;
using Borland.Vcl;
using NaturalNumber = System.Int32; // VCL's NaturalNumber (1..High(Integer)), the splitters' MinSize
using System;
using System.ComponentModel;

namespace MvFollowUpCheckListDocumentViewUnit
{
public partial class TFollowUpCheckListFrame : TFrame, AuditMvViewUnit.IAuditViewGui
{
    /// <summary>
    /// Holds the state of one FillEndless pass, which is handed by reference through the recursive
    /// AddFormItemRows walk.
    /// </summary>
    internal struct TFillEndlessData
    {
        public MvModelUnit.TMd FormMd;
        public string Id;
        /// <summary>
        /// One flag per grid row. A true flag means FillEndless deletes that row when the walk
        /// ends. Rows that the walk matches or adds have their flag set to false at their final
        /// position.
        /// </summary>
        public bool[] DeleteLine;
    }
    public TScrollBox BottomScrollBox;
    public TPopupMenu Checklist_PopupMenu;
    public TMenuItem Restoreallquestions1;
    public TPanel MainTopPanel;
    public MvViewUnit.TView FollowUpCheckListView;
    public TLabel Label1;
    public TShape Shape4;
    public MvModelViewControlsUnit.TMvMemo SummationMvMemo;
    public MvModelViewControlsUnit.TMvLabel ConclusionCaptionMvLabel;
    public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
    public MvModelViewControlsUnit.TMvCheckBox AddToPmMvCheckBox;
    public TPanel PanelMemo;
    public TPanel Panel2;
    public TPanel Panel3;
    public TPanel Panel4;
    public TLabel CaptionAuditmemoLabel;
    public TShape Shape3;
    public TButton ClearedButton;
    public TPanel Panel5;
    public TPanel Panel7;
    public TPanel Panel9;
    public MvEndlessControlUnit.TMvEndless CheckListMvEndless;
    public MvModelViewControlsUnit.TStrMvComboBox FollowUpStatus_StrMvComboBox;
    public MvModelViewControlsUnit.TMvMemo RegisterMvMemo;
    public MvModelViewControlsUnit.TMvMemo NotesMvMemo;
    public MvModelViewControlsUnit.TMvMemo RefMvMemo;
    public MvModelViewControlsUnit.TMvMemo StatusMvMemo;
    public MvModelViewControlsUnit.TMvMemo ClearedMvMemo;
    public TButton ButtonUpdate;
    public TPanel PanelManagement;
    public TPanel Panel10;
    public TLabel CaptionManagementLabel;
    public TShape Shape1;
    public TButton ClearedManagmentButton;
    public TSplitter Splitter1;
    public TPanel Panel11;
    public TPanel Panel12;
    public TPanel Panel13;
    public TPanel Panel14;
    public MvEndlessControlUnit.TMvEndless CheckListMvEndlessManagment;
    public MvModelViewControlsUnit.TMvMemo RegisterMvMemoManagment;
    public MvModelViewControlsUnit.TMvMemo NotesMvMemoManagement;
    public MvModelViewControlsUnit.TMvMemo RefMvMemoManagment;
    public MvModelViewControlsUnit.TMvMemo StatusMvMemoManagment;
    public MvModelViewControlsUnit.TMvMemo ClearedMvMemoManagment;
    public MvModelViewControlsUnit.TMvMemo LetterMemoManagement;
    public TPanel Panel15;
    public TButton ButtonUpdateManagement;
    public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
    public TPanel PanelModified;
    public TPanel Panel17;
    public TShape Shape5;
    public TButton ClearedModifiedButton;
    public TLabel CaptionModifiedLabel;
    public TPanel Panel18;
    public TButton UpdateButtonModified;
    public TPanel Panel19;
    public TPanel Panel20;
    public TPanel Panel21;
    public TPanel Panel22;
    public MvEndlessControlUnit.TMvEndless CheckListMvEndlessModified;
    public MvModelViewControlsUnit.TMvMemo RegisterMvMemoModified;
    public MvModelViewControlsUnit.TMvMemo NotesMvMemoModified;
    public MvModelViewControlsUnit.TMvMemo RefMvMemoModified;
    public MvModelViewControlsUnit.TMvMemo StatusMvMemoModified;
    public MvModelViewControlsUnit.TMvMemo ClearedMvMemoModified;
    public TSplitter Splitter2;
    public TSplitter Splitter3;
    public TPanel PanelBottom;
    public MvModelViewControlsUnit.TMvMemo EditMvMemoManagement;
    public MvModelViewControlsUnit.TStrMvComboBox ModifyedOption_StrMvComboBox;
    public TButton ModifyedText_Button;
    internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
    internal MvFollowUpCheckListUnit.TMvFollowUpCheckListModel FFormData;
    internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
    /// <summary>
    /// Data row index, one less than the grid row that was selected. Calls through TMvUtil add 1
    /// back, while ClearedButtonProc and the edit dialog get it unchanged.
    /// </summary>
    internal int FActiveRow;
    internal bool YearclearAndConvert;
    internal bool FromInitGui;
    /// <summary>
    /// Index where AddFormItemRows writes the next new row. It is set to the grid's row count for
    /// each form item and reset to 0 when a fill ends.
    /// </summary>
    internal int FRowInc;
    internal double FScaleRatio;
    internal string FAria;
    public TFollowUpCheckListFrame(Component AOwner) : base(AOwner)
    {
    }
    public void GetPrevYearsMvLinkLabelClick(object Sender)
    {
    }
    /// <summary>
    /// After a yes/no confirmation, removes every row from the checklist grid. A later fill then
    /// rebuilds it from the report comments.
    /// </summary>
    public void UpdateQuestionsSpeedButtonClick(object Sender)
    {
        string messageText;
        TMsgDlgType dialogType;
        MvModelUnit.TGridMd questionsMd;
        messageText = "Är du säker på att du vill uppdatera till senaste version av checklistan samt ta bort alla bockar och noteringar?";
        dialogType = TMsgDlgType.mtInformation;
        // Only a Yes answer goes on; any other dialog result leaves the grid as it is.
        if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(messageText, dialogType, new TMsgDlgBtn[]{TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo}, 0) == Borland.Vcl.Units.Controls.mrYes)
        {
            questionsMd = (MvModelUnit.TGridMd)this.FollowUpCheckListView.GetModel("followup-endless");
            // The null-conditional skips the delete when the view has no checklist grid model.
            questionsMd?.DeleteAllRows();
        }
    }
    public void ChecklistMvEndlessSelectCell(object Sender, int ACol, int ARow, ref bool CanSelect)
    {
        // Stores the selected row less one, so that FActiveRow + 1 addresses the same row in the
        // TMvUtil cell calls. The modification controls are then refreshed for the new row.
        this.FActiveRow = ARow - 1;
        this.EnableDisabe_ModifyedTextFrModel_Button();
    }
    public void UpdateButtonModifiedlick(object Sender)
    {
        // Reset is false, so existing modified-grid rows are kept and updated in place rather than
        // rebuilt.
        this.FillEndless("followup-endless-modified", FollowUpCheckListView.GetModel(""), false);
    }
    public void ClearedButtonClick(object Sender)
    {
        // Takes the grid's current row at click time, so the stamp goes to the row under the
        // cursor even if no cell selection event came first. Column 4 of the checklist grid
        // receives the stamp.
        this.FActiveRow = this.CheckListMvEndless.Row - 1;
        ClearedButtonProc("followup-endless", 4);
    }
    /// <summary>
    /// Draws rows whose "menu" cell is true as section headers. Column 0 gets the row caption in
    /// bold, the other columns are filled with the button-face colour, and the method returns false
    /// so the grid skips its default drawing for that cell.
    /// </summary>
    public bool CheckListMvEndlessSpecialDrawCellEvent(object Sender, int ACol, int ARow, TRect ARect, TGridDrawState AState)
    {
        TCanvas canvas;
        bool drawDefault;
        canvas = default(TCanvas);
        drawDefault = true;
        // ARow > 0 leaves the fixed header row to default drawing.
        if ((ARow > 0) && MvUtilsUnit.TMvUtil.GetGridCellBoolValue((MvModelUnit.TGridMd)(this.FollowUpCheckListView.GetModel("followup-endless")), "menu", ARow))
        {
            canvas = (Sender as MvEndlessControlUnit.TMvEndless).Canvas;
            TColor orgBrushColor = canvas.Brush.Color;
            canvas.Brush.Color = TColor.clBtnFace;
            if (ACol == 0)
            {
                string sCaption = "";
                int iPaintHeight = 0;
                sCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue((MvModelUnit.TGridMd)(this.FollowUpCheckListView.GetModel("followup-endless")), "caption", ARow);
                canvas.Font.Style = TFontStyles.fsBold;
                // Centres the caption vertically in the default row height. For example, a row
                // height of 24 and a text height of 14 give an offset of 5 pixels from the cell
                // top.
                iPaintHeight = (this.CheckListMvEndless.DefaultRowHeight - canvas.TextHeight(sCaption)) / 2;
                canvas.TextRect(ARect, ARect.Left + 3, ARect.Top + iPaintHeight, sCaption);
                canvas.Font.Style = 0;
            }
            else
                canvas.FillRect(ARect);
            // Restores the brush colour so that later cells are not painted with the button-face
            // colour.
            canvas.Brush.Color = orgBrushColor;
            drawDefault = false;
        }
        // Column 0 of every row gets the disabled colour on the brush. For header rows the caption
        // has already been drawn, so only ordinary rows use this colour in their default drawing,
        // and the brush stays set after the method returns.
        if (ACol == 0)
        {
            ((Sender as MvEndlessControlUnit.TMvEndless)).Canvas.Brush.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
        }
        return drawDefault;
    }
    public void ClearedManagmentButtonClick(object Sender)
    {
        // Same pattern as the checklist button: the current row of the management grid becomes
        // FActiveRow before the stamp is written.
        this.FActiveRow = this.CheckListMvEndlessManagment.Row - 1;
        ClearedButtonManagment();
    }
    public void ClearedModifiedButtonClick(object Sender)
    {
        this.FActiveRow = this.CheckListMvEndlessModified.Row - 1;
        ClearedButtonProcModifyed();
    }
    public void ButtonUpdateManagementClick(object Sender)
    {
        // Refills the management grid from the view's root form model and keeps its existing rows.
        this.FillEndless("followup-endless-managment", this.FollowUpCheckListView.GetModel(""), false);
    }
    public void ButtonUpdateClick(object Sender)
    {
        this.FillEndless("followup-endless", FollowUpCheckListView.GetModel(""), false);
    }
    /// <summary>
    /// Once every text column gets a positive width, the text columns share what is left after 700 pixels: halves for the
    /// two-column grids and thirds for the management grid. For example, a width of 1300 gives
    /// widths of 300 and 200.
    /// </summary>
    public void FrameResize(object Sender)
    {
        int firstPart;
        int secondPart;
        // Tests the three-way share, because it is the smallest. A width of 701 gives 1/3, which
        // rounds to 0, so the fixed widths apply; a width of 702 rounds to 1 and takes the
        // proportional branch.
        if (Math.Round((this.Width - 700)/3.0) > 0)
        {
            firstPart = (int)Math.Round((this.Width - 700)/2.0);
            secondPart = (int)Math.Round((this.Width - 700)/3.0);
            this.CheckListMvEndless.Columns[1].Width = firstPart;
            this.CheckListMvEndless.Columns[2].Width = firstPart;
            this.CheckListMvEndlessManagment.Columns[1].Width = secondPart;
            this.CheckListMvEndlessManagment.Columns[2].Width = secondPart;
            this.CheckListMvEndlessManagment.Columns[3].Width = secondPart;
            this.CheckListMvEndlessModified.Columns[1].Width = firstPart;
            this.CheckListMvEndlessModified.Columns[2].Width = firstPart;
        }
        else
        {
            // Below the threshold the text columns fall back to fixed widths. Column 0 is never
            // resized by either branch.
            this.CheckListMvEndless.Columns[1].Width = 320;
            this.CheckListMvEndless.Columns[2].Width = 320;
            this.CheckListMvEndlessManagment.Columns[1].Width = 220;
            this.CheckListMvEndlessManagment.Columns[2].Width = 220;
            this.CheckListMvEndlessManagment.Columns[3].Width = 220;
            this.CheckListMvEndlessModified.Columns[1].Width = 220;
            this.CheckListMvEndlessModified.Columns[2].Width = 220;
        }
    }
    public void ModifyedText_ButtonClick(object Sender)
    {
        MvModelUnit.TGridMd modifyedGridMd;
        string ariaName = null;
        // The caption is looked up only when this row test passes; otherwise ariaName stays null
        // and the dialog opens without it.
        if ((this.FActiveRow + 1) != -1)
        {
            modifyedGridMd = (MvModelUnit.TGridMd)this.FollowUpCheckListView.GetModel("followup-endless-modified");
            if (modifyedGridMd != null)
            {
                // The caption is read from grid row FActiveRow + 1, but the dialog below receives
                // FActiveRow itself.
                ariaName = MvUtilsUnit.TMvUtil.GetGridCellStrValue(modifyedGridMd, "caption", this.FActiveRow + 1);
            }
        }
        ModifyedAuditReportEditFormUnit.TModifyedAuditReportEditForm.ShowDlg(ModifyedAuditReportEditFormUnit.TModifyedAuditReportEditForm.xi.ceg, this.FAppStorageUnit, this.FFormData, this.FollowUpCheckListView, this.FActiveRow, ariaName);
    }
    public void ModifyedOption_StrMvComboBoxChange(object Sender)
    {
        // Enables the edit button only when the combo box's current text is "Modifications".
        this.EnableDisabe_ModifyedText_Button();
    }
    /// <summary>
    /// When the user leaves the combo box, syncs the handler's stored modifications with the active
    /// row. Work is done only if the handler holds both its base model and its list model. A row
    /// whose status is no longer "Modifications" but still has col-hasmod set gets its caption
    /// removed from the handler's list, and the flag is cleared.
    /// </summary>
    public void ModifyedOption_StrMvComboBoxExit(object Sender)
    {
        bool modelsExist;
        MvModelUnit.TGridMd modifyModelGrid;
        int numRows;
        int i;
        bool found = false;
        string statusValue;
        bool modExists;
        string caption;
        modelsExist = (ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetBaseModel(this.FAppStorageUnit) != null)&&(ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetListBaseModel(this.FAppStorageUnit) != null);
        if (modelsExist && ((FActiveRow + 1) != -1))
        {
            modifyModelGrid = (MvModelUnit.TGridMd)(this.FollowUpCheckListView.GetModel("followup-endless-modified"));
            if (modifyModelGrid != null)
            {          
                statusValue = MvUtilsUnit.TMvUtil.GetGridCellStrValue(modifyModelGrid, "col-status2", this.FActiveRow + 1);
                modExists = MvUtilsUnit.TMvUtil.GetGridCellBoolValue(modifyModelGrid, "col-hasmod", this.FActiveRow + 1);
                if ((System.String.Compare(statusValue, "Modifications", StringComparison.Ordinal) != 0) && modExists)
                {
                    caption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(modifyModelGrid, "caption", this.FActiveRow + 1);
                    ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.RinseAriasFromList(this.FAppStorageUnit, caption);
                    MvUtilsUnit.TMvUtil.SetGridCell(modifyModelGrid, "col-hasmod", this.FActiveRow + 1, false);
                }
            }
            // numRows is the last zero-based index. The loop reads rows i + 1, which covers rows 1
            // to RowCount of the grid.
            numRows = modifyModelGrid.RowCount() - 1;
            for (i = 0; i <= numRows; i++)
            {
                statusValue = MvUtilsUnit.TMvUtil.GetGridCellStrValue(modifyModelGrid, "col-status2", i + 1);
                // The first row with status "No modifications" ends the scan; one match is enough.
                if (System.String.Compare(statusValue, "No modifications", StringComparison.Ordinal) == 0)
                {
                    found = true;
                    break;
                }
            }
            // All three conclusion flags are set to false only when such a row exists; otherwise
            // they are left as they were.
            if (found)
            {
                ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetConclusionWithReservation(this.FAppStorageUnit, false);
                ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetOffensiveConclusion(this.FAppStorageUnit, false);
                ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.SetLackOfConclusion(this.FAppStorageUnit, false);
            }
        }
    }
    internal void Init(bool InCreate)
    {
        // The model manager and base address must be set before the controls reconnect, so that
        // they bind to models under the checklist model's address.
        this.FollowUpCheckListView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).ModelManager;
        this.FollowUpCheckListView.BaseAddress = this.FFormData.GetFollowUpCheckListModel().GetAddress().GetAsString();
        InitVisual();
        this.CheckListMvEndless.ReconnectToView(FollowUpCheckListView);
        this.CheckListMvEndlessManagment.ReconnectToView(FollowUpCheckListView);
        this.CheckListMvEndlessModified.ReconnectToView(FollowUpCheckListView);
        this.SummationMvMemo.ReconnectToView(FollowUpCheckListView);
        // The top panel frame's Init returns the height it needs, and MainTopPanel is sized to it.
        this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.FollowUpCheckListView.GetModel(""), true);
        this.TopPanel_Frame.Align = TAlign.alClient;
        // These MinSize values keep each splitter from collapsing its panel below 125, 150 or 125
        // pixels.
        this.Splitter1.MinSize = 125;
        this.Splitter2.MinSize = 150;
        this.Splitter3.MinSize = 125;
        // A fixed virtual height, so the bottom panels scroll as one area of 1280 pixels.
        this.BottomScrollBox.VertScrollBar.Range = 1280;
    }
    internal void InitVisual()
    {
        this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        this.BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        MvEndlessControlUnit.TMvEndless endlessControl;
        endlessControl = CheckListMvEndless;
        endlessControl.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
        endlessControl.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
        endlessControl.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
        endlessControl.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
        endlessControl.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
        endlessControl.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
        CompDataUnit.TCompData.SetCbCaption(this.AddToPmMvCheckBox, this.AddToLetterMvCheckBox, this.AddToModifiedMvCheckBox);
        // The item order matters: index 0 is "No modifications" and index 1 is "Modifications".
        // EnableDisabe_ModifyedText_Button compares the text at ItemIndex against "Modifications".
        this.ModifyedOption_StrMvComboBox.Items.Clear();
        this.ModifyedOption_StrMvComboBox.Items.Add("No modifications");
        this.ModifyedOption_StrMvComboBox.Items.Add("Modifications");
        this.ModifyedText_Button.Caption = "Choose modification";
        // This reads FAppStorageUnit, which InitGui sets before calling Init.
        this.EnableDisabe_ModifyedTextFrModel_Button();
    }
    internal void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
        // Storage and form data are assigned before Init, because Init and InitVisual read both.
        this.FAppStorageUnit = AppStorageUnit;
        this.FFormData = ((MvFollowUpCheckListUnit.TMvFollowUpCheckListModel)(AuditFormMd));
        this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
        this.Init(true);
        this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        this.BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        // The modified-report handler is set up last, after the grids are bound to the view.
        ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.Establish(this.FAppStorageUnit);
    }
    /// <summary>
    /// This and the other explicit interface members only forward to the internal methods, so the
    /// view host reaches them through IAuditViewGui.
    /// </summary>
    void AuditMvViewUnit.IAuditViewGui.InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
    {
        this.InitGui(ParentGui, AppStorageUnit, AuditFormMd);
    }
    internal void DoneGui()
    {
        // Stores each splitter's Top in the form model's int models. The null test skips this when
        // InitGui never ran.
        if (this.FFormData != null)
        {
            (((MvModelUnit.TIntMd)(this.FFormData.GetModelWithAddress("splitter1-pos")))).Value = this.Splitter1.Top;
            (((MvModelUnit.TIntMd)(this.FFormData.GetModelWithAddress("splitter2-pos")))).Value = this.Splitter2.Top;
            (((MvModelUnit.TIntMd)(this.FFormData.GetModelWithAddress("splitter3-pos")))).Value = this.Splitter3.Top;
        }
    }
    void AuditMvViewUnit.IAuditViewGui.DoneGui()
    {
        this.DoneGui();
    }
    internal string GetHelpId()
    {
        string retval;
        // Asks the country-specific settings for a help id keyed by the form data and this class
        // name. If none is found, the fixed id below is returned.
        if (((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).CountrySpecific.GetFormHelpId(this.FFormData, TControl.ClassName(this), 0, out @retval))
        {
            return retval;
        }
        return "EvaluationOfAchievedAudit_MONITOR";
    }
    string AuditMvViewUnit.IAuditViewGui.GetHelpId()
    {
        return this.GetHelpId();
    }
    /// <summary>
    /// Rebuilds one grid from report comments without losing rows that still match. Every existing
    /// row is first flagged for deletion, the tree walk unflags or adds the rows it produces in
    /// order, and the rows still flagged are removed.
    /// </summary>
    internal void FillEndless(string Id, MvModelUnit.TMd FormMd, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool Reset)
    {
        TFillEndlessData fillData = default(TFillEndlessData);
        fillData.FormMd = FormMd;
        fillData.Id = Id;
        // The hourglass is pushed here and popped in the finally block, so the cursor is restored
        // even if the fill throws.
        ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
        int lineIdx = 0;
        int rowIdx;
        int rowCount;
        MvNavigationTreeUnit.TItemMd stageItem;
        MvModelUnit.TGridMd gridMd = default(MvModelUnit.TGridMd);
        try
        {
            this.CheckListMvEndless.SetFocus();
            // Selects the grid by its id. The same three ids choose the status filter in
            // AddFormItemRows.
            if (System.String.Compare(fillData.Id, "followup-endless", StringComparison.Ordinal) == 0)
                gridMd = (MvModelUnit.TGridMd)(fillData.FormMd.FindModel("followup-endless", false));
            else
                if (System.String.Compare(fillData.Id, "followup-endless-managment", StringComparison.Ordinal) == 0)
                    gridMd = (MvModelUnit.TGridMd)(fillData.FormMd.FindModel("followup-endless-managment", false));
                else
                    if (System.String.Compare(fillData.Id, "followup-endless-modified", StringComparison.Ordinal) == 0)
                        gridMd = (MvModelUnit.TGridMd)(fillData.FormMd.FindModel("followup-endless-modified", false));
            // With Reset, the grid starts empty, so DeleteLine starts empty and every row comes
            // from the walk.
            if (Reset)
                gridMd.DeleteAllRows();
            rowCount = gridMd.RowCount();
            // Every row present before the walk starts out flagged for deletion.
            fillData.DeleteLine = new bool[(rowCount > 0) ? rowCount : 0];
            for (rowIdx = 0; rowIdx < rowCount; rowIdx++)
                fillData.DeleteLine[rowIdx] = true;
            // The three stages are walked in a fixed order with their own page-name prefixes.
            // Because lineIdx carries across the calls, rows end up grouped by stage in that
            // order.
            stageItem = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asPlane));
            AddFormItemRows(ref fillData, this, "Riskbedömning", stageItem, ref lineIdx);
            stageItem = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asExamening));
            AddFormItemRows(ref fillData, this, "Riskhantering", stageItem, ref lineIdx);
            stageItem = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asConclusion));
            AddFormItemRows(ref fillData, this, "Avslutning", stageItem, ref lineIdx);
            // Deletes from the bottom up, so removing a row never shifts the index of a row that
            // is still to be checked. Each row added during the walk appended one flag, so
            // DeleteLine has an entry for every row.
            for (rowIdx = gridMd.RowCount() - 1; rowIdx >= 0; rowIdx--)
            {
                if (fillData.DeleteLine[rowIdx])
                    gridMd.DeleteRow(rowIdx);
            }
            this.FRowInc = 0;
        }
        finally
        {
            ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
        }
    }
    /// <summary>
    /// Scans column 0 for a cell equal to SourceText by ordinal comparison and returns the first
    /// matching row index, or -1. A cell that is not a string model is compared as null.
    /// </summary>
    internal int TestIfExists(MvModelUnit.TMd FormMd, MvModelUnit.TGridMd GridMd, string SourceText)
    {
        int rowIdx;
        int lastRow = GridMd.RowCount() - 1;
        int result = -1;
        for (rowIdx = 0; rowIdx <= lastRow; rowIdx++)
        {
            if (System.String.Compare((GridMd.GetModel(0) as MvModelUnit.TColMd)[rowIdx] is MvModelUnit.TStrMd cellMd ? cellMd.Value : null, SourceText, StringComparison.Ordinal) == 0)
            {
                result = rowIdx;
                break;
            }
        }
        return result;
    }
    /// <summary>
    /// Writes the user name and today's date, formatted by DateToStr with the current locale
    /// settings, into the column at position index of the given grid. The write happens only if
    /// that column has at least one cell, and it indexes the column's cell list directly with
    /// FActiveRow.
    /// </summary>
    internal void ClearedButtonProc(string EndlessId, int index)
    {
        MvModelUnit.TGridMd endlessMd;
        MvModelUnit.TMd formMd;
        TDateTime today;
        formMd = FollowUpCheckListView.GetModel("");
        endlessMd = (MvModelUnit.TGridMd)((formMd).FindModel(EndlessId, false));
        today = Borland.Vcl.Units.DateUtils.Today();
        if (((endlessMd.GetModel(index) as MvModelUnit.TColMd).ModelCount()) > 0)
        {
            (((endlessMd.GetModel(index) as MvModelUnit.TColMd)[FActiveRow] as MvModelUnit.TStrMd)).Value = CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName + " " + Borland.Vcl.Units.SysUtils.DateToStr(today);
        }
    }
    internal void EnableDisabe_ModifyedText_Button()
    {
        string statusValue;
        // Items[ItemIndex] gives the current selection's text, so the button follows the combo box
        // rather than the stored row status.
        if ((FActiveRow + 1) != -1)
        {
            statusValue = ModifyedOption_StrMvComboBox.Items[ModifyedOption_StrMvComboBox.ItemIndex];
            this.ModifyedText_Button.Enabled = (System.String.Compare(statusValue, "Modifications", StringComparison.Ordinal) == 0);
        }
    }
    /// <summary>
    /// Sets the modification controls from the model for the active row. The combo box is enabled
    /// when the handler holds both base models, and the button follows the row's col-status2 value.
    /// If the modified grid is missing, the combo box is enabled but the button keeps its state.
    /// Without both base models, both controls are disabled.
    /// </summary>
    internal void EnableDisabe_ModifyedTextFrModel_Button()
    {
        bool modelsExist;
        MvModelUnit.TGridMd modifyModelGrid;
        string statusValue;
        modelsExist = (ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetBaseModel(this.FAppStorageUnit) != null)&&(ModifyedAuditReportHandlerUnit.TModifyedAuditReportHandler.GetListBaseModel(this.FAppStorageUnit) != null);
        if (modelsExist && ((FActiveRow + 1) != -1))
        {
            this.ModifyedOption_StrMvComboBox.Enabled = true;
            modifyModelGrid = (MvModelUnit.TGridMd)(this.FollowUpCheckListView.GetModel("followup-endless-modified"));
            if (modifyModelGrid != null)
            {
                statusValue = MvUtilsUnit.TMvUtil.GetGridCellStrValue(modifyModelGrid, "col-status2", this.FActiveRow + 1);
                this.ModifyedText_Button.Enabled = (System.String.Compare(statusValue, "Modifications", StringComparison.Ordinal) == 0);
            }
        }
        else
        {
            this.ModifyedText_Button.Enabled = false;
            this.ModifyedOption_StrMvComboBox.Enabled = false;
        }
    }
    /// <summary>
    /// Stamps the user name and date into the col-clear cell of the modified grid's active row.
    /// Unlike ClearedButtonProc, it goes through SetGridCell using FActiveRow + 1.
    /// </summary>
    internal void ClearedButtonProcModifyed()
    {
        MvModelUnit.TMd formMd;
        MvModelUnit.TGridMd endlessMd;
        TDateTime today;
        formMd = FollowUpCheckListView.GetModel("");
        endlessMd = (MvModelUnit.TGridMd)((formMd).FindModel("followup-endless-modified", false));
        today = Borland.Vcl.Units.DateUtils.Today();
        if ((this.FActiveRow + 1) != -1)
        {
            string currentUser = CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName + " " + Borland.Vcl.Units.SysUtils.DateToStr(today);
            MvUtilsUnit.TMvUtil.SetGridCell(endlessMd, "col-clear", (this.FActiveRow + 1), currentUser);
        }
    }
    /// <summary>
    /// Same stamp as the modified grid, written to the management grid's col-clear cell.
    /// </summary>
    internal void ClearedButtonManagment()
    {
        MvModelUnit.TMd formMd;
        MvModelUnit.TGridMd endlessMd;
        TDateTime today;
        formMd = FollowUpCheckListView.GetModel("");
        endlessMd = (MvModelUnit.TGridMd)((formMd).FindModel("followup-endless-managment", false));
        today = Borland.Vcl.Units.DateUtils.Today();
        if ((this.FActiveRow + 1) != -1)
        {
            string currentUser = CyveviaSystemTypes.TMEPGlobal.GetInstance().UserName + " " + Borland.Vcl.Units.SysUtils.DateToStr(today);
            MvUtilsUnit.TMvUtil.SetGridCell(endlessMd, "col-clear", (this.FActiveRow + 1), currentUser);
        }
    }
    /// <summary>
    /// Appends the text stored at aAddress in the checklist model under "/root/years[1]/", for the
    /// same form Id, to the given memo. If the model or the address is missing, the text is empty
    /// and the memo is left untouched. The model found at aAddress is cast to a string model.
    /// </summary>
    public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
    {
        MvModelUnit.TMd prevYearMd;
        string prevYearText;
        prevYearMd = MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.GetFollowUpCheckListModel(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);
        if (prevYearMd != null)
        {
            prevYearMd = prevYearMd.GetModelWithAddress(aAddress);
            if (prevYearMd != null)
                prevYearText = (((MvModelUnit.TStrMd)(prevYearMd))).Value;
            else
                prevYearText = "";
        }
        else
        {
            prevYearText = "";
        }
        if (!String.IsNullOrEmpty(prevYearText))
        {
            // The memo gets focus before its text changes.
            aMemo.SetFocus();
            aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, prevYearText);
        }
    }
    /// <summary>
    /// Walks a navigation subtree depth first. Each visible form item's report, filtered by the
    /// status that matches Data.Id, turns every comment into a row captioned "PageName. item
    /// caption, comment header", holding the comment text. For example, "Riskbedömning. Cash, Item
    /// 3". Rows are placed in walk order at LineIdx, which increases by one for each comment.
    /// </summary>
    private static void AddFormItemRows(ref TFillEndlessData Data, TFollowUpCheckListFrame Self, string PageName, MvNavigationTreeUnit.TItemMd Md, ref int LineIdx)
    {
        MvModelUnit.TGridMd jobGridMd = default(MvModelUnit.TGridMd);
        int commentIdx, lastComment, existingRow, childIdx, lastChild;
        MvModelUnit.TMd formMd;
        AuditReportGeneratorUnit.TReportGeneratorData reportData;
        AuditReportGeneratorUnit.TReportGeneratorSettings reportSettings = new AuditReportGeneratorUnit.TReportGeneratorSettings();
        AuditReportGeneratorUnit.TReportGeneratorComment comment;
        string rowCaption;
        // A form item with an empty caption is skipped together with its whole subtree, since the
        // method returns before reaching the child loop.
        if ((Md is MvNavigationTreeUnit.TMvFormItemMd))
        {
            if (String.IsNullOrEmpty(((MvNavigationTreeUnit.TMvFormItemMd)(Md)).Caption))
            {
                return;
            }
        }
        // Items that are hidden or are not form items add no rows themselves, but their children
        // are still walked below.
        if (((Md as MvNavigationTreeUnit.TMvFormItemMd) != null) && ((Md.GetVisible(Self.FAppStorageUnit))))
        {
            if (System.String.Compare(Data.Id, "followup-endless", StringComparison.Ordinal) == 0)
            {
                jobGridMd = (MvModelUnit.TGridMd)(Data.FormMd.FindModel("followup-endless", false));
                reportSettings.Statuses = (AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM);
            }
            else
                if (System.String.Compare(Data.Id, "followup-endless-managment", StringComparison.Ordinal) == 0)
            {
                jobGridMd = (MvModelUnit.TGridMd)(Data.FormMd.FindModel("followup-endless-managment", false));
                reportSettings.Statuses = (AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard);
            }
            else
                if (System.String.Compare(Data.Id, "followup-endless-modified", StringComparison.Ordinal) == 0)
            {
                jobGridMd = (MvModelUnit.TGridMd)(Data.FormMd.FindModel("followup-endless-modified", false));
                reportSettings.Statuses = (AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified);
            }

            // New rows are appended after the grid's current last row, so FRowInc starts at the
            // row count.
            Self.FRowInc = (jobGridMd).RowCount();
            formMd = ((AuditStorageUnit.TAuditStorageUnit)(Self.FAppStorageUnit)).ModelManager.GetModelWithAddress(((MvNavigationTreeUnit.TMvFormItemMd)(Md)).GetMvAddress());
            if ((formMd != null) && (formMd is AuditFormMdUnit.TAuditFormMd))
            {
                reportData = (((AuditFormMdUnit.TAuditFormMd)(formMd)).GenerateReport(reportSettings));
                if (reportData != null)
                {
                    // A report with neither comments nor risks is freed. A report with only risks
                    // gets its header set but adds no rows, because the loop runs over comments
                    // only.
                    if ((reportData.Comments.Count > 0) || (reportData.Risks.Count > 0))
                    {
                        (reportData).Header = ((MvNavigationTreeUnit.TMvFormItemMd)(Md)).Caption;
                        lastComment = reportData.Comments.Count - 1;
                        for (commentIdx = 0; commentIdx <= lastComment; commentIdx++)
                        {
                            comment = (AuditReportGeneratorUnit.TReportGeneratorComment)(reportData.Comments[commentIdx]);
                            rowCaption = PageName + ". " + reportData.Header + ", " + comment.Header;
                            // Rows are matched by full caption, so an existing row is updated
                            // rather than added a second time.
                            existingRow = Self.TestIfExists(Data.FormMd, jobGridMd, rowCaption);
                            if (existingRow < 0)
                            {
                                // The new row is filled at FRowInc and then moved into place. For
                                // example, with FRowInc 5 and LineIdx 2, it moves from 5 to 2.
                                jobGridMd.AddRow();
                                (((jobGridMd.GetModel(0) as MvModelUnit.TColMd)[Self.FRowInc] as MvModelUnit.TStrMd)).Value = rowCaption;
                                (((jobGridMd.GetModel(1) as MvModelUnit.TColMd)[Self.FRowInc] as MvModelUnit.TStrMd)).Value = comment.Text;
                                if (LineIdx != Self.FRowInc)
                                    jobGridMd.Move(Self.FRowInc, LineIdx, false);
                                // Each added row appends one flag, which keeps DeleteLine as long
                                // as the grid's row count.
                                Array.Resize(ref Data.DeleteLine, ((Data.DeleteLine != null) ? Data.DeleteLine.Length : 0) + 1);
                                Data.DeleteLine[Data.DeleteLine.Length - 1] = true;
                                Self.FRowInc++;
                            }
                            else
                            {
                                (((jobGridMd.GetModel(0) as MvModelUnit.TColMd)[existingRow] as MvModelUnit.TStrMd)).Value = rowCaption;
                                (((jobGridMd.GetModel(1) as MvModelUnit.TColMd)[existingRow] as MvModelUnit.TStrMd)).Value = comment.Text;
                                if (LineIdx != existingRow)
                                    jobGridMd.Move(existingRow, LineIdx, false);
                            }
                            // The row now at LineIdx is kept, and the next comment's row goes just
                            // below it.
                            Data.DeleteLine[LineIdx] = (false);
                            LineIdx = LineIdx + 1;
                        }
                    }
                    else
                        (reportData).Free();
                }
            }
        }
        // Recursion passes LineIdx by reference, so rows from children follow their parent's rows
        // in tree order.
        lastChild = Md.ModelCount() - 1;
        for (childIdx = 0; childIdx <= lastChild; childIdx++)
        {
            AddFormItemRows(ref Data, Self, PageName, ((MvNavigationTreeUnit.TItemMd)(Md.GetModel(childIdx))), ref LineIdx);
        }
    }
}
}
