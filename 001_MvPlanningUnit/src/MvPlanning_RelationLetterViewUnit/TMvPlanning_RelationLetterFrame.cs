/*
 * Hosts the relation letter form. InitGui binds the model view to the form's model, sizes the top
 * panel, colours the bottom panel, sets up the three checkboxes and finally reconnects them to the
 * view. GetHelpId uses the storage unit and model kept by InitGui and falls back to a fixed id.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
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
using ExternalDocumentUnit;
using global::MvPlanningUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using ColorStyleUnit;
using TopPanelFrameUnit;

namespace MvPlanning_RelationLetterViewUnit
{
    public partial class TMvPlanning_RelationLetterFrame : TFrame, IAuditViewGui
    {
        public TScrollBox BottomScrollBox;
        public TPanel BottomPanel;
        public TScrollBox ScrollBox1;
        public TPanel ConclusionPanel;
        public TShape Shape2;
        public TLabel ConclusionLabel;
        public TMvMemo MvMemo3;
        public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public TMvCheckBox AddToLetter_Conclusion_MvCheckBox;
        public TPanel MainTopPanel;
        public TView PlanningModelView;
        public TMvCheckBox AddToModified_Conclusion_MvCheckBox;

        internal TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Set by InitGui from its form model argument; GetHelpId passes it to the country-specific
        /// help lookup.
        /// </summary>
        internal TMvRelationLetterModel FFormData;
        internal TTopPanel_Frame TopPanel_Frame;

        public TMvPlanning_RelationLetterFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (TMvRelationLetterModel)(object)AuditFormMd;
            // AppStorageUnit must be a TAuditStorageUnit here, because the view takes its model
            // manager from it.
            PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
            // Connect the view to the right model
            PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();

            // Init main top panel
            TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
            // The top panel is built inside MainTopPanel, and the height returned by Init sizes it
            // before the frame is aligned to fill it.
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
            TopPanel_Frame.Align = TAlign.alClient;

            SelectFirst(); //Force TabOrder.

            BottomPanel.ParentBackground = false;
            BottomPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);

            TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox,
                AddToLetter_Conclusion_MvCheckBox,
                AddToModified_Conclusion_MvCheckBox);
            // Visibility follows TCompData's setting; the checkbox is still reconnected below
            // whether it is shown or not.
            AddToModified_Conclusion_MvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();

            // Runs last, once ModelManager and BaseAddress are set, so the checkboxes bind to the
            // view as it is now configured.
            Reconnect();
        }

        public void DoneGui()
        {
        }

        public string GetHelpId()
        {
            string CountryHelpID;
            if (((TAuditStorageUnit)(object)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData,
                    TControl.ClassName(this), 0,
                    out CountryHelpID)) return CountryHelpID;
            return "RelationLetter_MONITOR";
        }

        /// <summary>
        /// Rebinds the three report checkboxes to PlanningModelView. Because it is public, it can
        /// be called again after InitGui.
        /// </summary>
        public void Reconnect()
        {
            AddToLetter_Conclusion_MvCheckBox.ReconnectToView(PlanningModelView);
            Print_to_PM_Conclusion_MvCheckBox.ReconnectToView(PlanningModelView);
            AddToModified_Conclusion_MvCheckBox.ReconnectToView(PlanningModelView);
        }
    }
}
