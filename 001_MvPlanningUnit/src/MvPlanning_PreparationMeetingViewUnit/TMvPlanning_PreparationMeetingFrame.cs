/*
 * Shows and edits the preparation meeting page: two text sections with their include check boxes,
 * a top panel, and a checklist frame that can take the place of the significant-events memo.
 * InitGui must run first, since it stores the storage unit and form data and points the model view
 * at the form's address. It then calls Init, which builds the checklist from those values. The
 * use-checklist handler switches between memo and checklist and resizes their panel, and
 * ChangeScale keeps the checklist's endless control as wide as the scaled memo.
 */
using aq = global::AuditFormMdUnit;
using at = global::AuditMvViewUnit;
using av = global::AuditReportGeneratorUnit;
using aw = global::AuditStorageUnit;
using bd = global::Borland.Delphi.Units.System;
using px = global::MvViewUnit;
using pz = global::MvModelUnit;
using pf = global::MvModelViewControlsUnit;
using rt = global::ReTypes;

using System;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;

namespace MvPlanning_PreparationMeetingViewUnit
{
	[global::Borland.Delphi.TUnitName("MvPlanning_PreparationMeetingViewUnit")]
	public partial class TMvPlanning_PreparationMeetingFrame : TFrame, at.IAuditViewGui
	{
		public TScrollBox BottomScrollBox;
		
		public TPanel BottomPanel;
		
		public TScrollBox ScrollBox1;
		
		public TPanel SignificantPanel;
		
		public TShape Shape1;
		
		public TLabel SignificantLabel;
		
		public pf.TMvMemo SignificantMvMemo;
		
		public pf.TMvCheckBox Print_to_PM_Significant_MvCheckBox;
		
		public pf.TMvCheckBox AddToLetter_Significant_MvCheckBox;
		
		public TPanel ConclusionPanel;
		
		public TShape Shape2;
		
		public TLabel ConclusionLabel;
		
		public pf.TMvMemo ConclusionMvMemo;
		
		public pf.TMvCheckBox Print_to_PM_Conclusion_MvCheckBox;
		
		public pf.TMvCheckBox AddToLetter_Conclusion_MvCheckBox;
		
		public TPanel MainTopPanel;
		
		public px.TView PlanningModelView;
		
		public TPanel Panel7;
		
		public pf.TMvCheckBox UseSignificantCheckListMvCheckBox;
		
		public pf.TMvCheckBox AddToModified_Significant_MvCheckBox;
		
		public pf.TMvCheckBox AddToMidified_Conclusion_MvCheckBox;
		
		/// <summary>
		/// Last scale factor applied by ChangeScale; InitGui resets it to 1.
		/// </summary>
		internal double FScaleRatio;
		
		internal global::BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
		
		internal global::MvPlanningUnit.TMvPreparationMeetingModel FFormData;
		
		internal global::TopPanelFrameUnit.TTopPanel_Frame TopPanel_Frame;
		
		/// <summary>
		/// Created by Init with this frame as owner; null before that, which ChangeScale checks
		/// before touching it.
		/// </summary>
		internal global::GenericCheckListFrameUnit.TGenericCheckListFrame FSignificantCheckList;
		
		public void UseSignificantCheckListMvCheckBoxClick(object Sender)
		{
			// The memo shows when the box is unchecked, and the checklist shows when it is
			// checked.
			SignificantMvMemo.Visible = !UseSignificantCheckListMvCheckBox.Checked;
			if (FSignificantCheckList != null)
			{
				FSignificantCheckList.Visible = UseSignificantCheckListMvCheckBox.Checked;
			}
			// With the memo shown the panel is 55 pixels taller than the memo, so a 100-pixel memo
			// gives 155; otherwise it takes the checklist's height.
			SignificantPanel.Height = global::Borland.Vcl.Units.Math.IfThen(SignificantMvMemo.Visible, SignificantMvMemo.Height + 55, FSignificantCheckList.Height);
		}
		
		protected internal override void ChangeScale(int M, int D)
		{
			// Recorded before the base call; for example M = 120 and D = 96 give 1.25.
			FScaleRatio = M / (double)D;
			base.ChangeScale(M, D);
			if (FSignificantCheckList != null)
			{
				// Runs after the base call, so the endless control is sized to the memo's already
				// scaled width.
				global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.jc.bqe, FSignificantCheckList.ChecklistMvEndless, SignificantMvMemo.Width, 0);
			}
		}
		
		public void Init()
		{
			// Any earlier checklist frame is freed through a local copy and the field is cleared,
			// so calling Init again replaces the frame instead of adding a second one.
			object OldCheckList = FSignificantCheckList;
			global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldCheckList);
			FSignificantCheckList = OldCheckList as global::GenericCheckListFrameUnit.TGenericCheckListFrame;
			FSignificantCheckList = new global::GenericCheckListFrameUnit.TGenericCheckListFrame(this);
			FSignificantCheckList.Align = TAlign.alTop;
			FSignificantCheckList.Name = "SignificantCheckListFrame";
			FSignificantCheckList.Parent = SignificantPanel;
			FSignificantCheckList.Top = SignificantMvMemo.Top;
			FSignificantCheckList.Left = SignificantMvMemo.Left + 10;
			FSignificantCheckList.Height = SignificantMvMemo.Height + 50;
			FSignificantCheckList.Width = 850;
			global::ControlUtilsUnit.TCtrlUtils.UpdateEndlessControlWidth(global::ControlUtilsUnit.TCtrlUtils.jc.bqe, FSignificantCheckList.ChecklistMvEndless, SignificantMvMemo.Width, 0);
			// Binds the checklist to the "significant-checklist" model registered by the form's
			// model, through the view set up in InitGui.
			FSignificantCheckList.Init(FAppStorageUnit, PlanningModelView, false, "significant-checklist", false, "");
			// Called with no sender to apply the current check box state to the new checklist and
			// to the panel height.
			UseSignificantCheckListMvCheckBoxClick(null);
		}
		
		public void InitGui(TWinControl ParentGui, global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, aq.TAuditFormMd AuditFormMd)
		{
			FScaleRatio = 1;
			// Cleared here so Init finds no earlier frame to free.
			FSignificantCheckList = null;
			FAppStorageUnit = AppStorageUnit;
			// The cast throws InvalidCastException if AuditFormMd is of any other type.
			FFormData = (global::MvPlanningUnit.TMvPreparationMeetingModel)AuditFormMd;
			PlanningModelView.ModelManager = (FAppStorageUnit as aw.TAuditStorageUnit).ModelManager;
			PlanningModelView.BaseAddress = FFormData.GetAddress().GetAsString();
			TopPanel_Frame = new global::TopPanelFrameUnit.TTopPanel_Frame(MainTopPanel);
			MainTopPanel.Height = TopPanel_Frame.Init(FAppStorageUnit, PlanningModelView.GetModel(""), true);
			TopPanel_Frame.Align = TAlign.alClient;
			SelectFirst();
			BottomPanel.ParentBackground = false;
			BottomPanel.Color = global::ColorStyleUnit.TColorStyle.GetMainPanelColor(global::ColorStyleUnit.TColorStyle.hg.bom);
			global::CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Significant_MvCheckBox, AddToLetter_Significant_MvCheckBox, AddToModified_Significant_MvCheckBox);
			// The third, modified check box of each pair is shown only when
			// TCompData.GetShowThirdCBAddToModified returns true.
			AddToModified_Significant_MvCheckBox.Visible = global::CompDataUnit.TCompData.GetShowThirdCBAddToModified();
			global::CompDataUnit.TCompData.SetCbCaption(Print_to_PM_Conclusion_MvCheckBox, AddToLetter_Conclusion_MvCheckBox, AddToMidified_Conclusion_MvCheckBox);
			AddToMidified_Conclusion_MvCheckBox.Visible = global::CompDataUnit.TCompData.GetShowThirdCBAddToModified();
			Panel7.Visible = false;
			// The significant-events checklist is made last, with the view and storage set above.
			Init();
		}
		
		public void DoneGui()
		{
		}
		
		public string GetHelpId()
		{
			string FormHelpId;
			// The lookup is keyed by the form data and this frame's class name; when it finds
			// nothing, the fixed id below is returned.
			if ((FAppStorageUnit as aw.TAuditStorageUnit).CountrySpecific.GetFormHelpId(FFormData, Borland.Vcl.TControl.ClassName(bd.__nef0726f7190bd53527b35cfc(this) as TMvPlanning_PreparationMeetingFrame.oz), 0, out FormHelpId))
			{
				return FormHelpId;
			}
			return "Planeringsmöte";
		}
		static TMvPlanning_PreparationMeetingFrame()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvPlanning_PreparationMeetingViewUnit.Units.MvPlanning_PreparationMeetingViewUnit).TypeHandle);
		}
		
		public TMvPlanning_PreparationMeetingFrame(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
