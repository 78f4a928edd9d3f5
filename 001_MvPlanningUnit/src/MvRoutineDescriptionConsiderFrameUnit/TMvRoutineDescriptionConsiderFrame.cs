/*
 * Frame that shows and edits a routine-description consideration form. InitGui must run before
 * anything else: it stores the storage unit and form model, points MvView at the form's address
 * through the storage's model manager, creates the top panel, sets colours and fills the elements
 * rich edit from the conclusion-of-tests list. The event handlers then open modal editors for
 * memos and rich edits, or add last year's conclusion text to the memo. ChangeScale records the
 * scale ratio and keeps the rich edit content across scaling, and GetHelpId asks country-specific
 * settings for a help id, with a fixed fallback.
 */
namespace MvRoutineDescriptionConsiderFrameUnit
{
    using MvModelViewControlsUnit;
    using ColorStyleUnit;
    
    
    /// <summary>
    /// TMvRoutineDescriptionConsiderFrame
    /// </summary>
    [global::Borland.Delphi.TUnitNameAttribute("MvRoutineDescriptionConsiderFrameUnit")]
    public partial class TMvRoutineDescriptionConsiderFrame : global::Borland.Vcl.TFrame, global::AuditMvViewUnit.IAuditViewGui
    {
        
        public global::Borland.Vcl.TScrollBox ConsiderScrollBox;

        public global::Borland.Vcl.TPanel ConsPanel;

        public global::Borland.Vcl.TPanel ConsiderPanel;

        public global::Borland.Vcl.TLabel Label5;

        public global::Borland.Vcl.TShape Shape7;

        public global::Borland.Vcl.TLabel Label6;

        public global::Borland.Vcl.TShape Shape8;

        public global::MvModelViewControlsUnit.TMvMemo ConclusionMemo;

        public global::MvViewUnit.TView MvView;

        public global::Borland.Vcl.TPanel MainTopPanel;

        public global::Borland.Vcl.TRichEdit ElementsRichEdit;

        public global::MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;

        public global::MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;

        public global::MvModelViewControlsUnit.TMvLinkLabel GetPrevYears_Conclusion_MvLinkLabel;
        
        /// <summary>
        /// Ratio M / D from the most recent ChangeScale call; InitGui resets it to 1.
        /// </summary>
        internal double FScaleRatio;

        /// <summary>
        /// Set in InitGui. Handlers that read the storage unit or form model assume InitGui has
        /// already run.
        /// </summary>
        internal global::BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;

        internal global::MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel FFormData;

        /// <summary>
        /// Created in InitGui inside MainTopPanel.
        /// </summary>
        internal global::TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        
        /// <summary>
        /// Adds last year's value at conclusion-last-year to ConclusionMemo.
        /// </summary>
        public void GetPrevYears_Conclusion_MvLinkLabelClick(object Sender)
        {
            this.GetLastYearMemoText(this.ConclusionMemo, "conclusion-last-year");
        }
        
        /// <summary>
        /// Shared double-click handler. Sender must be a TMemo, or the cast throws. The modal
        /// editor allows editing only when the memo is enabled and not read-only, and the memo text
        /// changes only when CreateModal returns true.
        /// </summary>
        public void ElementMemoDblClick(object Sender)
        {
            global::Borland.Vcl.TMemo Memo;
            string Text;

            Memo = ((global::Borland.Vcl.TMemo)(Sender));
            Text = Memo.Text;
            if (global::MvMemoEditFormUnit.TMvMemoEditForm.CreateModal(global::MvMemoEditFormUnit.TMvMemoEditForm.jd.bqf, !Memo.ReadOnly && Memo.Enabled, ref Text))
            {
                Memo.Text = Text;
            }
        }
        
        /// <summary>
        /// Opens a modal editor on whichever rich edit raised the event.
        /// </summary>
        public void RichEditDblClick(object Sender)
        {
            global::MvRichEditFormUnit.TMvRichEditForm.CreateModal(global::MvRichEditFormUnit.TMvRichEditForm.jd.bqf, ((global::Borland.Vcl.TRichEdit)(Sender)));
        }
        
        /// <summary>
        /// M is cast to double before dividing, so M = 120 and D = 96 give 1.25 instead of the
        /// integer result 1. The rich edit content is saved to a temporary RTF stream before base
        /// scaling and loaded back afterwards, and the load helper also frees the stream.
        /// </summary>
        protected internal override void ChangeScale(int M, int D)
        {
            global::Borland.Vcl.TStream RtfStream;
            this.FScaleRatio = (((double)M / D));
            RtfStream = global::ScaleUtilsUnit.TScaleUtils.SaveTempRtf(global::ScaleUtilsUnit.TScaleUtils.he.bok, ElementsRichEdit);
            base.ChangeScale(M, D);
            global::ScaleUtilsUnit.TScaleUtils.LoadTempRtfAndFreeStream(global::ScaleUtilsUnit.TScaleUtils.he.bok, ElementsRichEdit, RtfStream);
        }

        /// <summary>
        /// Looks up the routine description model at /root/years[1]/ with this form's Id and reads
        /// the string model at aAddress. If the year model is missing, the memo is left alone; a
        /// missing sub-model counts as empty text; a sub-model that is not a TStrMd makes the cast
        /// throw.
        /// </summary>
        public void GetLastYearMemoText(global::MvModelViewControlsUnit.TMvMemo aMemo, string aAddress)
        {
            global::MvModelUnit.TMd LastYearModel;
            string LastYearMsg;

            LastYearModel = global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, this.FAppStorageUnit, "/root/years[1]/", this.FFormData.Id);
            if (LastYearModel != null)
            {
                LastYearModel = LastYearModel.GetModelWithAddress(aAddress);
                if (LastYearModel != null)
                {
                    LastYearMsg = ((global::MvModelUnit.TStrMd)(LastYearModel)).Value;
                }
                else
                {
                    LastYearMsg = "";
                }
                // The result of comparing with the empty string decides whether there is text to
                // add. Focus moves to the memo before its text is changed.
                if (!(global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LastYearMsg, "") == 0))
                {
                    aMemo.SetFocus();
                    aMemo.Text = global::AuditBasicUnit.TAuditBasic.AddTextToMemoText(aMemo.Text, LastYearMsg);
                }
            }
        }
        
        /// <summary>
        /// Order matters here. FFormData must be set before BaseAddress is taken from it, and
        /// ModelManager and BaseAddress must both be set before GetModel("") gives the top panel
        /// its model. AppStorageUnit must be a TAuditStorageUnit and AuditFormMd a
        /// TMvRoutineDescriptionConsiderModel, or the casts throw.
        /// </summary>
        public void InitGui(global::Borland.Vcl.TWinControl ParentGui, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            this.FScaleRatio = 1;
            this.FAppStorageUnit = AppStorageUnit;
            this.FFormData = ((global::MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel)(AuditFormMd));
            this.MvView.ModelManager = ((((global::AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit))).ModelManager);
            this.MvView.BaseAddress = this.FFormData.GetAddress().GetAsString();
            this.TopPanel_Frame = new global::TopPanelFrameUnit.TTopPanel_Frame(this.MainTopPanel);
            this.TopPanel_Frame.Init(this.FAppStorageUnit, this.MvView.GetModel(""), true);
            this.ConsiderScrollBox.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            this.ConsiderScrollBox.ParentColor = false;
            this.ElementsRichEdit.Color = global::ColorStyleUnit.TColorStyle.GetDisabledColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            this.ConsiderPanel.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            global::PostConnectionUnit.IFormMemoList ListFromAddress;
            // The elements rich edit is filled from the conclusion-of-tests list, read with an
            // empty address argument.
            ListFromAddress = global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionConclusionOfTestsAndObservations(global::MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, this.FAppStorageUnit, "");
            ListFromAddress.FillControl(this.ElementsRichEdit, 8, true);
        }
        
        public void DoneGui()
        {
        }
        
        /// <summary>
        /// Asks the country-specific settings for a help id for this form and this frame's class
        /// name. When none is given, the fixed RoutineDescriptionConsider_MONITOR id is returned.
        /// </summary>
        public string GetHelpId()
        {
            string HelpID;
            if (((global::AuditStorageUnit.TAuditStorageUnit)(this.FAppStorageUnit)).CountrySpecific.GetFormHelpId(this.FFormData,
                    this.GetType().Name, 0, out HelpID))
            {
                return HelpID;
            }
            else
            {
                return "RoutineDescriptionConsider_MONITOR";
            }
        }
        
        /// <summary>
        /// Forces the unit-level class constructor to run before this frame class is used.
        /// </summary>
        static TMvRoutineDescriptionConsiderFrame()
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvRoutineDescriptionConsiderFrameUnit.Units.MvRoutineDescriptionConsiderFrameUnit).TypeHandle);
        }
        
        public TMvRoutineDescriptionConsiderFrame(global::System.ComponentModel.Component AOwner) : 
                base(AOwner)
        {
        }
    }
}
