/*
 * Frame for the events-and-observations page that binds the observations memo and its three flags
 * to a TMvEventsAndObservationsPlanning2Model through PlanningModelView. InitGui must run before
 * GetHelpId, because GetHelpId reads the storage unit and form model that InitGui stores. The
 * model side also creates this frame with a null owner just to read ConclusionLabel's caption, and
 * it never calls InitGui.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvModelUnit.Units;
using MvModelViewControlsUnit;
using MvModelViewControlsUnit.Units;
using MvPlanningUnit;
using MvPlanningUnit.Units;
using MvViewUnit;
using MvViewUnit.Units;

namespace MvPlanning_EventsAndObservationsPlanning2ViewUnit {
	public partial class TMvPlanning_EventsAndObservationsPlanning2Frame : TFrame, AuditMvViewUnit.IAuditViewGui
	{
		public TScrollBox BottomScrollBox;
		public TPanel BottomPanel;
		public TScrollBox ScrollBox1;
		public TPanel ConclusionPanel;
		public TShape Shape2;
		public TLabel ConclusionLabel;
		public TMvMemo ConclusionMvMemo;
		public TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
		public TMvCheckBox AddToLetter_Conclusion_MvCheckBox;
		public TPanel MainTopPanel;
		public TView PlanningModelView;
		public TMvCheckBox AddToMidified_Conclusion_MvCheckBox;
		
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		internal TMvEventsAndObservationsPlanning2Model FFormData;
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;

	    public void InitGui(TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
		{
			FAppStorageUnit = AppStorageUnit;
			// This cast and the storage-unit casts below throw InvalidCastException if the objects
			// passed in are of other types.
			FFormData = (TMvEventsAndObservationsPlanning2Model)(AuditFormMd);
			PlanningModelView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).ModelManager;
			PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();
			TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
            // The value returned by the top panel's Init becomes MainTopPanel's height, and only
            // after that is the top panel aligned to fill it.
            MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
			TopPanel_Frame.Align = TAlign.alClient;
			
			SelectFirst();
			// ParentBackground is cleared so that the Color set next is painted instead of the
			// parent's background.
			BottomPanel.ParentBackground = false;
			BottomPanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.ScopeSelector);

			CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox,AddToLetter_Conclusion_MvCheckBox,AddToMidified_Conclusion_MvCheckBox);


		    AddToMidified_Conclusion_MvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
		}

		public void DoneGui()
		{
		}

		public string GetHelpId()
		{
			string Localization;
			// Falls back to a fixed help id when the country-specific lookup returns false.
			if (((AuditStorageUnit.TAuditStorageUnit)(FAppStorageUnit)).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out Localization))
				return Localization;
			else return "EventsAndObservationsPlanning2_MONITOR";
		}

		public TMvPlanning_EventsAndObservationsPlanning2Frame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
