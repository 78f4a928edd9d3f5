/*
 * Shows and edits a summary judgement list model. InitGui stores the app storage and the model,
 * creates the top panel frame, and calls Init. Init connects the view to the model manager, sets
 * the view's base address to the model's address, sizes the top panel and reconnects the memos;
 * InitVisual applies the colour style to the panels, the memo and both grids. ChangeScale keeps
 * the space beside the top grid proportional when the frame is rescaled. The update button reloads
 * the top list's questions from the template after the user confirms.
 */
namespace MvSummaryJudgementListViewUnit {
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Design;
    using Borland.Vcl.Units;
    using Math = System.Math; // Borland.Vcl.Units.Math, imported above, has the same name
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using AuditBasicUnit;
    using AuditMvViewUnit;
    using BaseAppStorageUnit;
    using MvModelUnit;
    using MvModelViewControlsUnit;
    using MvSummaryJudgeMentListUnit;
    using MvViewUnit;
    using TopPanelFrameUnit;
    
    
    [TUnitName("MvSummaryJudgementListViewUnit")]
    public partial class TMvSummaryJudgementListFrame : TFrame, IAuditViewGui {
        
        /// <summary>
        /// The value compared against AuMessageDlg's return to detect the Yes button.
        /// </summary>
        private const int MrYes = 6;
        
        public TPanel MainTopPanel;
        
        public TScrollBox BottomScrollBox;
        
        public TPanel DescriptionList_Panel;
        
        public TPanel DescriptionPanel;
        
        public TShape Shape1;
        
        public TMvMemo DescriptionTextMvMemo;
        
        public TPanel TopListPanel;
        
        public MvEndlessControlUnit.TMvEndless TopListMvEndless;
        
        public TStrMvEdit TopListLabelStrMvEdittest;
        
        public TPanel BottomListPanel;
        
        public MvEndlessControlUnit.TMvEndless BottomListMvEndless;
        
        public TStrMvEdit BotomListLabelStrMvEdit;
        
        public TShape Shape2;
        
        public TShape Shape3;
        
        public TPanel NotePanel;
        
        public TShape Shape4;
        
        public TMvMemo NoteTextMvMemo;
        
        public TBooleanMvComboBox TopList_BooleanMvComboBox;
        
        public TBooleanMvComboBox BottomList_BooleanMvComboBox;
        
        public TMvCheckBox Print_Description_to_PM_MvCheckBox;
        
        public TMvCheckBox Print_Note_to_PM_MvCheckBox;
        
        public TLabel DescriptionLabel;
        
        public TLabel Label3;
        
        public TLabel Question2Label;
        
        public TLabel Label5;
        
        public TLabel ConclusionLabel;
        
        public TPanel Extent_Panel;
        
        public TMvCheckBox AddToLetterMvCheckBox;
        
        public TMvCheckBox MvCheckBox1;
        
        public TView SummaryJudgementListView;
        
        public TMvMemo TopListLabelStrMvEdit;
        
        public TBitBtn UpdateQuestionsBitBtn;
        
        public TMvCheckBox AddNoteToModifiedMvCheckBox;
        
        public TMvCheckBox AddDescriptionToModifiedMvCheckBox;
        
        /// <summary>
        /// Set by InitGui; Init casts it to the audit storage type to reach its model manager.
        /// </summary>
        internal TBaseAppStorageUnit FAppStorageUnit;
        
        /// <summary>
        /// The model shown by this frame, and also the target of the template reload.
        /// </summary>
        internal TMvSummaryJudgementListModel FFormData;

        /// <summary>
        /// The last scale ratio M/D from ChangeScale; it starts at 1.0 in InitGui.
        /// </summary>
        internal double FScaleRatio;

	/// <summary>
	/// Created in InitGui inside MainTopPanel; the value returned by its Init sets that panel's
	/// height.
	/// </summary>
	internal TTopPanel_Frame TopPanel_Frame;
	    
        /// <summary>
        /// After a Yes/No confirmation, empties the top grid and reloads it from the form-id
        /// template. LoadTemplateFile writes from row 0, so the rows must be deleted first. The
        /// bottom list is left unchanged, and any answer other than Yes does nothing.
        /// </summary>
        public void UpdateQuestionsBitBtnClick(object Sender) {
            string aMsg = TAuditBasic.GetMsgText(1364);
            TMsgDlgType dtMsgWarning3001QUESTUPDATE = TMsgDlgType.mtConfirmation;
            TMsgDlgBtn[] Dialogbutton3001QUESTUPDATE1 = new TMsgDlgBtn[2];
            Dialogbutton3001QUESTUPDATE1[0] = TMsgDlgBtn.mbYes;
            Dialogbutton3001QUESTUPDATE1[1] = TMsgDlgBtn.mbNo;
            if ((AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(aMsg, dtMsgWarning3001QUESTUPDATE, Dialogbutton3001QUESTUPDATE1, 0) == MrYes)) {
                // { Delete all questions in LH Grid }
                TGridMd aTopList = ((TGridMd)(this.FFormData.GetModelWithAddress("toplist-endless")));
                aTopList.DeleteAllRows();
                // { Use new set of questions }
                MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.LoadTemplateFile(((MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.ry)(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this.FFormData))), (MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel.ry.byw.HardCodedFormId()+".xcl"), this.FFormData);
                // { Display changes }
                this.TopListMvEndless.SetFocus();
                // Reconnecting makes the endless control rebind to the view, so it shows the
                // reloaded rows.
                this.TopListMvEndless.ReconnectToView(this.SummaryJudgementListView);
            }
        }
        
        /// <summary>
        /// The order matters here. The base address must be set before GetModel("") so the top
        /// panel receives this form's model, and the memos are reconnected last so they bind under
        /// that address.
        /// </summary>
        internal void Init() {
            AuditStorageUnit.TAuditStorageUnit AppStorageUnit = ((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit));
            this.SummaryJudgementListView.ModelManager = AppStorageUnit.ModelManager;
            this.InitVisual();
            this.SummaryJudgementListView.BaseAddress = this.FFormData.GetSummaryJudgementListModel().GetAddress().GetAsString();
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.SummaryJudgementListView.GetModel(""), true);
            this.TopPanel_Frame.Align = TAlign.alClient;
            this.BottomListPanel.Top = 0;
            this.DescriptionPanel.Top = 0;
            this.NotePanel.Top = 0;
            this.TopListPanel.Top = 0;
            this.Extent_Panel.Top = 0;
            this.NoteTextMvMemo.ReconnectToView(this.SummaryJudgementListView);
            this.DescriptionTextMvMemo.ReconnectToView(this.SummaryJudgementListView);
        }
        
        internal void InitVisual() {
            // Both grids get the same six colour settings. The frame calls this method twice: from
            // Init and again in InitGui.
            this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.DescriptionTextMvMemo.Color = ColorStyleUnit.TColorStyle.GetMemoColor(ColorStyleUnit.TColorStyle.hg.bom);
            {
                this.TopListMvEndless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.TopListMvEndless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.TopListMvEndless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.TopListMvEndless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.TopListMvEndless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.TopListMvEndless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
            }
            {
                this.BottomListMvEndless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.BottomListMvEndless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.BottomListMvEndless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.BottomListMvEndless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.BottomListMvEndless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
                this.BottomListMvEndless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
            }
        }
        
        /// <summary>
        /// os is the part of the top list panel not taken by the grid, measured before the base
        /// class rescales. After scaling, the grid is resized so that this gap grows by M/D.
        /// Example: a panel of 200 and a grid of 150 give os 50; with M 144 and D 96 the ratio is
        /// 1.5, so if the panel becomes 300 the grid is set to 300 − 75 = 225. A D of zero gives
        /// infinity or NaN and raises OverflowException before any scaling.
        /// </summary>
        protected internal override void ChangeScale(int M, int D) {
            int os = (this.TopListPanel.Height - this.TopListMvEndless.Height);
            double _temp_ChangeScaleResult12;
		_temp_ChangeScaleResult12 = (M/(double)(D));
		if ((!Double.IsInfinity(_temp_ChangeScaleResult12) 
                        && !Double.IsNaN(_temp_ChangeScaleResult12))) {
		    this.FScaleRatio = _temp_ChangeScaleResult12;
            }
            else {
                throw new OverflowException();
            }
            base.ChangeScale(M, D);
            this.TopListMvEndless.Height = (this.TopListPanel.Height - ((int)(Math.Round(os*this.FScaleRatio))));
        }
        
        /// <summary>
        /// The order matters here: the fields are set before Init reads them, and focus is set only
        /// after Parent is assigned.
        /// </summary>
        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
            this.FScaleRatio = 1.0;
            this.FAppStorageUnit = AppStorageUnit;
            this.FFormData = ((MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel)(AuditFormMd));
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            this.Init();
            this.InitVisual();
            this.Parent = ParentGui;
            this.TopListMvEndless.SetFocus();
            // TCompData supplies the captions for the note's three check boxes. The third one,
            // add-to-modified, is shown only when TCompData allows it. The description's three
            // check boxes get the same treatment.
            CompDataUnit.TCompData.SetCbCaption(this.Print_Note_to_PM_MvCheckBox, this.MvCheckBox1, this.AddNoteToModifiedMvCheckBox);
            this.AddNoteToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
            CompDataUnit.TCompData.SetCbCaption(this.Print_Description_to_PM_MvCheckBox, this.AddToLetterMvCheckBox, this.AddDescriptionToModifiedMvCheckBox);
            this.AddDescriptionToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
        }
        
        public void DoneGui() {
        }
        
        /// <summary>
        /// Asks the country-specific settings for a help id for this form and frame class; if none
        /// is found, a fixed fallback id is returned.
        /// </summary>
        public string GetHelpId() {
            string aHelpId;
            if (((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).CountrySpecific.GetFormHelpId(this.FFormData, TControl.ClassName((Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TMvSummaryJudgementListFrame.rz)), 0, out aHelpId)) {
                return aHelpId;
            }
            else {
                return "Friendship_MONITOR";
            }
        }
        
        /// <summary>
        /// Runs the unit's class constructor first, so the unit's initialisation is complete before
        /// the frame class is used.
        /// </summary>
        static TMvSummaryJudgementListFrame() {
	    RuntimeHelpers.RunClassConstructor(typeof(MvSummaryJudgementListViewUnit.Units.MvSummaryJudgementListViewUnit).TypeHandle);
        }
        
        public TMvSummaryJudgementListFrame(Component AOwner) : 
                base(AOwner) {
        }
    }
}
