/*
 * Frame for the head part of a diagram analysis form. InitGui stores the storage and form model
 * and creates the top panel and form checklist subframes inside their host panels. It then binds
 * Diagram_AnalysisHeadView to the diagram analysis model's address, applies colours and sets up
 * the three report checkboxes. GetHelpId takes a help id from country-specific settings or derives
 * one from the form Id.
 */
using System.Resources;
using Borland.Delphi;
using Borland.Vcl;

namespace MvDiagram_AnalysisHeadFrameUnit
{
    /// <summary>
    /// Class TMvDiagram_AnalysisHeadFrame.</summary>
    [global::Borland.Delphi.TUnitName("MvDiagram_AnalysisHeadFrameUnit")]
    public partial class TMvDiagram_AnalysisHeadFrame : global::Borland.Vcl.TFrame, global::AuditMvViewUnit.IAuditViewGui
    {
        public global::Borland.Vcl.TPanel BasePanel;
        public global::Borland.Vcl.TScrollBox BottomScrollBox;
        public global::Borland.Vcl.TPanel Description_Panel;
        public global::Borland.Vcl.TPanel DescriptionMemo_Panel;
        public global::Borland.Vcl.TShape Shape1;
        public global::Borland.Vcl.TLabel Label1;
        public global::MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
        public global::MvViewUnit.TView Diagram_AnalysisHeadView;
        public global::Borland.Vcl.TPanel MainTopPanel;
        public global::MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public global::MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
        public global::Borland.Vcl.TPanel FormCheckList_Panel;
        public global::MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
        internal global::BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal global::MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model FFormData;
        internal global::FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
        internal global::TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
        /// <summary>
        /// Creates both subframes with MainTopPanel and FormCheckList_Panel as their owners.
        /// InitGui calls this before using either subframe, and each InitGui call creates a new
        /// pair.
        /// </summary>
        internal void init()
        {
            TopPanel_Frame = new global::TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
            FormCheckList_Frame = new global::FormCheckListFrameUnit.TFormCheckList_Frame(FormCheckList_Panel);
        }
        /// <summary>
        /// Always returns true.
        /// </summary>
        internal global::System.Boolean FilterNavigationKeys()
        {
            var result = default(global::System.Boolean);
            result = true;
            return result;
        }

        public void InitGui(global::Borland.Vcl.TWinControl ParentGui, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, global::AuditFormMdUnit.TAuditFormMd AuditFormMd)
        {
            FAppStorageUnit = AppStorageUnit;
            FFormData = (global::MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model)AuditFormMd;
            init();
            Diagram_AnalysisHeadView.ModelManager = ((global::AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).ModelManager;
            // The base address comes from the model returned by GetDiagram_AnalysisModel, not from
            // the head model itself, so the view resolves its fields under that diagram analysis
            // model.
            Diagram_AnalysisHeadView.BaseAddress = FFormData.GetDiagram_AnalysisModel().GetAddress().GetAsString();
            // ParentBackground is turned off so that the panel paints its own Color instead of its
            // parent's background.
            BasePanel.ParentBackground = false;
            BasePanel.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            MainTopPanel.Color = global::ColorStyleUnit.TColorStyle.GetTopPanelColor(global::ColorStyleUnit.TColorStyle.hg.bom);
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, Diagram_AnalysisHeadView.GetModel(""), true);
            TopPanel_Frame.Align = global::Borland.Vcl.TAlign.alClient;
            // The checklist subframe is initialised with the form model's ItemMd, not with a model
            // from the view.
            FormCheckList_Frame.Init(FAppStorageUnit, FFormData.ItemMd);
            // SetCbCaption sets the captions of all three checkboxes. Only the third checkbox's
            // visibility depends on GetShowThirdCBAddToModified.
            global::CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
            AddToModifiedMvCheckBox.Visible = global::CompDataUnit.TCompData.GetShowThirdCBAddToModified();
        }

        public void DoneGui()
        {
        }

        /// <summary>
        /// A country-specific help id comes first. Otherwise, "TELLANEXDiagramTop" is returned when
        /// __n5c13c701d68c16d38d30a747 returns 0 for the form Id against "graph-head" or
        /// "graph-conclusion-head". Any other form gets null, the default for a string.
        /// </summary>
        public global::System.String GetHelpId()
        {
            var result = default(global::System.String);
            var Id = default(global::System.String);
            if (((global::AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, this.ClassName(), 0, out Id))
                result = Id;
            else if (global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FFormData.Id, "graph-head") == 0 || global::Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FFormData.Id, "graph-conclusion-head") == 0)
                result = "TELLANEXDiagramTop";
            return result;
        }
        public TMvDiagram_AnalysisHeadFrame(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }
}
