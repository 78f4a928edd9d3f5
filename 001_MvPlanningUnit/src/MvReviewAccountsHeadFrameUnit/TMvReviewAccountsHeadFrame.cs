
/*
 * Shows the head of an accounts-review form: a checklist grid, yes/no boxes, notes and a
 * conclusion memo, bound to the review model through ReviewAccountsView. The host reaches it
 * through IAuditViewGui. InitGui creates the top frame, stores the storage unit and form data,
 * binds the view to the review model's address and applies the colour style; DoneGui frees the
 * frames the class holds. After a Yes answer, UpdateQuestionsSpeedButtonClick clears the checklist
 * grid and reloads the checklist template. GetPrevYearConclMvLinkLabelClick appends last year's
 * conclusion to MvMemo1.
 */
namespace MvReviewAccountsHeadFrameUnit
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Samples;
    using Borland.VclXmlRtl;

    using AuditAppRes.Properties;
    using AuditMessageDlg;
    using Cyvevia;
    using Cyvevia.Utils.Exchange;
    using Cyvevia.Utils.Exchange.Net2;
    using MvModelUnit;
    using RiskFrameUnit;
    using TopPanelFrameUnit;
    using Borland.Vcl;
    using Borland.Vcl.Samples;
    using Borland.Vcl.Controls.TaskDialog;
    using Cyvevia.Utils.Exchange;
    using Cyvevia.Utils.Exchange.Net2;
    using Borland.VclXmlRtl;

    [Borland.Delphi.TUnitName("MvReviewAccountsHeadFrameUnit")]
    public partial class TMvReviewAccountsHeadFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
    {
        public Borland.Vcl.TPanel BasePanel;
        public Borland.Vcl.TScrollBox BottomScrollBox;
        public Borland.Vcl.TPanel MainTopPanel;
        public Borland.Vcl.TPanel ChecklistMvEndless_Panel;
        public MvEndlessControlUnit.TMvEndless ChecklistEndless;
        public MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
        public MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
        public MvModelViewControlsUnit.TMvMemo Note_MvMemo;
        public MvModelViewControlsUnit.TMvMemo Caption_MvMemo;
        public Borland.Vcl.TPanel CheckListPanel;
        public Borland.Vcl.TPopupMenu Checklist_PopupMenu;
        public Borland.Vcl.TMenuItem Restoreallquestions1;
        public Borland.Vcl.TPanel Conclusion_Panel;
        public Borland.Vcl.TShape Shape2;
        public MvModelViewControlsUnit.TMvLabel MvLabel2;
        public MvModelViewControlsUnit.TMvMemo MvMemo1;
        public MvViewUnit.TView ReviewAccountsView;
        public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
        public MvModelViewControlsUnit.TMvLinkLabel GetPrevYearConclMvLinkLabel;
        public Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton;

        /// <summary>
        /// Appends last year's conclusion text to MvMemo1; GetLastYearMemoText decides when nothing
        /// is added.
        /// </summary>
        public void GetPrevYearConclMvLinkLabelClick(object Sender)
        {
            GetLastYearMemoText(this.MvMemo1, "conclusion-last-year");
        }
        
        public void UpdateQuestionsSpeedButtonClick(object Sender)
        {
            // The dialog result is compared with this Yes value; any other answer, including No,
            // leaves the checklist untouched.
            const int ModalResultYes = 6;
            int tempVar;
            
            tempVar = AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Är du säker på att du vill uppdatera till senaste version av checklistan samt ta bort alla bockar och noteringar?", TMsgDlgType.mtInformation, new TMsgDlgBtn[] {TMsgDlgBtn.mbYes, TMsgDlgBtn.mbNo}, 0);
            
            if (tempVar == ModalResultYes)
            {
                // Every row of the "checklisten" grid is removed before the template reload; if
                // the view has no such grid, the delete is skipped but the template still loads.
                MvModelUnit.TGridMd TempModel = (MvModelUnit.TGridMd)(this.ReviewAccountsView.GetModel("checklisten"));
                if (TempModel != null)
                    TempModel.DeleteAllRows();
                // Loads the named checklist template into FFormData, called through the form
                // model's class reference.
                MvReviewAccountsUnit.TMvReviewAccountsModel.LoadTemplateFile(Borland.Delphi.TObjectHelper.ClassType(this.FFormData) as MvReviewAccountsUnit.TMvReviewAccountsModel.th, "Gjennomgang av ligningspapirene.xcl", this.FFormData);
                this.MvMemo1.SetFocus();
            }
        }
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal MvReviewAccountsUnit.TMvReviewAccountsModel FFormData;
        internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;

        /// <summary>
        /// Creates the top frame owned by this frame and places it inside MainTopPanel over that
        /// panel's bounds; InitGui later sizes MainTopPanel from it and aligns it to fill.
        /// </summary>
        internal void init()
        {
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
            this.TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
            this.TopPanel_Frame.Parent = this.MainTopPanel;
            this.TopPanel_Frame.Visible = true;
        }

        internal bool FilterNavigationKeys()
        {
            return true;
        }

        /// <summary>
        /// The order matters. init must run first because the last lines use TopPanel_Frame, and
        /// the view needs its ModelManager and BaseAddress before GetModel("") is handed to the top
        /// frame. The casts require a TMvReviewAccountsHeadModel form and a TAuditStorageUnit
        /// storage unit.
        /// </summary>
        internal void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            this.init();
            this.FAppStorageUnit = AppStorageUnit;
            this.FFormData = (MvReviewAccountsUnit.TMvReviewAccountsHeadModel)(AuditFormMd);
            this.ReviewAccountsView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).ModelManager;
            this.ReviewAccountsView.BaseAddress = this.FFormData.GetReviewAccountsModel().GetAddress().GetAsString();
            this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            BasePanel.ParentBackground = false;
            BasePanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            ColorStyleUnit.TColorStyle.InitEndless(ColorStyleUnit.TColorStyle.hg.bom, this.ChecklistEndless);
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.ReviewAccountsView.GetModel(""), true);
            this.TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
        }

        /// <summary>
        /// The explicit interface members forward to the internal methods, so the host reaches them
        /// through IAuditViewGui.
        /// </summary>
        void AuditMvViewUnit.IAuditViewGui.InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            InitGui(ParentGui, AppStorageUnit, AuditFormMd);
        }

        /// <summary>
        /// Frees TopPanel_Frame and FormCheckList_Frame; the host calls it through the interface.
        /// </summary>
        internal void DoneGui()
        {
            this.TopPanel_Frame.Free();
            this.FormCheckList_Frame.Free();
        }

        void AuditMvViewUnit.IAuditViewGui.DoneGui()
        {
            DoneGui();
        }

        /// <summary>
        /// Returns the country-specific help id if one is found, else the fixed ReviewAccountsHead
        /// default.
        /// </summary>
        internal string GetHelpId()
        {
            string tempVar;
            
            if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, 0, out tempVar))
                return tempVar;
            else
                return "ReviewAccountsHead_MONITOR";
        }

        string AuditMvViewUnit.IAuditViewGui.GetHelpId()
        {
            return GetHelpId();
        }

        /// <summary>
        /// Finds the review model for this form's Id at the "/root/years[1]/" path, then the string
        /// node at aAddress. Null lookups or empty text leave the memo unchanged. Otherwise the
        /// memo gets focus and its old text is merged with last year's by AddTextToMemoText.
        /// </summary>
        public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
        {
            MvModelUnit.TMd justFinishedModel = MvReviewAccountsUnit.TMvReviewAccountsModel.GetReviewAccountsModel(MvReviewAccountsUnit.TMvReviewAccountsModel.th.caf, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);
            
            if (justFinishedModel != null)
            {
                justFinishedModel = justFinishedModel.GetModelWithAddress(aAddress);
                string lastYearsText;
                if (justFinishedModel != null)
                    lastYearsText = ((MvModelUnit.TStrMd)(justFinishedModel)).Value;
                else
                    lastYearsText = "";
                if (!string.IsNullOrEmpty(lastYearsText))
                {
                    aMemo.SetFocus();
                    aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, lastYearsText);
                }
            }
            
        }

        #region Global initialization
        /// <summary>
        /// Forces the unit's class constructor to run, so its unit-level initialization is done
        /// before the frame type is used.
        /// </summary>
        static TMvReviewAccountsHeadFrame()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvReviewAccountsHeadFrameUnit.Units.MvReviewAccountsHeadFrameUnit).TypeHandle);
        }
        #endregion

        public TMvReviewAccountsHeadFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
