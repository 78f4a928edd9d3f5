
/*
 * Shows the risk-analysis part of a planning form as a frame. The host calls InitGui, which stores
 * the storage unit and the form model, binds PlanningModelView to the model manager and then runs
 * Init. Init hides every tab of PageControl, shows the tabs as buttons, selects NO_Risk_TabSheet
 * and calls PageControlChange once, so the rich edits on that page are filled at start.
 * PageControlChange rebuilds the text of the rich edits on the active page from risks queried
 * through FAppStorageUnit, each at its own font-size field. ChangeScale saves and restores the
 * rich-edit contents around the base rescale, and GetLastYearMemoText appends last year's stored
 * text to a memo.
 */
namespace MvPlanning_RiskAnalysisViewUnit
{
    using System;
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

    [Borland.Delphi.TUnitName("MvPlanning_RiskAnalysisViewUnit")]
    public partial class TMvPlanning_RiskAnalysisFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
    {
        /// <summary>
        /// Designer-bound controls; the code reads PageControl and its tab sheets, the rich edits
        /// filled by PageControlChange, AuditRisk_NO_MvMemo, BottomPanel, MainTopPanel and
        /// PlanningModelView.
        /// </summary>
        public Borland.Vcl.TScrollBox BottomScrollBox;
        public Borland.Vcl.TPanel BottomPanel;
        public Borland.Vcl.TPageControl PageControl;
        public Borland.Vcl.TTabSheet BusinessRiskTabSheet;
        public Borland.Vcl.TScrollBox ScrollBox5;
        public Borland.Vcl.TShape Shape11;
        public Borland.Vcl.TShape Shape12;
        public Borland.Vcl.TLabel Label9;
        public Borland.Vcl.TLabel Label10;
        public MvModelViewControlsUnit.TMvMemo MvMemo11;
        public MvModelViewControlsUnit.TMvMemo MvMemo10;
        public Borland.Vcl.TTabSheet InherentRiskTabSheet;
        public Borland.Vcl.TScrollBox ScrollBox1;
        public Borland.Vcl.TShape Shape5;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TShape Shape1;
        public Borland.Vcl.TShape Shape2;
        public Borland.Vcl.TShape Shape13;
        public Borland.Vcl.TLabel Label11;
        public MvModelViewControlsUnit.TMvMemo MvMemo1;
        public MvModelViewControlsUnit.TMvMemo MvMemo3;
        public Borland.Vcl.TRichEdit RiskRichEdit;
        public Borland.Vcl.TTabSheet ControlRiskTabSheet;
        public Borland.Vcl.TScrollBox ScrollBox2;
        public Borland.Vcl.TLabel Label3;
        public Borland.Vcl.TLabel Label4;
        public Borland.Vcl.TShape Shape3;
        public Borland.Vcl.TShape Shape4;
        public Borland.Vcl.TShape Shape14;
        public Borland.Vcl.TLabel Label12;
        public MvModelViewControlsUnit.TMvMemo MvMemo4;
        public MvModelViewControlsUnit.TMvMemo MvMemo5;
        public Borland.Vcl.TRichEdit ControlRisk_RichEdit;
        public Borland.Vcl.TTabSheet DiscoveryRiskTabSheet;
        public Borland.Vcl.TScrollBox ScrollBox3;
        public Borland.Vcl.TLabel Label5;
        public Borland.Vcl.TLabel Label6;
        public Borland.Vcl.TShape Shape6;
        public Borland.Vcl.TShape Shape7;
        public MvModelViewControlsUnit.TMvMemo MvMemo6;
        public MvModelViewControlsUnit.TMvMemo DiscoveryRiskAnalysis_MvMemo;
        public Borland.Vcl.TTabSheet TotalAuditRiskTabSheet;
        public Borland.Vcl.TScrollBox ScrollBox4;
        public Borland.Vcl.TLabel Label7;
        public Borland.Vcl.TLabel Label8;
        public Borland.Vcl.TShape Shape8;
        public Borland.Vcl.TShape Shape9;
        public MvModelViewControlsUnit.TMvMemo MvMemo8;
        public MvModelViewControlsUnit.TMvMemo TotalAuditRiskAnalysis_MvMemo;
        public Borland.Vcl.TTabSheet NO_Risk_TabSheet;
        public Borland.Vcl.TScrollBox ScrollBox6;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TShape Shape10;
        public Borland.Vcl.TLabel InherentlRisk_Label;
        public Borland.Vcl.TRichEdit InherentlRisk_NO_RichEdit;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TShape Shape15;
        public Borland.Vcl.TLabel ControlRisk_Label;
        public Borland.Vcl.TRichEdit ControlRisk_NO_RichEdit;
        public Borland.Vcl.TPanel Panel3;
        public Borland.Vcl.TShape Shape16;
        public Borland.Vcl.TLabel DiscloseRisk_Label;
        public MvModelViewControlsUnit.TMvMemo DiscloseRisk_NO_MvMemo;
        public Borland.Vcl.TPanel Panel4;
        public Borland.Vcl.TShape Shape17;
        public Borland.Vcl.TLabel Auditrisk_Label;
        public MvModelViewControlsUnit.TMvLinkLabel GetPrevYearMvLinkLabel;
        public MvModelViewControlsUnit.TMvMemo AuditRisk_NO_MvMemo;
        public Borland.Vcl.TPanel MainTopPanel;
        public MvViewUnit.TView PlanningModelView;

        /// <summary>
        /// Appends the previous year's audit-risk text, found at this model address under the
        /// earlier year's planning model, to AuditRisk_NO_MvMemo; if no such text exists, the memo
        /// is left as it is.
        /// </summary>
        public void GetPrevYearMvLinkLabelClick(object Sender)
        {
            GetLastYearMemoText(this.AuditRisk_NO_MvMemo, "audit-risk/auditrisk-text-last-year");
        }
        
        /// <summary>
        /// Refills only the rich edits of the tab sheet that is now active. Each branch asks
        /// TRisk_Frame for risks of the given type, limited by the sorted group form list from the
        /// company description model, and writes them into that page's rich edit at the font size
        /// held for it. Init calls it with a null sender, which is not read.
        /// </summary>
        public void PageControlChange(object Sender)
        {
            if (object.Equals(this.PageControl.ActivePage, this.ControlRiskTabSheet))
            {
                RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, ReTypes.TRiskTypes.rtControlRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit), "", true, "").FillControl(FAppStorageUnit, this.ControlRisk_RichEdit, this.FFontSizeControlRisk, false, false, true, false, false);
            }
            else if (object.Equals(this.PageControl.ActivePage, this.InherentRiskTabSheet))
            {
                // The inherent page takes both plain and specific inherent risks, combined as
                // flags.
                RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, ReTypes.TRiskTypes.rtInherentRisk | ReTypes.TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit), "", true, "").FillControl(FAppStorageUnit, this.RiskRichEdit, this.FFontSizeRisk, false, false, true, false, false);
            }
            else if (object.Equals(this.PageControl.ActivePage, this.NO_Risk_TabSheet))
            {
                // The NO page reuses the inherent-risk list for its first rich edit, then adds
                // summary and conclusion texts below it.
                RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, ReTypes.TRiskTypes.rtInherentRisk | ReTypes.TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit), "", true, "").FillControl(FAppStorageUnit, this.InherentlRisk_NO_RichEdit, this.FFontSizeInherentlRisk_NO, false, false, true, false, false);
                // Two texts go into ControlRisk_NO_RichEdit in this order: the company description
                // summary for one fixed form id, then the routine description conclusion for
                // another.
                AuditBasicUnit.TAuditBasic.AddStringInRichEdit(this.ControlRisk_NO_RichEdit, this.FFontSizeControlRisk_NO, 0, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetSummaryText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit, MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId()));
                AuditBasicUnit.TAuditBasic.AddStringInRichEdit(this.ControlRisk_NO_RichEdit, this.FFontSizeControlRisk_NO, 0, MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetConclusionText(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, FAppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel.mq.btr.HardCodedFormId()));
                // Appends the company description conclusion for a further form id to the inherent
                // rich edit after the risk list, with a literal size of 8 instead of a font-size
                // field.
                AuditBasicUnit.TAuditBasic.AddStringInRichEdit(this.InherentlRisk_NO_RichEdit, 8, 0, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetConclusionText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, FAppStorageUnit, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(), "").StrValue);
            }
        }
        
        /// <summary>
        /// Shared double-click handler that opens a modal editor on the rich edit that raised the
        /// event; because of the cast, it must only be wired to TRichEdit controls.
        /// </summary>
        public void RichEditDblClick(object Sender)
        {
            MvRichEditFormUnit.TMvRichEditForm.CreateModal(MvRichEditFormUnit.TMvRichEditForm.jd.bqf, ((Borland.Vcl.TRichEdit)(Sender)));
        }

        /// <summary>
        /// Last scale factor M/D set by ChangeScale; InitGui starts it at 1.
        /// </summary>
        internal double FScaleRatio;
        /// <summary>
        /// Storage unit supplied by InitGui; every risk, summary and last-year query in this frame
        /// goes through it.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal MvPlanningUnit.TMvRiskAnalysisPlanningModel FFormData;
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        /// <summary>
        /// Font sizes passed to the fill calls for each rich edit; InitGui sets all four to 8.
        /// </summary>
        internal int FFontSizeInherentlRisk_NO;
        internal int FFontSizeControlRisk_NO;
        internal int FFontSizeRisk;
        internal int FFontSizeControlRisk;

        /// <summary>
        /// Needs FFormData, FAppStorageUnit and TopPanel_Frame to be set first, as InitGui does.
        /// </summary>
        internal void Init()
        {
            this.InitVisual();
            // Binds the view to the planning model's address, so its controls read and write that
            // part of the model.
            this.PlanningModelView.BaseAddress = this.FFormData.GetPlanningModel().GetAddress().GetAsString();
            // The top panel takes whatever height the top frame reports from its own Init.
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.PlanningModelView.GetModel(""), true);
            this.TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
            this.PageControl.ActivePage = this.NO_Risk_TabSheet;
            {
                int tempVar = 0;
                
                int tempVar2 = this.PageControl.PageCount - 1;
                int I = tempVar;
                if (tempVar2 >= I)
                {
                    tempVar2 ++;
                    do
                    {
                        this.PageControl.get_Pages(I).TabVisible = false;I++;
                    }
                    while(I != tempVar2);
                }
            }
            this.PageControl.Style = Borland.Vcl.TTabStyle.tsButtons;
            this.PageControl.ActivePage = this.NO_Risk_TabSheet;
            
            // Fills the start page's rich edits directly, so they hold content before any page
            // change.
            this.PageControlChange(null);
            // Both NO-page rich edits are shown in the disabled colour.
            this.ControlRisk_NO_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.InherentlRisk_NO_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
        }

        /// <summary>
        /// With ParentBackground off, BottomPanel paints its own main-panel colour.
        /// </summary>
        internal void InitVisual()
        {
            this.BottomPanel.ParentBackground = false;
            this.BottomPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
        }

        /// <summary>
        /// Looks up the planning model at the "/root/years[1]/" path for this form's Id, then the
        /// string node at aAddress below it. If either lookup returns null or the text is empty,
        /// the memo is left alone. Otherwise the memo gets focus and the text is merged into its
        /// current text by AddTextToMemoText. The cast assumes the node at aAddress is a TStrMd.
        /// </summary>
        internal void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
        {
            MvModelUnit.TMd justFinishedModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);
            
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

        /// <summary>
        /// The four rich edits filled in code are saved to temporary RTF streams before the base
        /// class rescales the frame, and loaded back afterwards. Each load also frees its stream,
        /// so every save needs its matching load. With M=120 and D=96, FScaleRatio is 1.25.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            checked
            {
                this.FScaleRatio = M / (double)D;
                Borland.Vcl.TStream ColBackupStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.he.bok, this.RiskRichEdit);
                Borland.Vcl.TStream ControlRiskBackupStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.he.bok, this.ControlRisk_RichEdit);
                Borland.Vcl.TStream InherentlRiskBackupStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.he.bok, this.InherentlRisk_NO_RichEdit);
                Borland.Vcl.TStream ControlRiskBackupStream_NO = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.he.bok, this.ControlRisk_NO_RichEdit);
                
                base.ChangeScale(M, D);
                
                ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.he.bok, this.RiskRichEdit, ColBackupStream);
                ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.he.bok, this.ControlRisk_RichEdit, ControlRiskBackupStream);
                ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.he.bok, this.InherentlRisk_NO_RichEdit, InherentlRiskBackupStream);
                ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.he.bok, this.ControlRisk_NO_RichEdit, ControlRiskBackupStream_NO);
            }
        }

        /// <summary>
        /// Detaches OnChange before the base destroy, so PageControlChange does not run while the
        /// controls are torn down; Disposed_ stops a second call from repeating the teardown.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                this.PageControl.OnChange = null;
                base.Destroy();
                Disposed_ = true;
            }
        }

        #region IAuditViewGui Members
        
        /// <summary>
        /// Entry point from the host. The form model must be a TMvRiskAnalysisPlanningModel and the
        /// storage unit a TAuditStorageUnit, or the casts or the ModelManager access throw. The
        /// fields are set before Init because Init and PageControlChange read them.
        /// </summary>
        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            this.FScaleRatio = 1d;
            this.FAppStorageUnit = AppStorageUnit;
            this.FFormData = (MvPlanningUnit.TMvRiskAnalysisPlanningModel)(AuditFormMd);
            this.PlanningModelView.ModelManager = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
            FFontSizeInherentlRisk_NO = 8;
            FFontSizeControlRisk_NO = 8;
            FFontSizeRisk = 8;
            FFontSizeControlRisk = 8;
            // The top frame is created with MainTopPanel as its owner; Init then sizes and aligns
            // it.
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            this.Init();
        }
        
        public void DoneGui()
        {
        }
        
        /// <summary>
        /// Asks the country-specific settings for a help id for this form and class name; if they
        /// supply none, the fixed default id is returned.
        /// </summary>
        public string GetHelpId()
        {
            string tempVar;
            
            if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, 0, out tempVar))
                return tempVar;
            else
                return "RiskAnalysisPlanning_MONITOR";
        }
        #endregion

        #region Global initialization
        /// <summary>
        /// Forces the unit's class constructor to run, so its unit-level initialization is done
        /// before the frame type is used.
        /// </summary>
        static TMvPlanning_RiskAnalysisFrame()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_RiskAnalysisViewUnit.Units.MvPlanning_RiskAnalysisViewUnit).TypeHandle);
        }
        #endregion

        public TMvPlanning_RiskAnalysisFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
