/*
 * Hosts the engagement letter form. InitGui binds the frame's model view to the form's model,
 * builds the top panel, colours the bottom panel and sets the checkbox captions and visibility.
 * Two link labels open fixed documents in a browser, and their panel shows for only one local
 * language. GetHelpId depends on the storage unit and model stored by InitGui, so InitGui must run
 * first.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using AuditBasicUnit;
using AuditFormMdUnit;
using AuditMvViewUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Delphi.Forms;
using Borland.Delphi.Graphics;
using Borland.Delphi.SysUtils;
using Borland.Vcl;
using CompDataUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using ColorStyleUnit;
using TopPanelFrameUnit;
using MvPlanningUnit;

namespace MvPlanning_EngagementLetterViewUnit
{
    public partial class TMvPlanning_EngagementLetterFrame : TFrame, IAuditViewGui
    {
        public TScrollBox BottomScrollBox;
        public TPanel BottomPanel;
        public TScrollBox ScrollBox1;
        public TPanel ConclusionPanel;
        public TLabel ConclusionLabel;
        public TShape Shape2;
        public TMvMemo ConclusionMvMemo;
        public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public TMvCheckBox AddToLetter_Conclusion_MvCheckBox;
        public TPanel MainTopPanel;
        public TView PlanningModelView;
        public TPanel Link_Panel;
        public TMvLinkLabel MvLinkLabel1;
        public TMvLinkLabel MvLinkLabel3;
        public TMvCheckBox AddToModifiedMvCheckBox;

        /// <summary>
        /// Kept from InitGui for GetHelpId; both methods cast it to TAuditStorageUnit, so it must
        /// be one.
        /// </summary>
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TMvEngagementLetterModel FFormData;
        internal TTopPanel_Frame TopPanel_Frame;

        public TMvPlanning_EngagementLetterFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        public void MvLinkLabel1Click(object Sender)
        {
            // Hands a fixed document address to the shared browser launcher; the sender is
            // ignored.
            TAuditBasic.HTMLBrowserLauncher(
                "http://www.faronline.se/filer/Dokument/Mallar-och-checklistor/Allmanna_villkor_om_revision.pdf");
        }

        public void MvLinkLabel3Click(object Sender)
        {
            TAuditBasic.HTMLBrowserLauncher(
                "http://www.faronline.se/filer/Dokument/Mallar-och-checklistor/Allmanna_villkor_om_radgivningstjanster.pdf");
        }

        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (TMvEngagementLetterModel)(object)AuditFormMd;
            // ModelManager is set before BaseAddress, and both are set before the top panel asks
            // the view for its model with an empty address.
            PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
            // Connect the view to the right model
            PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();

            // Init main top panel
            TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
            // Init returns the height the top panel needs, which sizes MainTopPanel before the
            // frame is aligned to fill it.
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
            TopPanel_Frame.Align = TAlign.alClient;

            SelectFirst(); //Force TabOrder.

            // AnsiSameText ignores case, so a local language of "SVE" also shows the link panel.
            Link_Panel.Visible = Borland.Vcl.Units.SysUtils.AnsiSameText(((TAuditStorageUnit)(object)FAppStorageUnit).LocalLanguage, "sve");

            BottomPanel.ParentBackground = false;
            BottomPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);

            TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox,
                AddToLetter_Conclusion_MvCheckBox,
                AddToModifiedMvCheckBox);
            // The third checkbox is shown only when TCompData says so; its caption is set above
            // either way.
            AddToModifiedMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
        }

        public void DoneGui()
        {
        }

        public string GetHelpId()
        {
            string CountryHelpID;
            // The country-specific lookup gets first say, keyed by the model, this frame's class
            // name and 0; the fixed id is used only when it returns false.
            if (((TAuditStorageUnit)(object)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData,
                    TControl.ClassName(this), 0, out CountryHelpID))
                return CountryHelpID;
            return "EngagementLetter_MONITOR";
        }
    }
}
