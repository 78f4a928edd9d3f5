/*
 * Builds a planning-summary frame that gathers read-only figures and texts from other audit forms
 * into rich edits, beside memo and checkbox controls bound to a model view. InitGui is the
 * required entry point. It stores the storage unit and the summary model, sets up the top and
 * checklist sub-frames, records the grid row heights, then runs each Update method to fill the
 * disabled-coloured rich edits. UpdateVisibleParts and UpdateGridHeight share FGridRowSize and
 * FScaleRatio with ChangeScale, which rescales those values and keeps rich-edit content across a
 * DPI change. GetLastYearMemoText copies a stored prior-year string into a memo on request.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvViewUnit;
using ReTypes;
using AuditMvViewUnit;
using ScaleUtilsUnit;

namespace MvPlanning_SummaryViewUnit
{
    [TUnitName("MvPlanning_SummaryViewUnit")]
    public partial class TMvPlanning_SummaryFrame : TFrame, IAuditViewGui
    {
        public TScrollBox BottomScrollBox;
        public TPanel FormFields_Panel;
        public TPanel BottomPanel;
        public TGridPanel Bottom_GridPanel;
        public TPanel FieldPanel;
        public TShape Shape1;
        public TShape Shape2;
        public TLabel KeyratioLabel;
        public TLabel MaterialityNumberLabel;
        public MvModelViewControlsUnit.TMvMemo KeyRatio_MvMemo;
        public TRichEdit InherentMaterialiltyNumberRichEdit;
        public TPanel BottomField_Panel;
        public TShape Shape15;
        public TShape Shape6;
        public TShape Shape10;
        public TShape Shape4;
        public TShape Shape3;
        public TLabel InterncontrolCompanyLabel;
        public TLabel InterncontrolTransLabel;
        public TLabel InherentlRisk_Label;
        public TLabel ControlRisk_Label;
        public TLabel AnnotationsLabel;
        public MvModelViewControlsUnit.TMvLinkLabel MvLinkLabel2;
        public MvModelViewControlsUnit.TMvMemo MvMemo1;
        public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
        public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public TRichEdit ControlRisk_NO_RichEdit;
        public TRichEdit InherentlRisk_NO_RichEdit;
        public TRichEdit InherentInternalcontrolTransRichEdit;
        public TRichEdit InherentInternelcontrolCompanyRichEdit;
        public TPanel FormCheckList_Panel;
        public TPanel MainTopPanel;
        public TView PlanningModelView;
        public TLabel RiskLabel;
        public MvModelViewControlsUnit.TMvMemo MvMemo3;
        public TShape Shape7;
        public TLabel EvaluationLabel;
        public MvModelViewControlsUnit.TMvMemo MvMemo4;
        public TShape Shape8;
        public TPanel InsertFieldPanel;
        public MvModelViewControlsUnit.TMvMemo MvMemo5;
        public TLabel SelectionLabel;
        public TShape Shape9;
        public TPanel Panel1;
        public TPanel Panel2;
        public TLabel Label16;
        public TRichEdit ControlRichEdit;
        public TButton ConnectToPostButton2;
        public TShape Shape12;
        public MvModelViewControlsUnit.TStrMvEdit StrMvEdit1;
        public MvModelViewControlsUnit.TStrMvEdit StrMvEdit2;
        public MvModelViewControlsUnit.TStrMvEdit StrMvEdit3;
        public MvModelViewControlsUnit.TMvLinkLabel MvLinkLabel1;
        public MvModelViewControlsUnit.TStrMvEdit StrMvEdit4;
        public MvModelViewControlsUnit.TStrMvEdit StrMvEdit5;
        public MvModelViewControlsUnit.TStrMvEdit StrMvEdit6;
        public TButton Button1;
        public TPanel InherredRiskOnAnnualReport_Panel;
        public TShape Shape5;
        public TLabel Label1;
        public MvModelViewControlsUnit.TMvMemo MvMemo2;
        public TLabel Label5;
        public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
        /// <summary>
        /// Set only in InitGui; every Update method and GetHelpId read this, so none of them may
        /// run before InitGui.
        /// </summary>
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// InitGui casts the model passed to it into this type, so the frame works only with a
        /// summary planning model.
        /// </summary>
        internal MvPlanningUnit.TMvSummaryPlanningModel FFormData;
        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
        /// <summary>
        /// Starts at 1.0 in the constructor; ChangeScale sets it to M/D and UpdateGridHeight uses
        /// it to scale the extra 700 pixels.
        /// </summary>
        internal double FScaleRatio;
        /// <summary>
        /// InitGui sets all five font sizes to 8 before the first fill. The materiality size is
        /// also used for the company internal-control text.
        /// </summary>
        internal int FFontSizeMaterialiltyNumber;
        internal int FFontSizeInternelcontrol;
        internal int FFontSizeInternalcontrolTrans;
        internal int FFontSizeInherentlRisk_NO;
        internal int FFontSizeControl;

        public void MvLinkLabel2Click(object Sender)
        {
            // Appends the stored prior-year annotation to MvMemo1; nothing changes if no
            // prior-year value exists.
            this.GetLastYearMemoText(this.MvMemo1, "annotations-last-year");
        }

        public void RichEditDblClick(object Sender)
        {
            // Sender must be a TRichEdit, because the cast throws for any other control wired to
            // this handler.
            MvRichEditFormUnit.TMvRichEditForm.CreateModal(MvRichEditFormUnit.TMvRichEditForm.jd.bqf, (TRichEdit)Sender);
        }

        /// <summary>
        /// Row 0 and row 2 get back their stored heights, and row 1 is hidden by setting its height
        /// to 0. The total height is then recomputed so the scroll range matches the rows now
        /// shown.
        /// </summary>
        internal void UpdateVisibleParts()
        {
            TMvPlanning_SummaryFrame.SetGridRowVisible(this, this.FieldPanel, 0, true);
            TMvPlanning_SummaryFrame.SetGridRowVisible(this, this.InherredRiskOnAnnualReport_Panel, 1, false);
            TMvPlanning_SummaryFrame.SetGridRowVisible(this, this.BottomField_Panel, 2, true);
            TMvPlanning_SummaryFrame.UpdateGridHeight(this);
        }

        /// <summary>
        /// Appends five caption/value pairs in a fixed order, each with an integer value. The
        /// caller must clear the edit first, or repeated calls stack duplicate lines.
        /// </summary>
        internal void FillInherentMaterialiltyNumberRichEdit()
        {
            this.FillRichEdit(this.InherentMaterialiltyNumberRichEdit, this.FFontSizeMaterialiltyNumber, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetTotResErrMaterialNum(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit), false);
            this.FillRichEdit(this.InherentMaterialiltyNumberRichEdit, this.FFontSizeMaterialiltyNumber, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetOverallWorkMateriality(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit), false);
            this.FillRichEdit(this.InherentMaterialiltyNumberRichEdit, this.FFontSizeMaterialiltyNumber, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetLimitBalMaterialNum(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit), false);
            this.FillRichEdit(this.InherentMaterialiltyNumberRichEdit, this.FFontSizeMaterialiltyNumber, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetClassErrMaterialNum(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit), false);
            this.FillRichEdit(this.InherentMaterialiltyNumberRichEdit, this.FFontSizeMaterialiltyNumber, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetDistrbAmountMaterialNum(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit), false);
        }

        /// <summary>
        /// Writes the caption in bold, then the value indented by three spaces in normal style.
        /// aCaptionText true shows StrValue, false shows IntValue as decimal text. A null box adds
        /// nothing. The box is freed here, so callers pass a new object and must not use it
        /// afterwards.
        /// </summary>
        internal void FillRichEdit(TRichEdit aRichEdit, int FontSize, ReTypes.TCaptionValueBox aCaptionValueBox, bool aCaptionText)
        {
            if (aCaptionValueBox != null)
            {
                if (aCaptionText)
                {
                    AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, FontSize, TFontStyles.@fsBold, aCaptionValueBox.Caption);
                    AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, FontSize, default(TFontStyles), "   " + aCaptionValueBox.StrValue);
                }
                else
                {
                    AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, FontSize, TFontStyles.@fsBold, aCaptionValueBox.Caption);
                    AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, FontSize, default(TFontStyles), "   " + SysUtils.IntToStr(aCaptionValueBox.IntValue));
                }

                aCaptionValueBox.Free();
            }
        }

        internal void UpdateInherentMaterialiltyRichEdit()
        {
            // The edit is cleared before filling because FillRichEdit only appends.
            this.InherentMaterialiltyNumberRichEdit.Clear();
            this.FillInherentMaterialiltyNumberRichEdit();
            this.InherentMaterialiltyNumberRichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
        }

        internal void UpdateInherentInternelcontrolCompanyRichEdit()
        {
            this.InherentInternelcontrolCompanyRichEdit.Clear();
            this.InherentInternelcontrolCompanyRichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            // The company internal-control summary text is added in plain style, with no caption.
            AuditBasicUnit.TAuditBasic.AddStringInRichEdit(this.InherentInternelcontrolCompanyRichEdit, this.FFontSizeMaterialiltyNumber, default(TFontStyles), MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetSummaryText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit, MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId()));
        }

        internal void UpdateInherentInternalcontrolTransRichEdit()
        {
            this.InherentInternalcontrolTransRichEdit.Clear();
            this.InherentInternalcontrolTransRichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            AuditBasicUnit.TAuditBasic.AddStringInRichEdit(this.InherentInternalcontrolTransRichEdit, this.FFontSizeInternalcontrolTrans, default(TFontStyles), MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetConclusionText(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, this.FAppStorageUnit, MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel.mq.btr.HardCodedFormId()));
        }

        internal void UpdateInherentlRisk_NO()
        {
            this.InherentlRisk_NO_RichEdit.Clear();
            this.InherentlRisk_NO_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            // Collects inherent and inherent-specific risks for the group's sorted form list and
            // writes them into the edit, then adds a blank spacer line. The conclusion follows
            // with its caption, passed with aCaptionText true so the string value is shown.
            RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, TRiskTypes.rtInherentRisk | TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit), "", true, "").FillControl(this.FAppStorageUnit, this.InherentlRisk_NO_RichEdit, this.FFontSizeInherentlRisk_NO, false, false, true, false, false);
            this.InherentlRisk_NO_RichEdit.Lines.Add(" ");
            this.FillRichEdit(this.InherentlRisk_NO_RichEdit, this.FFontSizeInherentlRisk_NO, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetConclusionText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(), "Bedömning av risk för oegentligheter\r\n- Slutsats samt motivering om intäktsredovisningen inte är identifierad som en risk för oegentligheter"), true);
            // Control risks go into ControlRisk_NO_RichEdit, using the same font size and list
            // options as the inherent risks.
            RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, TRiskTypes.rtControlRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, this.FAppStorageUnit), "", true, "").FillControl(this.FAppStorageUnit, this.ControlRisk_NO_RichEdit, this.FFontSizeInherentlRisk_NO, false, false, true, false, false);
        }

        internal void UpdateControlRichEdit()
        {
            // Clearing first makes repeated calls replace the text rather than append to it. The
            // background colour is set once in InitGui.
            this.ControlRichEdit.Clear();
            AuditBasicUnit.TAuditBasic.AddStringInRichEdit(this.ControlRichEdit, this.FFontSizeControl, default(TFontStyles), MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.GetControl_EndlessText(MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru, this.FAppStorageUnit));
        }

        public TMvPlanning_SummaryFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            this.FScaleRatio = 1.0;
        }

        /// <summary>
        /// Order matters here. The storage unit and model are stored first, and the view's
        /// ModelManager and BaseAddress are set before TopPanel_Frame.Init reads a model from the
        /// view. Grid heights are captured before UpdateVisibleParts changes them, and the content
        /// is filled before the scroll position is reset.
        /// </summary>
        public void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            this.FAppStorageUnit = AppStorageUnit;
            this.FFormData = (MvPlanningUnit.TMvSummaryPlanningModel)(object)AuditFormMd;
            this.PlanningModelView.ModelManager = ((object)this.FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
            this.PlanningModelView.BaseAddress = this.FFormData.GetAddress().GetAsString();
            this.FFontSizeMaterialiltyNumber = 8;
            this.FFontSizeInternelcontrol = 8;
            this.FFontSizeInternalcontrolTrans = 8;
            this.FFontSizeInherentlRisk_NO = 8;
            this.FFontSizeControl = 8;
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            this.FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(this.FormCheckList_Panel);
            // Init returns the height the top frame needs, and MainTopPanel is sized to it before
            // the frame is aligned to fill the panel.
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.PlanningModelView.GetModel(""), true);
            this.TopPanel_Frame.Align = TAlign.alClient;
            // The checklist panel is shown only when Init reports it has something to display.
            this.FormCheckList_Panel.Visible = this.FormCheckList_Frame.Init(this.FAppStorageUnit, this.FFormData.ItemMd);
            this.MainTopPanel.ParentBackground = false;
            this.BottomPanel.ParentBackground = false;
            this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.BottomPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.ControlRisk_NO_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.ControlRichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            this.KeyRatio_MvMemo.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.hg.bom);
            // Stores each row's designed height, rounded to an int, before row 1 is set to 0.
            // Without this, hidden rows could never be restored.
            for (int i = 0, stop = this.Bottom_GridPanel.RowCollection.Count - 1; i <= stop; i++)
                this.FGridRowSize[i] = (int)System.Math.Round(this.Bottom_GridPanel.RowCollection.get_Items(i).Value);

            SelectFirst();
            // Panel1 is always hidden in this frame.
            this.Panel1.Visible = false;
            this.UpdateVisibleParts();
            this.UpdateInherentMaterialiltyRichEdit();
            this.UpdateInherentInternelcontrolCompanyRichEdit();
            this.UpdateInherentInternalcontrolTransRichEdit();
            this.UpdateInherentlRisk_NO();
            this.UpdateControlRichEdit();
            // Scrolls back to the top once all content has been added.
            this.BottomScrollBox.VertScrollBar.Position = 0;
            CompDataUnit.TCompData.SetCbCaption(this.Print_to_PM_Conclusion_MvCheckBox, this.AddToLetterMvCheckBox, this.AddToModifiedMvCheckBox);
            // The third checkbox appears only when TCompData enables it; its caption is set along
            // with the other two just above.
            this.AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
        }

        public void DoneGui()
        {
        }

        public string GetHelpId()
        {
            string tempResult;
            // A country-specific help id for this form and class name takes priority; otherwise
            // the fixed summary-planning id is returned.
            if (((AuditStorageUnit.TAuditStorageUnit)(object)this.FAppStorageUnit).CountrySpecific.GetFormHelpId(this.FFormData, this.GetType().Name, 0, out tempResult))
                return tempResult;
            else
                return "SummaryPlanning_MONITOR";
        }

        /// <summary>
        /// Finds the planning model under "/root/years[1]/" for this form's id, then reads the
        /// string at aAddress. If either lookup fails or the value is empty, the memo is left
        /// untouched. Otherwise the memo gets focus and the text is merged into its current
        /// contents.
        /// </summary>
        public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
        {
            MvModelUnit.TMd curYear;
            curYear = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);
            if (curYear != null)
            {
                curYear = curYear.GetModelWithAddress(aAddress);
                string tv;
                if (curYear != null)
                    tv = ((MvModelUnit.TStrMd)(object)curYear).Value;
                else
                    tv = "";
                if (!string.IsNullOrEmpty(tv))
                {
                    aMemo.SetFocus();
                    aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, tv);
                }
            }
        }

        /// <summary>
        /// Holds the unscaled-then-scaled designed height of each bottom grid row, indexed like
        /// RowCollection, with room for four rows.
        /// </summary>
        internal int[] FGridRowSize = new int[4];
        static TMvPlanning_SummaryFrame()
        {
            // Forces the unit's class constructor to run before any instance is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvPlanning_SummaryViewUnit.Units.MvPlanning_SummaryViewUnit).TypeHandle);
        }
        /// <summary>
        /// The visible height is the sum of row heights plus 700 scaled pixels. For example, rows
        /// 120, 0 and 200 at ratio 1.5 give 320 + 1050 = 1370. The scroll range covers the rows
        /// plus the checklist panel's height.
        /// </summary>
        private static void UpdateGridHeight([In] TMvPlanning_SummaryFrame Self)
        {
            int i;
            int tempResult = 0;
            for (i = 0; i <= Self.Bottom_GridPanel.RowCollection.Count - 1; i++)
                tempResult += (int)System.Math.Round(Self.Bottom_GridPanel.RowCollection.get_Items(i).Value);
            Self.Bottom_GridPanel.Height = (int)(tempResult + System.Math.Round(Self.FScaleRatio * 700.0));
            Self.BottomScrollBox.VertScrollBar.Range = tempResult + Self.FormCheckList_Panel.Height;
        }

        /// <summary>
        /// Hiding sets both the panel's visibility and its row height to 0, so the row takes no
        /// space. Showing restores the height stored in FGridRowSize.
        /// </summary>
        private static void SetGridRowVisible([In] TMvPlanning_SummaryFrame Self, TPanel P, int GridIndex, bool IsOn)
        {
            P.Visible = IsOn;
            if (IsOn)
                Self.Bottom_GridPanel.RowCollection.get_Items(GridIndex).Value = Self.FGridRowSize[GridIndex];
            else
                Self.Bottom_GridPanel.RowCollection.get_Items(GridIndex).Value = 0.0;
        }
        /// <summary>
        /// FScaleRatio becomes M/D; for example, 144/96 gives 1.5.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            int i;
            this.FScaleRatio = M / (double)D;
            TStream InherentMaterialiltyNumberRichEdit_Stream, InherentInternelcontrolCompanyRichEdit_Stream, InherentInternalcontrolTransRichEdit_Stream, InherentlRisk_NO_RichEdit_Stream, ControlRisk_NO_RichEdit_Stream, ControlRichEdit_Stream;
            // The RTF content of six rich edits is saved to streams before base scaling, then
            // loaded back afterwards. This brings back the formatted text as it was before
            // base.ChangeScale.
            InherentMaterialiltyNumberRichEdit_Stream = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, this.InherentMaterialiltyNumberRichEdit);
            InherentInternelcontrolCompanyRichEdit_Stream = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, this.InherentInternelcontrolCompanyRichEdit);
            InherentInternalcontrolTransRichEdit_Stream = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, this.InherentInternalcontrolTransRichEdit);
            InherentlRisk_NO_RichEdit_Stream = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, this.InherentlRisk_NO_RichEdit);
            ControlRisk_NO_RichEdit_Stream = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, this.ControlRisk_NO_RichEdit);
            ControlRichEdit_Stream = TScaleUtils.SaveTempRtf(TScaleUtils.he.bok, this.ControlRichEdit);
            base.ChangeScale(M, D);
            for (i = 0; i <= 3; i++)
                this.FGridRowSize[i] = (int)System.Math.Round(this.FGridRowSize[i] * this.FScaleRatio);
            for (i = 0; i <= this.Bottom_GridPanel.RowCollection.Count - 1; i++)
                this.Bottom_GridPanel.RowCollection.get_Items(i).Value = System.Math.Round(this.FGridRowSize[i] * this.FScaleRatio);
            // Reapplies the stored heights to the visible rows, keeps row 1 at 0, and recomputes
            // the grid height with the new ratio.
            this.UpdateVisibleParts();
            // Each load also frees the stream created above.
            TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, this.InherentMaterialiltyNumberRichEdit, InherentMaterialiltyNumberRichEdit_Stream);
            TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, this.InherentInternelcontrolCompanyRichEdit, InherentInternelcontrolCompanyRichEdit_Stream);
            TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, this.InherentInternalcontrolTransRichEdit, InherentInternalcontrolTransRichEdit_Stream);
            TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, this.InherentlRisk_NO_RichEdit, InherentlRisk_NO_RichEdit_Stream);
            TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, this.ControlRisk_NO_RichEdit, ControlRisk_NO_RichEdit_Stream);
            TScaleUtils.LoadTempRtfAndFreeStream(TScaleUtils.he.bok, this.ControlRichEdit, ControlRichEdit_Stream);
        }
    }
}
