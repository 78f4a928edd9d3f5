/*
 * Shows the materiality figures of an audit planning form and binds its edit controls to a model
 * through ModelView. InitGui has to run first. It stores the storage unit and the form model,
 * builds the top and risk sub-frames, points ModelView at the company-description model through
 * Init, and then applies the language-dependent layout in InitVisual. The calculation button picks
 * one of several dialogs, based on the country-specific setup, a model node and a checkbox, and
 * copies the returned figures back into the edits. Apart from the constructor, the methods rely on
 * FAppStorageUnit and FFormData being set by InitGui.
 */
using System;
using System.Linq;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using AuditStorageUnit;

namespace MvPlanning_MaterialityNumberViewUnit
{
	[Borland.Delphi.TUnitNameAttribute("MvPlanning_MaterialityNumberViewUnit")]
    public partial class TMvMaterialityNumberFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
    {
        /// <summary>
        /// Design fields
        /// </summary>

        public TScrollBox BottomScrollBox;
        public TPanel BottomPanel;
        public TScrollBox ScrollBox1;
        public TPanel MaterialityNumber_Panel;
        public TShape Shape4;
        public TShape Shape2;

        //Texts:

        public TLabel Label6;
        public TLabel Label7;

        public TSpeedButton TotalResultErrorCalculationSpeedButton;

        public TLabel Label5;
        public TLabel Label1;
        public TLabel Label2;
        public TLabel Label3;
        public TLabel Label4;

        public MvModelViewControlsUnit.TIntMvEdit IntMvEdit2;
        public MvModelViewControlsUnit.TIntMvEdit IntMvEdit5;
        public MvModelViewControlsUnit.TIntMvEdit IntMvEdit4;
        public MvModelViewControlsUnit.TFloatMvEdit CalculatedFloatMvEdit;
        public MvModelViewControlsUnit.TFloatMvEdit FloatMvEdit1;

        public TPanel RiskPanel;

        public TPanel MainTopPanel;

        public MvViewUnit.TView ModelView;
        public TPanel AnnotationPanel;
        public TPanel OtherPanel;
        public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
        public TLabel Label8;
        public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public MvModelViewControlsUnit.TMvMemo RepAnnotationsText_MvMemo;
        public TShape Shape6;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
        public MvModelViewControlsUnit.TMvMemo OtherMvMemo;
        public TShape Shape1;
        public MvModelViewControlsUnit.TMvCheckBox UseAptaDlg_MvCheckBox;
        public TLabel Label99;
        public TPanel OverallWorkMateriality_Panel;
        public MvModelViewControlsUnit.TFloatMvEdit OverallWorkMateriality_FloatMvEdit;
        public TLabel Label9;
        public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
        public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox2;
        /// <summary>
        /// Set to 1 in InitGui and to M/D on each ChangeScale; for example, scaling from 96 to 144
        /// stores 1.5.
        /// </summary>
        internal double FScaleRatio;
        /// <summary>
        /// Assigned in InitGui; every use casts it to TAuditStorageUnit, so any other storage
        /// subtype makes those casts throw.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Assigned from the AuditFormMd passed to InitGui, cast to TMvMaterialityNumberModel; Init
        /// reads the company-description model address from it.
        /// </summary>
        internal MvCompanyDescriptionUnit.TMvCompanyDescriptionModel FFormData;

        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        internal RiskPanelFrameUnit.TRiskPanel_Frame RiskPanelFrame;

        /// <summary>
        /// Only calls the base constructor; nothing here is usable until InitGui has run.
        /// </summary>
        public TMvMaterialityNumberFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        } //end

        /// <summary>
        /// Opens the dialog with the storage unit, the model that ModelView returns for an empty
        /// address, and the view itself; nothing is copied back here.
        /// </summary>
        public void LimitSpeedButtonClick(System.Object Sender)
        {
            KeyOnPlanDlg2.TKeyOnPlanDlgForm2.ShowDlg(KeyOnPlanDlg2.TKeyOnPlanDlgForm2.lt.bsv, FAppStorageUnit, ModelView.GetModel(""), ModelView);
        } //end

        /// <summary>
        /// Two paths: with TSveCountrySpecific, Get_Key_On_Plan_Dlg chooses among three dialogs
        /// that return values through out parameters; otherwise a single dialog works on local
        /// copies passed by ref.
        /// </summary>
        public void TotalResultErrorCalculationSpeedButtonClick(System.Object Sender)
        {
            TKeyDlgChoise keyDlg;
            double frmData1Float = default(double);
            double frmData2Float = default(double);
            double frmData3Float = default(double);
            int frmData1Int = default(int);
            int frmData2Int = default(int);
            if (((TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific is CountrySpecificSveUnit.TSveCountrySpecific)
            {
                keyDlg = Get_Key_On_Plan_Dlg(this);
                if (keyDlg == TKeyDlgChoise.kAPTA)
                {
                    IntMvEdit4.SetFocus();
                    // The edits change only when ShowDlg returns true; on cancel they keep their
                    // current values.
                    if (ZalteVan.TAptaForm.ShowDlg(ZalteVan.TAptaForm.lv.bsx, FAppStorageUnit, ModelView.GetModel(""), FloatMvEdit1.Value, out frmData1Float, CalculatedFloatMvEdit.Value, out frmData2Float))
                    {
                        FloatMvEdit1.Value = frmData1Float;
                        CalculatedFloatMvEdit.Value = frmData2Float;
                        FloatMvEdit1.SetFocus();
                    } //endif
                } else if (keyDlg == TKeyDlgChoise.kAPTAISA)
                {
                    IntMvEdit4.SetFocus();
                    // This variant also passes in overall work materiality and returns a third
                    // figure for it.
                    if (MideTec.TTellanexISAForm.ShowDlg(MideTec.TTellanexISAForm.ly.bta, FAppStorageUnit,
                        ModelView.GetModel(""), FloatMvEdit1.Value, out frmData1Float, CalculatedFloatMvEdit.Value,
                        out frmData2Float, OverallWorkMateriality_FloatMvEdit.Value, out frmData3Float))
                    {
                        FloatMvEdit1.Value = frmData1Float;
                        CalculatedFloatMvEdit.Value = frmData2Float;
                        OverallWorkMateriality_FloatMvEdit.Value = frmData3Float;
                        FloatMvEdit1.SetFocus();
                    } //endif
                } else if (keyDlg == TKeyDlgChoise.kISA)
                {
                    IntMvEdit4.SetFocus();
                    // Here the values come before the storage unit and model in the argument list,
                    // and the second returned figure is written to both the overall work
                    // materiality edit and the calculated edit.
                    if (ISAKeyOnPlanUnit.TKeyOnPlanISAForm.ShowDlg(ISAKeyOnPlanUnit.TKeyOnPlanISAForm.ma.btc, FloatMvEdit1.Value, out frmData1Float, CalculatedFloatMvEdit.Value, out frmData2Float, FAppStorageUnit, ModelView.GetModel("")))
                    {
                        FloatMvEdit1.Value = frmData1Float;
                        OverallWorkMateriality_FloatMvEdit.Value = frmData2Float;
                        CalculatedFloatMvEdit.Value = frmData2Float;
                    } //endif
                } //endif
            } else
            {
                // The current edit values are copied into locals, and the dialog may change them
                // through ref. Its result is not checked, so the locals are always written back;
                // if the dialog leaves them unchanged, the edits get their old values again.
                IntMvEdit4.SetFocus();
                frmData1Float = FloatMvEdit1.Value;
                frmData2Float = CalculatedFloatMvEdit.Value;
                frmData1Int = IntMvEdit5.Value;
                frmData2Int = IntMvEdit4.Value;
                KeyOnPlanDlg.TKeyOnPlanDlgForm.ShowDlg(KeyOnPlanDlg.TKeyOnPlanDlgForm.mc.bte, FAppStorageUnit, ModelView.GetModel(""), ModelView, ref frmData1Float, ref frmData2Float, ref frmData1Int, ref frmData2Int);
                ((MvModelUnit.TFloatMd)(ModelView.ModelManager.GetModelWithAddress(string.Concat("/root/years[1]/company-description/", MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.HardCodedFormId(), "/", "total-result-error-in-qualified-opinion")))).Value = FloatMvEdit1.Value;
                FloatMvEdit1.SetFocus();
                FloatMvEdit1.Value = frmData1Float;
                CalculatedFloatMvEdit.Value = frmData2Float;
                IntMvEdit4.Value = frmData2Int;
                IntMvEdit5.Value = frmData1Int;
                // Rebinds ModelView to the storage unit's model manager and base address after the
                // dialog.
                Init();
            } //endif
        } //end

        /// <summary>
        /// Checked in order: an existing apta node gives kAPTA, whatever the checkbox says; with no
        /// node, a checked UseAptaDlg box gives kAPTAISA; with neither, kISA.
        /// </summary>
        private static TKeyDlgChoise Get_Key_On_Plan_Dlg(TMvMaterialityNumberFrame Self)
        {
            MvModelUnit.TMd aptaModel = ((TAuditStorageUnit)(Self.FAppStorageUnit)).ModelManager.GetModelWithAddress("/root/years[1]/company-description/MaterialityNumber/apta");
            if (aptaModel != null)
                return TKeyDlgChoise.kAPTA;
            else if (Self.UseAptaDlg_MvCheckBox.Checked)
                return TKeyDlgChoise.kAPTAISA;
            else
                return TKeyDlgChoise.kISA;
        } //end

        /// <summary>
        /// Sets both the model manager and the base address; the ModelView.GetModel calls elsewhere
        /// in the frame run after this binding.
        /// </summary>
        internal void Init()
        {
            ModelView.ModelManager = ((TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
            ModelView.BaseAddress = FFormData.GetCompanyDescriptionModel().GetAddress().GetAsString();
        } //end

        /// <summary>
        /// Setting ParentBackground to false lets the assigned panel color show instead of the
        /// parent's background.
        /// </summary>
        internal void InitVisual()
        {
            Label1.Caption = "Övergripande väsentlighet";
            Label2.Caption = "Gräns för väsentlig post";
            Label3.Caption = "Klassificeringsfel";
            Label4.Caption = "Gräns för fel som ska noteras";
            Label9.Caption = "Övergripande arbetsväsentlighet";
            MainTopPanel.ParentBackground = false;
            BottomPanel.ParentBackground = false;
            BottomPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            // The local language is compared case-insensitively with "SVE". When the box is hidden
            // it is also unchecked, so Get_Key_On_Plan_Dlg cannot return kAPTAISA from a box the
            // user cannot see.
            UseAptaDlg_MvCheckBox.Visible = SysUtils.AnsiSameText(((TAuditStorageUnit)(FAppStorageUnit)).LocalLanguage, "SVE");
            if (!UseAptaDlg_MvCheckBox.Visible) UseAptaDlg_MvCheckBox.Checked = false;
            OverallWorkMateriality_Panel.Visible = SysUtils.AnsiSameText(((TAuditStorageUnit)(FAppStorageUnit)).LocalLanguage, "SVE");
            // This check reads the application's active storage unit, not FAppStorageUnit.
            if (SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
            {
                OtherMvMemo.ShowHint = true;
                RepAnnotationsText_MvMemo.ShowHint = true;
            } //endif
        } //end

        /// <summary>
        /// Records the ratio before base scaling, then rescales the calculation button's image; for
        /// example, M=120 and D=96 gives 1.25.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            FScaleRatio = M / (double)D;
            base.ChangeScale(M, D);
            ScaleUtilsUnit.TScaleUtils.ScaleImageAutoTransparent(ScaleUtilsUnit.TScaleUtils.he.bok, TotalResultErrorCalculationSpeedButton);
        } //end

        /// <summary>
        /// IMPLEMENTERA IAUDITVIEWGUI
        /// </summary>

        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            FScaleRatio = 1;
            FAppStorageUnit = AppStorageUnit;
            FFormData = ((MvCompanyDescriptionUnit.TMvMaterialityNumberModel)(AuditFormMd));
            // The risk frame is created owned by this frame, given RiskPanel's bounds and parented
            // into RiskPanel before it is initialised.
            TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
            RiskPanelFrame = new RiskPanelFrameUnit.TRiskPanel_Frame(this);
            RiskPanelFrame.BoundsRect = RiskPanel.BoundsRect;
            RiskPanelFrame.Parent = RiskPanel;
            RiskPanelFrame.Visible = true;
            Init();
            FloatMvEdit1.ReconnectToView(ModelView);
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, ModelView.GetModel(""), true);
            TopPanel_Frame.Align = TAlign.alClient;
            RiskPanel.Visible = true;
            RiskPanel.Height = RiskPanelFrame.Init(FAppStorageUnit, this, ModelView);
            RiskPanelFrame.Align = TAlign.alClient;

            // For SVE the Other panel is hidden and the annotation panel moves up to its position;
            // InitVisual sets the checkbox visibility again afterwards.
            UseAptaDlg_MvCheckBox.Visible = SysUtils.AnsiSameText(((TAuditStorageUnit)(FAppStorageUnit)).LocalLanguage, "SVE");
            if (SysUtils.AnsiSameText(((TAuditStorageUnit)(FAppStorageUnit)).LocalLanguage, "SVE"))
            {
                OtherPanel.Visible = false;
                AnnotationPanel.Top = OtherPanel.Top;
            } //endif

            SelectFirst();

            InitVisual();

            // Each checkbox trio gets its captions from TCompData, and the third box's visibility
            // comes from the same TCompData setting.
            CompDataUnit.TCompData.SetCbCaption(MvCheckBox2, MvCheckBox1, AddToModifiedMvCheckBox);
            AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();

            CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox2);
            AddToModifiedMvCheckBox2.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
        } //end

        /// <summary>
        /// Empty; the frame releases nothing here.
        /// </summary>
        public void DoneGui()
        {
        } //end


        /// <summary>
        /// Asks the country-specific object for a help id keyed on this frame's class name and 0;
        /// if none is found, a fixed id is returned.
        /// </summary>
        public System.String GetHelpId()
        {
            String Result;
            if (((TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, TControl.ClassName(this.ClassType()), 0, out Result))
                return Result;
            else
                return "MaterialityNumberCompanyDescription_MONITOR";
        } //end

    }
}
