/*
 * Shows a key ratio summary review as a top panel frame inside MainTopPanel and a key ratio frame
 * inside BottomScrollBox. InitGui stores the storage unit and form model, creates both child
 * frames, runs Init and then applies colors. Init binds KeyRatioSummaryReviewModelView to the
 * storage unit's model manager and the summary model's address, then initializes both frames
 * against that view. GetHelpId asks the country-specific settings for a help id and falls back to
 * a fixed one.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using MvViewUnit;
using MvKeyRatioSummaryReviewUnit;
using BaseAppStorageUnit;
using TopPanelFrameUnit;
using KeyRatioFrameUnit;
using AuditMvViewUnit;
using AuditFormMdUnit;
using ColorStyleUnit;
using AuditStorageUnit;
using AuditAppUnit;

namespace MvKeyRatioSummaryReviewViewUnit
{
    [TUnitName("MvKeyRatioSummaryReviewViewUnit")]
    public partial class TMvKeyRatioSummaryReviewFrame : TFrame, IAuditViewGui
    {
        public TScrollBox BottomScrollBox;
        public TView KeyRatioSummaryReviewModelView;
        public TPanel MainTopPanel;
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TMvKeyRatioSummaryReviewModel FFormData;
        internal TTopPanel_Frame TopPanel_Frame;
        internal TKeyRatio_Frame KeyRatioPanelFrame;

        public TMvKeyRatioSummaryReviewFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        internal void Init()
        {
            {
                // ModelManager and BaseAddress are set first because GetModel below and
                // KeyRatioPanelFrame.Init both work through this view. The cast throws an
                // InvalidCastException if the storage unit is not a TAuditStorageUnit.
                KeyRatioSummaryReviewModelView.ModelManager = ((TAuditStorageUnit)FAppStorageUnit).ModelManager;
                KeyRatioSummaryReviewModelView.BaseAddress = FFormData.GetKeyRatioSummaryModel().GetAddress().GetAsString();
                MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, KeyRatioSummaryReviewModelView.GetModel(""), true);
                TopPanel_Frame.Align = TAlign.alClient;
                KeyRatioPanelFrame.Parent = BottomScrollBox;
                KeyRatioPanelFrame.Init(FAppStorageUnit, KeyRatioSummaryReviewModelView, true);
                // Set after KeyRatioPanelFrame.Init so the scroll range matches the frame's height
                // as Init leaves it.
                BottomScrollBox.VertScrollBar.Range = KeyRatioPanelFrame.Height;
            }
        }

        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (TMvKeyRatioSummaryReviewModel)AuditFormMd;
            TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
            TopPanel_Frame.Parent = MainTopPanel;
            KeyRatioPanelFrame = new TKeyRatio_Frame(BottomScrollBox);
            // Init must run after the fields are set and both child frames are created, because it
            // uses each of them.
            this.Init();
            this.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
            MainTopPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.hg.bom);
            BottomScrollBox.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
        }

        public void DoneGui()
        {
        }

        public System.String GetHelpId()
        {
            string HelpId;
            // Returns the id from GetFormHelpId when it reports success, otherwise the fixed
            // fallback id.
            if (((TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.ClassName(), 0, out HelpId))
                return HelpId;
            else
                return "ErrorNotationSummary_MONITOR";
        }
    }
}
