/*
 * Frame that shows the other-information top form and implements IAuditViewGui. InitGui must run
 * first. It stores the storage unit and model, binds the view to the model manager and the model's
 * address, and creates the top-panel and checklist sub-frames inside their panels. It then sizes
 * and colours the panels and sets the checkbox and label captions. DoneGui frees the two
 * sub-frames that InitGui created. GetHelpId asks the country-specific storage for a help id and
 * falls back to a fixed one.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using AuditFormMdUnit;
using AuditMvViewUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using ColorStyleUnit;
using CompDataUnit;
using FormCheckListFrameUnit;
using MvModelUnit;
using MvModelViewControlsUnit;
using MvOtherInformationTopUnit;
using MvViewUnit;
using TopPanelFrameUnit;

namespace MvOtherInformationTopFrameUnit
{
	[Borland.Delphi.TUnitName("MvOtherInformationTopFrameUnit")]
	public partial class TMvOtherInformationTopFrame : Borland.Vcl.TFrame, AuditMvViewUnit.IAuditViewGui
	{
		public Borland.Vcl.TPanel BasePanel;
		public Borland.Vcl.TPanel FormCheckList_Panel;
		public Borland.Vcl.TScrollBox BottomScrollBox;
		public Borland.Vcl.TPanel Description_Panel;
		public Borland.Vcl.TPanel DescriptionMemo_Panel;
		public Borland.Vcl.TShape Shape1;
		public Borland.Vcl.TLabel Label1;
		public MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
		public MvViewUnit.TView OtherInformationTopView;
		public Borland.Vcl.TPanel MainTopPanel;
		public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
		public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
		public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
		/// <summary>
		/// These fields stay null until InitGui assigns them; GetHelpId and DoneGui depend on them.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		internal MvOtherInformationTopUnit.TMvOtherInformationTopModel FFormData;
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
		internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
		
		public void InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
		{
			FAppStorageUnit = AppStorageUnit;
			// A hard cast, so InitGui only accepts a TMvOtherInformationTopModel.
			FFormData = (MvOtherInformationTopUnit.TMvOtherInformationTopModel) AuditFormMd;
			OtherInformationTopView.ModelManager = ((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).ModelManager;
			// The view is bound here, so the GetModel("") call passed to TopPanel_Frame.Init below
			// reads through this binding.
			OtherInformationTopView.BaseAddress = FFormData.GetAddress().GetAsString();
			TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
			FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(FormCheckList_Panel);
			BasePanel.ParentBackground = false;
			BasePanel.Color = ColorStyleUnit.TColorStyle.GetMainPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			MainTopPanel.Color = ColorStyleUnit.TColorStyle.GetTopPanelColor(ColorStyleUnit.TColorStyle.hg.bom);
			// The panel height is whatever Init returns, and the frame is then aligned to fill
			// that panel.
			MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, OtherInformationTopView.GetModel(""), true);
			TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
			FormCheckList_Frame.Init(FAppStorageUnit, FFormData.ItemMd);
			CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetterMvCheckBox, AddToModifiedMvCheckBox);
			CompDataUnit.TCompData.SetConclusionMemoCaption(Label1);
			// The third checkbox is shown only when the company data setting asks for it; the
			// other two stay visible.
			AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
		}
		
		public void DoneGui()
		{
			// Pairs with InitGui, which created both frames this method frees.
			TopPanel_Frame.Free();
			FormCheckList_Frame.Free();
		}
		
		public string GetHelpId()
		{
			string HelpId;
			// GetType().Name passes the runtime class name, so a subclass is looked up under its
			// own name. When no id is found, the fixed fallback is returned.
			if (((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0, out HelpId))
				return HelpId;
			else
				return "Startplanninghead_MONITOR";
		}
		
		public TMvOtherInformationTopFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		static TMvOtherInformationTopFrame()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvOtherInformationTopFrameUnit.Units.MvOtherInformationTopFrameUnit).TypeHandle);
		}
	}
}
