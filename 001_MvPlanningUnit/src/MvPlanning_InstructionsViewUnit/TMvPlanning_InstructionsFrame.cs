/*
 * Hosts the instructions planning form: InitGui wires the model view to the form's model and
 * prepares the top panel, colours and checkboxes. The instructions model also creates this frame
 * on its own, without InitGui, to read AnnotationsLabel's caption for reports. GetHelpId reads the
 * storage unit and model kept by InitGui, with a fixed id as fallback.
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

namespace MvPlanning_InstructionsViewUnit
{
	public partial class TMvPlanning_InstructionsFrame : TFrame, IAuditViewGui
	{
        public TScrollBox BottomScrollBox;
        public TPanel BottomPanel;
        public TScrollBox ScrollBox1;
        public TShape Shape6;
        public TLabel AnnotationsLabel;
        public TShape Shape1;
        public TShape Shape2;
        public TLabel Label1;
        public TLabel Label2;
        public TMvMemo MvMemo1;
        public TMvMemo MvMemo3;
        public TMvMemo MvMemo4;
        public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
        public TMvCheckBox AddToLetterMvCheckBox;
        public TPanel MainTopPanel;
        public TView PlanningModelView;
        public TMvCheckBox AddToModifiedMvCheckBox;

        internal TBaseAppStorageUnit FAppStorageUnit;
        /// <summary>
        /// Cast from InitGui's form model, so passing any other model type throws at that cast.
        /// </summary>
        internal TMvInstructionsPlanningModel FFormData;
        internal TTopPanel_Frame TopPanel_Frame;

        public TMvPlanning_InstructionsFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

		public void InitGui(TWinControl ParentGui, TBaseAppStorageUnit AppStorageUnit, TAuditFormMd AuditFormMd)
		{
            FAppStorageUnit = AppStorageUnit;
            FFormData = (TMvInstructionsPlanningModel)(object)AuditFormMd;
            PlanningModelView.ModelManager = (FAppStorageUnit as TAuditStorageUnit).ModelManager;
            // Connect the view to the right model
            PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();

            // Init main top panel
            TopPanel_Frame = new TTopPanel_Frame(MainTopPanel);
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
            TopPanel_Frame.Align = TAlign.alClient;

            // Both panels stop inheriting the parent background, and the bottom panel then takes
            // the main panel colour from TColorStyle.
            MainTopPanel.ParentBackground = false;
            BottomPanel.ParentBackground = false;
            BottomPanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);

            SelectFirst(); //Force TabOrder.

            // The language here comes from the application's active storage unit, not from the
            // AppStorageUnit argument. When it equals "nor" in any letter case, MvMemo1 shows its
            // hint.
            if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
                MvMemo1.ShowHint = true;
            TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
            AddToModifiedMvCheckBox.Visible = TCompData.GetShowThirdCBAddToModified();
        }


		public void DoneGui()
		{
		}

		public string GetHelpId()
		{
		    string CountryHelpID;
		    // When the country-specific lookup returns true its id wins; otherwise the fixed
		    // instructions id is returned.
		    if (((TAuditStorageUnit)(object) FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData,
		            TControl.ClassName(this), 0, out CountryHelpID))
		        return CountryHelpID;
		    return "InstructionsPlanning_MONITOR";
		}


	}
}
