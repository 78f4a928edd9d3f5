/*
 * A frame for the documentation guide. It shows a question grid, yes/no check boxes, a set of
 * radio buttons for the amount of documentation, and a check list of auditor documentation
 * options. InitGui stores the storage unit and form model and creates the top panel. It then calls
 * Init to bind the view to the guide's model and InitVisual to colour the controls and build the
 * option controls. The click handlers write choices back: the radio index becomes a stored id in a
 * string model, and the check list state becomes bits in the model's DocumentationOptions set.
 * Static helpers walk the navigation tree to find or clear nodes whose visibility the user set by
 * hand.
 */
namespace MvDocumentationGuideViewUnit {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using System.Drawing;
    
    [Borland.Delphi.TUnitNameAttribute("MvDocumentationGuideViewUnit")]
    public partial class TMvDocumentationGuideFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui {
        
        public Borland.Vcl.TPanel MainTopPanel;
        
        public Borland.Vcl.TScrollBox ScrollBox1;
        
        public Borland.Vcl.TPanel MainPanel;
        
        public Borland.Vcl.TShape Shape2;
        
        public Borland.Vcl.TLabel Label1;
        
        public Borland.Vcl.TShape Shape4;
        
        public Borland.Vcl.TLabel Label4;
        
        public Borland.Vcl.TShape Shape1;
        
        public Borland.Vcl.TLabel DescriptionLabel;
        
        public MvModelViewControlsUnit.TMvLabel QuestionMvLabel;
        
        public Borland.Vcl.TSpeedButton UpdateQuestionsSpeedButton;
        
        public MvModelViewControlsUnit.TMvMemo NotationMvMemo;
        
        public MvEndlessControlUnit.TMvEndless QuestionsMvEndless;
        
        public MvModelViewControlsUnit.TMvCheckBox YesMvCheckBox;
        
        public MvModelViewControlsUnit.TMvCheckBox NoMvCheckBox;
        
        public MvViewUnit.TView MvView;
        
        public Borland.Vcl.TPopupMenu Checklist_PopupMenu;
        
        public Borland.Vcl.TMenuItem Restoreallquestions1;
        
        public Borland.Vcl.TCheckListBox AuditorDocumentationCheckListBox;
        
        public Borland.Vcl.TPanel DocLimitationPanel;
        
        /// <summary>
        /// The latest M/D scale ratio from ChangeScale. InitGui resets it to 1, and ChangeScale
        /// uses it to size the check list rows.
        /// </summary>
        internal double FScaleRatio;
        
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        
        internal MvDocumentationGuideUnit.TMvDocumentationGuideModel FFormData;
        
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        
        static TMvDocumentationGuideFrame() {
            RuntimeHelpers.RunClassConstructor(typeof(global::MvDocumentationGuideViewUnit.Units.MvDocumentationGuideViewUnit).TypeHandle);
        }
        
        public TMvDocumentationGuideFrame(global::System.ComponentModel.Component AOwner) : base(AOwner) {
        }
        
        /// <summary>
        /// This runs only after the user answers Yes to message 1364. It empties the checklist grid
        /// model and reloads the questions from the file path the model class supplies. If no grid
        /// model is found at that address, the row delete is skipped and the reload still runs.
        /// </summary>
        public void UpdateQuestionsSpeedButtonClick(object Sender) {
            MvModelUnit.TGridMd Grid_Md;
            if ((AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(AuditBasicUnit.TAuditBasic.GetMsgText(1364), TMsgDlgType.mtInformation, new TMsgDlgBtn[] {
                            TMsgDlgBtn.mbYes,
                            TMsgDlgBtn.mbNo}, 0) == ((int)(TModalResult.mrYes)))) {
                Grid_Md = ((MvModelUnit.TGridMd)(MvUtilsUnit.TMvUtil.GetModel(FAppStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/checklist")));
                Grid_Md?.DeleteAllRows();
                FFormData.LoadQuestionList(MvDocumentationGuideUnit.TMvDocumentationGuideModel.QuestionFilePath(Borland.Delphi.Units.System.Cast<MvDocumentationGuideUnit.TMvDocumentationGuideModel.MetaTMvDocumentationGuideModel>(FFormData)));
                this.NotationMvMemo.SetFocus();
            }
        }
        
        /// <summary>
        /// Sender must be one of the radio buttons built in AddAmountOfDocUI, whose Tag holds its
        /// index. The index is turned into the stored id (second argument true) and written to the
        /// amount-of-doc model. For example, the third button has Tag 2 and stores
        /// AmountOfDocumentationId(2, true).
        /// </summary>
        public void AmountOfDocRadioButtonClick(object Sender) {
            MvModelUnit.TStrMd Amount_Of_Doc_StrMd;
            CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific;
            CountrySpecific = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific;
            Amount_Of_Doc_StrMd = ((MvModelUnit.TStrMd)(MvUtilsUnit.TMvUtil.GetModel(FAppStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc")));
            Amount_Of_Doc_StrMd.Value = CountrySpecific.AmountOfDocumentationId(((Convert.ToInt32(((TRadioButton)(Sender)).Tag, global::System.Globalization.CultureInfo.InvariantCulture))), true);
        }
        
        /// <summary>
        /// Keeps DocumentationOptions in step with one check list row. The row index maps to an
        /// option through the country-specific layer. That option's bit is set when the row is
        /// checked and cleared when it is unchecked. For example, checking an option with ordinal 3
        /// ORs in 1 &lt;&lt; 3 = 8. Options with an ordinal of 8 or more do not fit the byte-sized
        /// set and leave it unchanged.
        /// </summary>
        public void AuditorDocumentationCheckListBoxClick(object Sender) {
            MvDocumentationGuideUnit.TDocumentationOptionSet NewOptionSet;
            int i;
            MvDocumentationGuideUnit.TDocumentationOption OptionValue;
            i = this.AuditorDocumentationCheckListBox.ItemIndex;
            // ItemIndex is -1 when no row is selected, and then nothing is written.
            if ((i >= 0)) {
                NewOptionSet = FFormData.DocumentationOptions;
                OptionValue = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.AuditorDocumentationOption(i);
                if (this.AuditorDocumentationCheckListBox.get_Checked(i)) {
                    if (((byte)(OptionValue)) < 8) {
                        NewOptionSet = ((MvDocumentationGuideUnit.TDocumentationOptionSet)((byte)(NewOptionSet) | 1 << ((byte)(OptionValue))));
                    }
                }
                else {
                    if (((byte)(OptionValue)) < 8) {
                        NewOptionSet = ((MvDocumentationGuideUnit.TDocumentationOptionSet)((byte)(NewOptionSet) & ~(1 << ((byte)(OptionValue)))));
                    }
                }
                // The whole set is assigned back through the property rather than changed in
                // place.
                FFormData.DocumentationOptions = NewOptionSet;
            }
        }
        
        /// <summary>
        /// Starts from the navigation tree's root model and clears every manual visibility flag in
        /// the tree.
        /// </summary>
        internal void ResetManuallySetNode() {
            MvNavigationTreeUnit.TItemMd Node;
            Node = ((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).GetTreeModel(true);
            TMvDocumentationGuideFrame.ResetManuallySetNode(Node);
        }
        
        internal void CheckManuallySetNodes() {
            MvNavigationTreeUnit.TItemMd Node;
            Node = ((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).GetTreeModel(true);
            // The question is asked only when at least one manual node exists. Any answer other
            // than amrYes resets all manual choices.
            if ((TMvDocumentationGuideFrame.MnauallySelectedNodeExists(Node) 
                        && (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(983, "Du har gjort egna val över vilka sidor som skall visas, utöver de som dokumentationsguiden föreslår. Vill du behålla dem?", 0) 
                        != CYVEVIAMessagesUnit.TAskMsgResult.amrYes))) {
                this.ResetManuallySetNode();
            }
        }
        
        /// <summary>
        /// Binds the view to the model manager and to the guide model's address, so later model
        /// lookups through MvView resolve under that address. The top panel's Init sizes
        /// MainTopPanel. TopPanel_Frame must already exist.
        /// </summary>
        internal void Init() {
            this.MvView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
            this.MvView.BaseAddress = this.FFormData.GetDocumentationGuideModel().GetAddress().GetAsString();
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(FAppStorageUnit, this.MvView.GetModel(""), true);
            this.TopPanel_Frame.Align = TAlign.alClient;
        }
        
        /// <summary>
        /// Applies the colour scheme, builds the radio buttons, and fills the check list from the
        /// model's current options. It needs Init's bindings and the stored storage unit.
        /// </summary>
        internal void InitVisual() {
            this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.ScrollBox1.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            MvEndlessControlUnit.TMvEndless QuestionEndless = this.QuestionsMvEndless;
            QuestionEndless.Color = ColorStyleUnit.TColorStyle.GetMainEndlessColor(ColorStyleUnit.TColorStyle.hg.bom);
            QuestionEndless.ColorActiveCell = ColorStyleUnit.TColorStyle.GetEndlessActiveCellColor(ColorStyleUnit.TColorStyle.hg.bom);
            QuestionEndless.ColorActiveRow = ColorStyleUnit.TColorStyle.GetEndlessActiveRowColor(ColorStyleUnit.TColorStyle.hg.bom);
            QuestionEndless.ColorEvenRow = ColorStyleUnit.TColorStyle.GetEndlessEvenRowColor(ColorStyleUnit.TColorStyle.hg.bom);
            QuestionEndless.ColorOddRow = ColorStyleUnit.TColorStyle.GetEndlessOddRowColor(ColorStyleUnit.TColorStyle.hg.bom);
            QuestionEndless.FixedColor = ColorStyleUnit.TColorStyle.GetEndlessFixedColor(ColorStyleUnit.TColorStyle.hg.bom);
            MvModelUnit.TStrMd Amount_Of_Doc_StrMd = ((MvModelUnit.TStrMd)(MvUtilsUnit.TMvUtil.GetModel(FAppStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc")));
            this.AddAmountOfDocUI();
            this.YesMvCheckBox.Caption = "";
            this.NoMvCheckBox.Caption = "";
            // A fixed 18-pixel question row height.
            this.QuestionsMvEndless.DefaultRowHeight = 18;
            CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific;
            // Cleared first so that filling again does not duplicate rows. The list is hidden when
            // the country-specific layer does not use these options.
            this.AuditorDocumentationCheckListBox.Clear();
            this.AuditorDocumentationCheckListBox.Visible = CountrySpecific.ShowAuditorDocumentationOptions();
            int i = 0;
            int stop = (CountrySpecific.AuditorDocumentationOptionCount() - 1);
            if ((stop >= i)) {
                stop = (stop + 1);
                do {
                    MvDocumentationGuideUnit.TDocumentationOption opt = CountrySpecific.AuditorDocumentationOption(i);
                    this.AuditorDocumentationCheckListBox.Items.Add(MvDocumentationGuideUnit.TMvDocumentationGuideModel.DocumentationOptionToStr(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, opt, false));
                    // Row i is checked when its option's bit is set in DocumentationOptions.
                    // Options with an ordinal of 8 or more always show unchecked, to match the
                    // click handler.
                    this.AuditorDocumentationCheckListBox.set_Checked(i, ((byte)(opt) < 8 ? ((byte)(FFormData.DocumentationOptions) & 1 << ((byte)(opt))) : 0) != 0);
                    i = (i + 1);
                }
                while ((i != stop));
            }
        }
        
        /// <summary>
        /// Creates one radio button per amount-of-documentation entry inside DocLimitationPanel,
        /// each 15 pixels high. From the fourth entry on, an extra 8-pixel gap is added: index 2
        /// sits at 30 and index 3 at 45 + 8 = 53. Each new call adds another set of buttons.
        /// </summary>
        internal void AddAmountOfDocUI() {
            TRadioButton R;
            int i;
            int Top;
            CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific;
            int stop;
            MvModelUnit.TStrMd Amount_Of_Doc_StrMd = ((MvModelUnit.TStrMd)(MvUtilsUnit.TMvUtil.GetModel(FAppStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc")));
            CountrySpecific = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific;
            int i0 = 0;
            stop = (CountrySpecific.AmountOfDocumentationCount() - 1);
            i = i0;
            if ((stop >= i)) {
                stop = (stop + 1);
                do {
                    int extraV = Borland.Vcl.Units.Math.IfThen((i > 2), 8, 0);
                    R = new TRadioButton(this);
                    R.Parent = DocLimitationPanel;
                    R.SetBounds(8, ((i * 15) + extraV), 400, 15);
                    R.Tag = i;
                    // The caption uses the display text (false). The checked state compares the
                    // model's value, ignoring case, with the stored id (true), so the saved choice
                    // is preselected.
                    R.Caption = CountrySpecific.AmountOfDocumentationId(i, false);
                    R.Checked = Borland.Vcl.Units.SysUtils.SameText(Amount_Of_Doc_StrMd.Value, CountrySpecific.AmountOfDocumentationId(i, true));
                    R.OnClick = this.AmountOfDocRadioButtonClick;
                    i = (i + 1);
                }
                while ((i != stop));
            }
            // The panel is (count + 1) * 15 high plus the check list's height, and the list is
            // then placed at its bottom. With 5 entries and a 100-pixel list, the panel is 190 and
            // the list top is 90, below the last radio, which ends at 83.
            this.DocLimitationPanel.Height = ((CountrySpecific.AmountOfDocumentationCount() + 1) 
                        * 15 + AuditorDocumentationCheckListBox.Height);
            Top = (DocLimitationPanel.Height - this.AuditorDocumentationCheckListBox.Height);
            this.AuditorDocumentationCheckListBox.Top = Top;
        }
        
        /// <summary>
        /// Stores M/D before rescaling. A zero D gives infinity, or NaN for 0/0, and throws
        /// OverflowException before anything changes. Check list rows are 16 pixels times the
        /// ratio; for example, 144/96 = 1.5 gives 24. After the base scaling, the speed button's
        /// image is rescaled.
        /// </summary>
        protected internal override void ChangeScale(int M, int D) {
            double s = ((double)(((double)(M)))/D);
            if (Double.IsInfinity(s) || Double.IsNaN(s)) {
                throw new OverflowException();
            }
            this.FScaleRatio = s;
            this.AuditorDocumentationCheckListBox.ItemHeight = Convert.ToInt32(Borland.Delphi.Units.System.Round((16 
                            * this.FScaleRatio)));
            base.ChangeScale(M, D);
            ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, this.UpdateQuestionsSpeedButton);
        }
        
        /// <summary>
        /// The Disposed_ flag makes sure the base Destroy runs at most once, however many times
        /// this is called.
        /// </summary>
        public override void Destroy() {
            if (!this.Disposed_) {
                base.Destroy();
                this.Disposed_ = true;
            }
        }
        
        /// <summary>
        /// The order is required. The fields and TopPanel_Frame must exist before Init uses them,
        /// and Init must bind the view before InitVisual builds the controls. The top panel frame
        /// takes MainTopPanel's bounds and becomes its child.
        /// </summary>
        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd) {
            CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific;
            MvDocumentationGuideUnit.TDocumentationOptionSet DocOptions;
            FScaleRatio = 1;
            FAppStorageUnit = AppStorageUnit;
            FFormData = ((MvDocumentationGuideUnit.TMvDocumentationGuideModel)(AuditFormMd));
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
            this.TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
            this.TopPanel_Frame.Parent = MainTopPanel;
            this.TopPanel_Frame.Visible = true;
            this.Init();
            this.InitVisual();
            DocOptions = this.FFormData.DocumentationOptions;
            MvModelUnit.TStrMd Amount_Of_Doc_StrMd = ((MvModelUnit.TStrMd)(MvUtilsUnit.TMvUtil.GetModel(FAppStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc")));
            CountrySpecific = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific;
            // Fills the check list again from the options read just before, clearing it first, so
            // the list ends with one row per option.
            this.AuditorDocumentationCheckListBox.Clear();
            this.AuditorDocumentationCheckListBox.Visible = CountrySpecific.ShowAuditorDocumentationOptions();
            int i = 0;
            int stop = (CountrySpecific.AuditorDocumentationOptionCount() - 1);
            if ((stop >= i)) {
                stop = (stop + 1);
                do {
                    MvDocumentationGuideUnit.TDocumentationOption opt = CountrySpecific.AuditorDocumentationOption(i);
                    this.AuditorDocumentationCheckListBox.Items.Add(MvDocumentationGuideUnit.TMvDocumentationGuideModel.DocumentationOptionToStr(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, opt, false));
                    this.AuditorDocumentationCheckListBox.set_Checked(i, ((byte)(opt) < 8 ? ((byte)(DocOptions) & 1 << ((byte)(opt))) : 0) != 0);
                    i = (i + 1);
                }
                while ((i != stop));
            }
        }
        
        public void DoneGui() {
        }
        
        /// <summary>
        /// A country-specific help id takes priority. Otherwise the frame uses a single fixed
        /// topic.
        /// </summary>
        public string GetHelpId() {
            string HelpId;
            string Id = default(string);
            if (((AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).CountrySpecific.GetFormHelpId(this.FFormData, Borland.Vcl.TControl.ClassName(Borland.Delphi.Units.System.Cast<TMvDocumentationGuideFrame.Meta>(this)), 0, out Id)) {
                HelpId = Id;
            }
            else {
                HelpId = "DokumentationsGuide_MONITOR";
            }
            return HelpId;
        }
        
        /// <summary>
        /// Resets only this node's manual flag and does not touch its children.
        /// </summary>
        private static void ClearManuallySetNodes(MvNavigationTreeUnit.TItemMd aNode) {
            if ((aNode.ManuallyChecked != ((byte)(MvNavigationTreeUnit.TVisible.vsNotSet)))) {
                aNode.ManuallyChecked = MvNavigationTreeUnit.TVisible.vsNotSet;
            }
        }
        
        /// <summary>
        /// Walks depth-first: it clears the node, then recurses into every child model, each cast
        /// to TItemMd. A null node ends that branch. The returned node is never assigned.
        /// </summary>
        private static MvNavigationTreeUnit.TItemMd ResetManuallySetNode(MvNavigationTreeUnit.TItemMd ParentNode) {
            MvNavigationTreeUnit.TItemMd ResultNode = default(MvNavigationTreeUnit.TItemMd);
            int i;
            int stop;
            if ((ParentNode != null)) {
                TMvDocumentationGuideFrame.ClearManuallySetNodes(ParentNode);
                int i0 = 0;
                stop = (ParentNode.ModelCount() - 1);
                i = i0;
                if ((stop >= i)) {
                    stop = (stop + 1);
                    do {
                        TMvDocumentationGuideFrame.ResetManuallySetNode(((MvNavigationTreeUnit.TItemMd)(ParentNode.GetModel(i))));
                        i = (i + 1);
                    }
                    while ((i != stop));
                }
            }
            return ResultNode;
        }
        
        /// <summary>
        /// True when this node or any descendant has a manual flag other than vsNotSet. The search
        /// stops at the first hit, and a null node gives false.
        /// </summary>
        private static bool MnauallySelectedNodeExists(MvNavigationTreeUnit.TItemMd ParentNode) {
            int i;
            int stop;
            bool ResultBool = default(bool);
            if ((ParentNode != null)) {
                if ((ParentNode.ManuallyChecked != ((byte)(MvNavigationTreeUnit.TVisible.vsNotSet)))) {
                    ResultBool = true;
                }
                else {
                    int i0 = 0;
                    stop = (ParentNode.ModelCount() - 1);
                    i = i0;
                    if ((stop >= i)) {
                        stop = (stop + 1);
                        do {
                            ResultBool = TMvDocumentationGuideFrame.MnauallySelectedNodeExists(((MvNavigationTreeUnit.TItemMd)(ParentNode.GetModel(i))));
                            if (ResultBool) {
                                break;
                            }
                            i = (i + 1);
                        }
                        while ((i != stop));
                    }
                }
            }
            return ResultBool;
        }
    }
}
namespace MvDocumentationGuideViewUnit.Units {
    using System;
    using System.ComponentModel;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using System.Drawing;
    
    [CompilerGlobalScopeAttribute()]
    public sealed class MvDocumentationGuideViewUnit {
    }
}
