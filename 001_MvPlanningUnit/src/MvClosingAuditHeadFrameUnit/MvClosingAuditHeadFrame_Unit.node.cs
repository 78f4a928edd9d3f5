/*
 * Builds the closing audit head screen: a top panel frame above a checklist frame, both bound to
 * one view of the form's data. InitGui connects ClosingAuditView to the storage's model manager at
 * the form's address, creates the two child frames and sizes them to their placeholder panels. It
 * then initialises the two child frames with the storage unit and the model data. DoneGui frees
 * the child frames, so it needs InitGui to have created them. GetHelpId asks the country-specific
 * settings for a help id and otherwise returns a fixed one.
 */
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;
using MvClosingAuditCheckListUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using TopPanelFrameUnit;
using ColorStyleUnit;
using BaseAppStorageUnit;

namespace MvClosingAuditHeadFrameUnit
{
	[Borland.Delphi.TUnitName(@"MvClosingAuditHeadFrameUnit")]
	public partial class TMvClosingAuditHeadFrame : Borland.Vcl.TFrame, IAuditViewGui
	{
		public Borland.Vcl.TPanel BasePanel;
		public Borland.Vcl.TPanel FormCheckList_Panel;
		public Borland.Vcl.TScrollBox BottomScrollBox;
		public Borland.Vcl.TPanel Description_Panel;
		public Borland.Vcl.TPanel DescriptionMemo_Panel;
		public Borland.Vcl.TShape Shape1;
		public Borland.Vcl.TLabel Label1;
		public MvModelViewControlsUnit.TMvMemo DescriptionTextMvMemo;
		public MvViewUnit.TView ClosingAuditView;
		public Borland.Vcl.TPanel MainTopPanel;
		public MvModelViewControlsUnit.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
		public MvModelViewControlsUnit.TMvCheckBox AddToLetterMvCheckBox;
		public MvModelViewControlsUnit.TMvCheckBox AddToModifiedMvCheckBox;
		/// <summary>
		/// Storage unit from InitGui. It is cast to TAuditStorageUnit for the model manager and the
		/// help lookup, so it must be one.
		/// </summary>
		internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		/// <summary>
		/// Form model from InitGui, cast to TMvClosingAuditHeadModel. Its address becomes the
		/// view's base address, and its ItemMd feeds the checklist frame.
		/// </summary>
		internal MvClosingAuditCheckListUnit.TMvClosingAuditHeadModel FFormData;
		internal FormCheckListFrameUnit.TFormCheckList_Frame FormCheckList_Frame;
		internal TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
		
		// procedure TMvClosingAuditHeadFrame.InitGui(ParentGui: TWinControl; AppStorageUnit: BaseAppStorageUnit.TBaseAppStorageUnit; AuditFormMd: AuditFormMdUnit.TAuditFormMd);
		public void/* procedure */ InitGui(Borland.Vcl.TWinControl ParentGui, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, AuditFormMdUnit.TAuditFormMd AuditFormMd)
		{
			/* with */FAppStorageUnit = AppStorageUnit;
			FFormData = ((MvClosingAuditCheckListUnit.TMvClosingAuditHeadModel)(AuditFormMd));
			// The model manager and base address must be set before any GetModel call on the view,
			// because the top panel reads the root model "" from it.
			ClosingAuditView.ModelManager = (FAppStorageUnit as AuditStorageUnit.TAuditStorageUnit).ModelManager;
			ClosingAuditView.BaseAddress = FFormData.GetAddress().GetAsString();
			TopPanel_Frame = new TopPanelFrameUnit.TTopPanel_Frame(this);
			/* with */TopPanel_Frame.BoundsRect = MainTopPanel.BoundsRect;
			/* with */TopPanel_Frame.Parent = MainTopPanel;
			/* with */TopPanel_Frame.Visible= true;
			FormCheckList_Frame = new FormCheckListFrameUnit.TFormCheckList_Frame(this);
			/* with */FormCheckList_Frame.BoundsRect = FormCheckList_Panel.BoundsRect;
			/* with */FormCheckList_Frame.Parent = FormCheckList_Panel;
			/* with */FormCheckList_Frame.Visible= true;
			/* with */BasePanel.ParentBackground = false;
			/* with */BasePanel.Color = TColorStyle.GetMainPanelColor(TColorStyle.hg.bom);
			/* with */MainTopPanel.Color = TColorStyle.GetTopPanelColor(TColorStyle.hg.bom);
			/* with */MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, ClosingAuditView.GetModel(""), true);
			/* with */TopPanel_Frame.Align = Borland.Vcl.TAlign.alClient;
			FormCheckList_Frame.Init(FAppStorageUnit, FFormData.ItemMd);
			CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox,AddToLetterMvCheckBox,AddToModifiedMvCheckBox);
			// The third checkbox is shown only when TCompData allows it.
			AddToModifiedMvCheckBox.Visible = CompDataUnit.TCompData.GetShowThirdCBAddToModified();
		}
		
		/* public procedure DoneGui; */
		public void/* procedure */ DoneGui()
		{
			// Frees the child frames created in InitGui. If InitGui has not run, both fields are
			// still null.
			TopPanel_Frame.Free();
			FormCheckList_Frame.Free();
		}
		
		/* public function GetHelpId: string; */
		public string/* function */ GetHelpId()
		{
			string Result = default(string);
			// The country-specific lookup is tried first, with the form data and this class's
			// runtime name. If it reports no id, the fixed "ClosingAuditHead_MONITOR" is returned.
			if (((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).CountrySpecific.GetFormHelpId(FFormData, GetType().Name, 0 , out Result))
			return Result;
			else
			return "ClosingAuditHead_MONITOR";
		}
		
		public TMvClosingAuditHeadFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
	}
	
}

namespace MvClosingAuditHeadFrameUnit.Units
{
	[Borland.Delphi.TUnitName(@"MvClosingAuditHeadFrameUnit")]
	public partial class MvClosingAuditHeadFrameUnit
	{
		
		
	}
}
