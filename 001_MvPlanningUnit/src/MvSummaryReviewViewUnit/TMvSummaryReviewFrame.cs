/*
 * Backs a summary-review page as an IAuditViewGui frame. InitGui stores the storage unit and form
 * model, creates the top-panel and checklist sub-frames, and calls Init. Init binds the model view
 * to the summary model and chooses which panels show, depending on whether the form is a head
 * document. InitGui then fills two read-only rich edits with risk lists. Link-label clicks append
 * stored last-year text to the matching memo. The summation button appends the note from the
 * error-notation summary page. ChangeScale keeps the three rich edits' formatted text intact
 * across scaling.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MvSummaryReviewViewUnit
{
    [Borland.Delphi.TUnitName
    ("MvSummaryReviewViewUnit")]

    public partial class TMvSummaryReviewFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
    {
        #region designer fields;

        // edited with the Component Editor an saved in the Unit file
        public Borland.Vcl.TScrollBox BottomScrollBox;
        public Borland.Vcl.TPanel MainTopPanel;
        /// <summary>
        /// Init gives this view its ModelManager and BaseAddress. The memos and check boxes bound
        /// to it resolve their models relative to that base.
        /// </summary>
        public MvViewUnit.TView SummaryReviewModelView;
        public Borland.Vcl.TPanel Conclusion_Panel;
        public Borland.Vcl.TLabel C;
        public Borland.Vcl.TShape Shape8;
        public MvModelViewControlsUnit.TMvMemo MvMemo1;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox1;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox2;
        public Borland.Vcl.TPanel SummaryPanel;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TLabel Label6;
        public Borland.Vcl.TShape Shape1;
        public Borland.Vcl.TShape Shape2;
        public MvModelViewControlsUnit.TMvLinkLabel SummationMvLinkLabel;
        public MvModelViewControlsUnit.TMvMemo SignificantMvMemo;
        public MvModelViewControlsUnit.TMvMemo SummationMvMemo;
        public Borland.Vcl.TRichEdit SignificantAudit_RichEdit;
        public MvModelViewControlsUnit.TMvCheckBox Print_Description_to_PM_MvCheckBox;
        public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TLabel Label2;
        public Borland.Vcl.TLabel Label9;
        public Borland.Vcl.TShape Shape10;
        public Borland.Vcl.TShape Shape3;
        public MvModelViewControlsUnit.TMvMemo AffirmationMvMemo;
        public MvModelViewControlsUnit.TMvMemo ChangesMvMemo;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TLabel Label3;
        public Borland.Vcl.TShape Shape5;
        public MvModelViewControlsUnit.TMvLinkLabel MinutesMvLinkLabel;
        public Borland.Vcl.TLabel Label4;
        public Borland.Vcl.TShape Shape9;
        public Borland.Vcl.TLabel Label10;
        public Borland.Vcl.TShape Shape11;
        public Borland.Vcl.TLabel Label5;
        public Borland.Vcl.TShape Shape6;
        public Borland.Vcl.TLabel Label7;
        public Borland.Vcl.TShape Shape7;
        public MvModelViewControlsUnit.TMvLinkLabel InternalContrlMvLinkLabel;
        public MvModelViewControlsUnit.TMvLinkLabel ConclusionMvLinkLabel;
        public MvModelViewControlsUnit.TMvMemo MinutesMvMemo;
        public MvModelViewControlsUnit.TMvMemo UpdateMvMemo;
        public MvModelViewControlsUnit.TMvMemo NoteMvMemo;
        public MvModelViewControlsUnit.TMvMemo SummaryMvMemo;

        public MvModelViewControlsUnit.TMvMemo ConclusionMvMemo;
        public Borland.Vcl.TButton GetSummationErrorButton;
        public Borland.Vcl.TPanel FormCheckListPanel;
        public MvModelViewControlsUnit.TMvLinkLabel NoteLabel;
        public Borland.Vcl.TRichEdit Risc_Risc_RichEdit;
        public Borland.Vcl.TLabel Risc_Risc_RichEdit_Label;
        public Borland.Vcl.TShape Shape12;
        public Borland.Vcl.TRichEdit Registred_Risc_RichEdit;
        public Borland.Vcl.TLabel Registred_Risc_RichEdit_Label;
        public Borland.Vcl.TShape Shape13;

        public MvModelViewControlsUnit.TMvMemo conclusionOfRiskMvMemo;
        public Borland.Vcl.TShape Shape4;
        public Borland.Vcl.TLabel Label8;
        public MvModelViewControlsUnit.TMvLinkLabel ConclusionofRiskLinkLabel;
        public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox3;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox4;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox5;
        public MvModelViewControlsUnit.TMvCheckBox MvCheckBox6;

        // END edited with the Component Editor an saved in the Unit file
        #endregion designer fields;

        internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        /// <summary>
        /// Created in InitGui, with FormCheckListPanel passed to its constructor, before Init runs;
        /// Init depends on it.
        /// </summary>
        internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;

        /// <summary>
        /// Assigned in InitGui from the AuditFormMd argument by a cast. Init, GetHelpId and
        /// GetLastYearMemoText all read it.
        /// </summary>
        internal MvSummaryReviewUnit.TMvSummaryReviewModel FFormData;
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Set to 8 in InitGui, and passed as the font size when FillSpecialRisc_Risc_RichEdit
        /// fills its rich edit.
        /// </summary>
        internal int FFontSizeRisc_Risc;
        internal int FFontSizeRegistred_Risc;
        /// <summary>
        /// Set to 1 in InitGui and to M/D in ChangeScale. For example, M=120 and D=96 give 1.25.
        /// </summary>
        internal double FScaleRatio;



        // EVENT METHOD

        public void ConclusionMvLinkLabelClick(object Sender)
        {
            // Appends the stored "conclusion-last-year" text to the conclusion memo. The other
            // link-label handlers follow the same pattern with their own addresses.
            GetLastYearMemoText(ConclusionMvMemo, "conclusion-last-year");
        }

        // EVENT METHOD

        public void InternalContrlMvLinkLabelClick(object Sender)
        {
            GetLastYearMemoText(UpdateMvMemo, "update-last-year");
        }





        // EVENT METHOD

        public void MinutesMvLinkLabelClick(object Sender)
        {
            GetLastYearMemoText(MinutesMvMemo, "minutes-last-year");
        }


        // EVENT METHOD

        public void SummationMvLinkLabelClick(object Sender)
        {
            GetLastYearMemoText(SummationMvMemo, "summation-last-year");
        }


        // EVENT METHOD

        public void RichEditDblClick(object Sender)
        {
            // Casts Sender, so this handler must be attached only to TRichEdit controls. It opens
            // the clicked control in a modal editor form.
            MvRichEditFormUnit.TMvRichEditForm.CreateModal(MvRichEditFormUnit.TMvRichEditForm.TMetaClass.Instance, (Borland.Vcl.TRichEdit)Sender);
        }

        // EVENT METHOD

        public void GetSummationErrorButtonClick(object Sender)
        {
            // Focuses the summary memo first, so it is active whether or not text is appended.
            SummaryMvMemo.SetFocus();
            MvModelUnit.TMd structuredModel;
            // The address is "/root/years[1]/", then the error-notation summary model's group
            // string and form id, then "note". This is the same note model that page registers in
            // PageFactory.
            string address = ("/root/years[1]/" + MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.TMetaClass.Instance.GroupString()
                + "/" + MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.TMetaClass.Instance.HardCodedFormId() + "/" + "note");
            structuredModel = SummaryReviewModelView.ModelManager.GetModelWithAddress(address);
            if (structuredModel != null)
            {
                string summationText = ((MvModelUnit.TStrMd)(object)structuredModel).Value;
                // Whitespace-only text counts as empty. A missing model or an empty note both lead
                // to the same message instead of appending.
                if (!string.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(summationText)))
                    SummaryMvMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(SummaryMvMemo.Text, summationText);
                else
                    ShowNoErrorNoteMessage(this);

            }
            else
                ShowNoErrorNoteMessage(this);
        }

        // EVENT METHOD

        public void SignificantAudit_RichEditDblClick(object Sender)
        {
            MvRichEditFormUnit.TMvRichEditForm.CreateModal(MvRichEditFormUnit.TMvRichEditForm.TMetaClass.Instance, (Borland.Vcl.TRichEdit)Sender);
        }

        // EVENT METHOD

        public void NoteLabelClick(object Sender)
        {
            GetLastYearMemoText(NoteMvMemo, "meeting-notes-last-year");
        }

        // EVENT METHOD

        public void ConclusionofRiskLinkLabelClick(object Sender)
        {
            GetLastYearMemoText(conclusionOfRiskMvMemo, "conclusionofrisk-memo-last-year");
        }


        // initialize the GUI
        internal void Init()
        {
            // InitGui must have set FAppStorageUnit and FFormData and created both sub-frames
            // before this runs. The top panel reads the model at the view's base address.
            this.SummaryReviewModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(object)this.FAppStorageUnit).ModelManager;
            this.SummaryReviewModelView.BaseAddress = this.FFormData.GetSummaryModel().GetAddress().GetAsString();
            // The top panel's Init returns the height it needs, which sizes MainTopPanel.
            this.MainTopPanel.Height = this.TopPanel_Frame.Init(this.FAppStorageUnit, this.SummaryReviewModelView.GetModel(""), true);
            this.TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
            // Head documents show the checklist and conclusion panels and hide the summary panel.
            // Other documents show only the summary panel. The checklist frame is initialized in
            // both cases.
            bool isHeadDoc = this.FFormData.IsHeadDoc();
            this.FormCheckListPanel.Visible = isHeadDoc;
            this.Conclusion_Panel.Visible = isHeadDoc;
            bool showSummary = !this.FFormData.IsHeadDoc();
            this.SummaryPanel.Visible = showSummary;
            this.FormCheckList_Frame.Init(this.FAppStorageUnit, this.FFormData.ItemMd);
            this.SignificantMvMemo.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TMetaClass.Instance);
            // Only non-head documents get the read-only overview. It is built from four sources,
            // each written as a bold caption followed by an indented value at 8 pt. Any source
            // that returns null is skipped.
            if (!this.FFormData.IsHeadDoc())
            {
                this.SignificantAudit_RichEdit.Clear();
                this.SignificantAudit_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TMetaClass.Instance);
                AddCaptionValueBox(this.SignificantAudit_RichEdit, 8, MvPlanningUnit.TMvPlanningModel.GetDescriptionText(MvPlanningUnit.TMvPlanningModel.TMetaClass.Instance, this.FAppStorageUnit));
                AddCaptionValueBox(this.SignificantAudit_RichEdit, 8, MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.GetAllBookKText(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.TMetaClass.Instance, this.FAppStorageUnit));
                AddCaptionValueBox(this.SignificantAudit_RichEdit, 8, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetConclusionText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.TMetaClass.Instance, this.FAppStorageUnit, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.TMetaClass.Instance.HardCodedFormId(), "Bedömning av risk för oegentligheter"));
                AddCaptionValueBox(this.SignificantAudit_RichEdit, 8, MvPlanningUnit.TMvPlanningModel.GetSummaryText(MvPlanningUnit.TMvPlanningModel.TMetaClass.Instance, this.FAppStorageUnit, MvPlanningUnit.TMvSummaryPlanningModel.TMetaClass.Instance.HardCodedFormId(), "Revisionsstrategi/Sammanfattning"));
            }
            // The default scroll range is 1100. A head document, which hides the summary panel,
            // uses the sum of the checklist and conclusion panel heights instead.
            this.BottomScrollBox.VertScrollBar.Range = 1100;
            if (!showSummary)
                this.BottomScrollBox.VertScrollBar.Range = (this.FormCheckListPanel.Height + this.Conclusion_Panel.Height);
            MvModelUnit.TStrMd structuredModel = (MvModelUnit.TStrMd)(object)MvUtilsUnit.TMvUtil.GetModel(this.FAppStorageUnit, "/root/years[1]/fundamentaldata/documentation-guide/amount-of-doc");
            // When the documentation amount is "fullmin" or "fulllim", Panel1 is set to 451 and
            // Panel2 is moved to 566 so the panels do not overlap.
            if ((structuredModel.Value == "fullmin") || (structuredModel.Value == "fulllim"))
            {
                this.Panel1.Height = 451;
                this.Panel2.Top = 566;
            }

        }


        // initialize the GUI
        internal void FillRegistred_Risc_RichEdit([System.Runtime.InteropServices.DefaultParameterValue(true)] bool aValue)
        {
            // Clears the rich edit and greys it out. GetWhenList_SR then writes the registered
            // risks into it at 8 pt, so repeated calls do not accumulate text.
            this.Registred_Risc_RichEdit.Clear();
            this.Registred_Risc_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TMetaClass.Instance);
            MvSummaryReviewUnit.TMvSummaryReviewModel.GetWhenList_SR(MvSummaryReviewUnit.TMvSummaryReviewModel.TMetaClass.Instance, this.FAppStorageUnit, this.Registred_Risc_RichEdit, 8, false, false);
        }


        // initialize the GUI
        internal void FillSpecialRisc_Risc_RichEdit([System.Runtime.InteropServices.DefaultParameterValue(true)] bool aValue)
        {
            // Gathers the inherent specific risks across the group-sorted company description
            // forms and writes them into the rich edit at FFontSizeRisc_Risc.
            this.Risc_Risc_RichEdit.Clear();
            this.Risc_Risc_RichEdit.Color = ColorStyleUnit.TColorStyle.GetDisabledColor(ColorStyleUnit.TColorStyle.TMetaClass.Instance);
            RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(this.FAppStorageUnit, ReTypes.TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.TMetaClass.Instance, this.FAppStorageUnit), "", true, "").FillControl(this.FAppStorageUnit, this.Risc_Risc_RichEdit, this.FFontSizeRisc_Risc, false, true, true, false, true);
        }






        // For to Scale all TRichEdit. ChangeScale cleers the texts
        protected internal override void ChangeScale(int M, int D)
        {
            // The ratio is computed in floating point, so M=3 and D=2 gives 1.5 rather than the
            // integer 1.
            this.FScaleRatio = (M / (double)D);
            // Store RichEdits
            Borland.Vcl.TStream significantAudit_RichEditTempStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.TMetaClass.Instance, this.SignificantAudit_RichEdit);
            Borland.Vcl.TStream risc_Risc_RichEditTempStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.TMetaClass.Instance, this.Risc_Risc_RichEdit);
            Borland.Vcl.TStream registred_Risc_RichEditTempStream = ScaleUtilsUnit.TScaleUtils.SaveTempRtf(ScaleUtilsUnit.TScaleUtils.TMetaClass.Instance, this.Registred_Risc_RichEdit);
            // Do the scale
            base.ChangeScale(M, D);
            // Restore RichEdits
            ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.TMetaClass.Instance, this.SignificantAudit_RichEdit, significantAudit_RichEditTempStream);
            ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.TMetaClass.Instance, this.Risc_Risc_RichEdit, risc_Risc_RichEditTempStream);
            ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(ScaleUtilsUnit.TScaleUtils.TMetaClass.Instance, this.Registred_Risc_RichEdit, registred_Risc_RichEditTempStream);
        }



        // interface method impl.

        public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            // The order matters: fields are set first, then the sub-frames are created, then Init
            // uses both. The rich edits are filled only after Init.
            this.FScaleRatio = 1d;
            this.FAppStorageUnit = AppStorageUnit;
            this.FFormData = ((MvSummaryReviewUnit.TMvSummaryReviewModel)(AuditFormMd));
            this.FFontSizeRisc_Risc = 8;
            this.FFontSizeRegistred_Risc = 8;
            this.TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            this.FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(this.FormCheckListPanel);
            this.Init();
            // Initialize the other styled data-controls
            this.FillRegistred_Risc_RichEdit(true);
            this.FillSpecialRisc_Risc_RichEdit(true);
            this.MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.TMetaClass.Instance);
            this.BottomScrollBox.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.TMetaClass.Instance);
            // Add hints to chosen languages
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
            {
                this.SignificantAudit_RichEdit.ShowHint = true;
                this.AffirmationMvMemo.ShowHint = true;
                this.UpdateMvMemo.ShowHint = true;
                this.ChangesMvMemo.ShowHint = true;
                this.SummationMvMemo.ShowHint = true;
                this.conclusionOfRiskMvMemo.ShowHint = true;
                this.MinutesMvMemo.ShowHint = true;
                this.ConclusionMvMemo.ShowHint = true;
                this.MvMemo1.ShowHint = true;
                this.NoteMvMemo.ShowHint = true;
                this.SummaryMvMemo.ShowHint = true;
            }
            // Sets captions on three check-box triplets. In each triplet, the third box's
            // visibility follows GetShowThirdCBAddToModified.
            CompDataUnit.TCompData.SetCbCaption(this.Print_Description_to_PM_MvCheckBox, this.AddToLetterMvCheckBox, this.AddToModifiedMvCheckBox);
            AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
            CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox6, this.MvCheckBox5, this.MvCheckBox4);
            MvCheckBox4.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();

            CompDataUnit.TCompData.SetCbCaption(this.MvCheckBox1, this.MvCheckBox2, this.MvCheckBox3);
            MvCheckBox3.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();

        }

        // interface method impl.

        public void DoneGui()
        {
        }

        // interface method impl.

        public string GetHelpId()
        {
            // A country-specific help id takes priority. Failing that, the two error-notation
            // summary model subtypes get their own id and every other model gets the
            // summary-review id.
            if (((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, this.GetType().Name, 0, out string Result))
                return Result;
            if (FFormData is MvSummaryReviewUnit.TMvSummaryReviewOneModel || FFormData is MvSummaryReviewUnit.TMvSummaryReviewHeadModel)
                return "ErrorNotationSummary_MONITOR";
            else
                return "SummaryReview_MONITOR";
        }

        public void GetLastYearMemoText(MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
        {
            // Finds the summary model under "/root/years[1]/" for this form's Id, then the child
            // at aAddress. Text is appended only when non-empty. If either model is missing or the
            // text is empty, nothing happens and no message is shown.
            MvModelUnit.TMd dsd = MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryModel(MvSummaryReviewUnit.TMvSummaryReviewModel.TMetaClass.Instance, FAppStorageUnit, "/root/years[1]/", FFormData.Id);

            if (dsd != null)
            {
                dsd = (dsd).GetModelWithAddress(aAddress);
                string lastYearStr;
                if (dsd != null)
                    lastYearStr = ((MvModelUnit.TStrMd)(object)dsd).Value;
                else
                    lastYearStr = "";
                if (!string.IsNullOrEmpty(lastYearStr))
                {
                    aMemo.SetFocus();
                    aMemo.Text = AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, lastYearStr);
                }
            }
        }


        [Borland.Delphi.TMethodAttribute(4u)]

        public static string GetConclusionOfRiskLabelCaption(TMetaClass Self)
        {
            // Builds a complete ownerless frame just to read one label caption, then frees it. The
            // two methods below do the same with Label6 and Label3.
            TMvSummaryReviewFrame Window_0 = new TMvSummaryReviewFrame(null);
            string Result = Window_0.Label8.Caption;
            Window_0.Free();
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]

        public static string GetSummationLabelCaption(TMetaClass Self)
        {
            TMvSummaryReviewFrame Window_0 = new TMvSummaryReviewFrame(null);
            string Result = Window_0.Label6.Caption;
            Window_0.Free();
            return Result;
        }

        [Borland.Delphi.TMethodAttribute(4u)]

        public static string GetMinutesLastYearLabelCaption(TMetaClass Self)
        {
            TMvSummaryReviewFrame Window_0 = new TMvSummaryReviewFrame(null);
            string Result = Window_0.Label3.Caption;
            Window_0.Free();
            return Result;
        }







        /// <summary>
        /// Designer fields are populated through the base constructor. The sub-frames and state are
        /// set later by InitGui.
        /// </summary>
        public TMvSummaryReviewFrame(System.ComponentModel.Component AOwner)
            : base(AOwner)
        {
        }



        // helpers

        private static void ShowNoErrorNoteMessage([System.Runtime.InteropServices.In] TMvSummaryReviewFrame Self)
        {
            // Looks up the navigation item for the error-notation summary model class under
            // "total-error" in the tree. The error message naming that item's caption is shown
            // only if the item is found; otherwise nothing is shown.
            MvNavigationTreeUnit.TItemMd ItemMd = MvNavigationTreeUnit.TMvFormItemMd.FindFormItemMd(MvNavigationTreeUnit.TMvFormItemMd.TMetaClass.Instance, MvModelUnit.TMd.ClassName(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.TMetaClass.Instance), "total-error", ((AuditStorageUnit.TAuditStorageUnit)(object)Self.FAppStorageUnit).GetTreeModel(true));
            if (ItemMd != null)
            {
                CYVEVIAMessagesUnit.TErrMsgKind ErrMsgKind = CYVEVIAMessagesUnit.TErrMsgKind.Error;
                int ErrMsgId = 56656;
                string aMsg = Borland.Vcl.Units.SysUtils.Format("Det finns ingen notering på sidan \"%s\" att hämta.", new object[] { ItemMd.Caption });
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(ErrMsgKind, ErrMsgId, aMsg, "", "");
            }
        }

        /// <summary>
        /// Takes ownership of the box: after writing its bold caption and indented value into the
        /// rich edit, it frees the box. Callers must not use the box afterwards.
        /// </summary>
        private static void AddCaptionValueBox(Borland.Vcl.TRichEdit aRichEdit, int FontSize, ReTypes.TCaptionValueBox aCaptionValueBox)
        {
            if (aCaptionValueBox != null)
            {
                // Add the Audit field caption to aRichEdit
                AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, FontSize, Borland.Vcl.TFontStyles.fsBold, aCaptionValueBox.Caption);
                // Add the Audit fields content part to aRichEdit
                AuditBasicUnit.TAuditBasic.AddStringInRichEdit(aRichEdit, FontSize, default(Borland.Vcl.TFontStyles), "   " + aCaptionValueBox.StrValue);
                aCaptionValueBox.Free();
            }
        }

        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TMvSummaryReviewFrame()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvSummaryReviewViewUnit.Units.MvSummaryReviewViewUnit).TypeHandle);
        }
    }
}
