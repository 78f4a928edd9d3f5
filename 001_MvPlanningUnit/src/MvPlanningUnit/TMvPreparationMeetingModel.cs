/*
 * Holds the data behind the preparation meeting page and turns it into report output. PageFactory
 * registers the page's text, flag and checklist models under fixed ids. The same ids are read
 * later by AddOwnReportData, which writes notes to a printed report page, and by GenerateReport,
 * which fills report generator data. Both report paths build a short-lived preparation meeting
 * frame only to borrow its label captions as headings, so the headings follow the on-screen
 * labels. The view frame binds its checklist to the same "significant-checklist" id.
 */
using aq = global::AuditFormMdUnit;
using av = global::AuditReportGeneratorUnit;
using bd = global::Borland.Delphi.Units.System;
using mv = global::MvNavigationTreeUnit;
using ny = global::MvPlanning_PreparationMeetingViewUnit;
using px = global::MvViewUnit;
using pz = global::MvModelUnit;
using rt = global::ReTypes;

using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Controls;
using Borland.Vcl.Messages;

namespace MvPlanningUnit
{
	/// <summary>
	/// Class for the 'Preparation meeting' category
	/// </summary>
	[global::Borland.Delphi.TUnitName("MvPlanningUnit")]
	public partial class TMvPreparationMeetingModel : TMvPlanningModel
	{
		/// <summary>
		/// The base setup runs first, then each model is added. The text and flag ids here must
		/// match the strings used in both report methods and in the frame, or those lookups will
		/// miss. The three flags ending in 2 belong to the significant-event text; the other three
		/// belong to the observations text.
		/// </summary>
		public override void PageFactory(mv.TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			base.PageFactory(ItemMd, FormCaption);
			AddModel(new pz.TStrMd("significant-event-text"), true);
			AddModel(new pz.TStrMd("observations-previous-audits-text"), true);
			AddModel(new pz.TBoolMd("add-to-pm2", false, true), true);
			AddModel(new pz.TBoolMd("add-to-letter-description2", false, true), true);
			AddModel(new pz.TBoolMd("add-to-modified2", false, true), true);
			AddModel(new pz.TBoolMd("add-to-pm", false, true), true);
			AddModel(new pz.TBoolMd("add-to-letter-description", false, true), true);
			AddModel(new pz.TBoolMd("add-to-modified", false, true), true);
			AddModel(new pz.TBoolMd("use-significant-checklist", false, true), true);
			// The checklist model starts empty and is handed to the checklist frame's
			// EstablishModels together with this form's hard-coded id, so the report code can
			// later find it under the same id.
			pz.TMd SignificantChecklistModel = AddModel(new pz.TMd("significant-checklist", ""), true);
			global::GenericCheckListFrameUnit.TGenericCheckListFrame.EstablishModels(global::GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, SignificantChecklistModel, (bd.__nef0726f7190bd53527b35cfc(this) as oy).HardCodedFormId(), true);
		}
		
		public override void AddOwnReportData(global::BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, mv.TItemMd TreeMd, rt.TOwnReportOptions ReportOptions, global::PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			// The frame is created without an owner and disposed at the end of the block; it is
			// used only to read label captions.
			using (ny.TMvPlanning_PreparationMeetingFrame HelpForm = new ny.TMvPlanning_PreparationMeetingFrame(null))
			{
				if (HelpForm != null)
				{
					pz.TMd SignificantModel = FindModel("significant-checklist", false);
					string Label = HelpForm.SignificantLabel.Caption;
					
					// Each note is written with the ids of its three include flags, in PM, letter,
					// modified order, matching the flags registered for that text in PageFactory.
					ReportPage.AddNoteCb3(Label, this, "significant-event-text", 
					                    	new string[3] { "add-to-pm2","add-to-letter-description2","add-to-modified2" }, 
					                    	ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
					Label = HelpForm.ConclusionLabel.Caption;
					
					ReportPage.AddNoteCb3(Label, this, "observations-previous-audits-text", 
					                    	new string[3] { "add-to-pm","add-to-letter-description","add-to-modified" }, 
					                    	ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				}
			}
		}
		
		public override av.TReportGeneratorData GenerateReport(av.TReportGeneratorSettings Settings)
		{
			av.TReportGeneratorData Result = new av.TReportGeneratorData();
			
			using (ny.TMvPlanning_PreparationMeetingFrame HelpForm = new ny.TMvPlanning_PreparationMeetingFrame(null))
			{
				if (HelpForm != null)
				{
					pz.TMd SignificantModel = FindModel("significant-checklist", false);
					// Checklist output is added only when the model is found; without it only the
					// two comments below are produced.
					if (SignificantModel != null)
					{
						global::GenericCheckListFrameUnit.TGenericCheckListFrame.GenerateReport(global::GenericCheckListFrameUnit.TGenericCheckListFrame.kj.brl, null, SignificantModel, Settings, Result);
					}
					string Label = HelpForm.SignificantLabel.Caption;
					// These calls run in order and stop at the first that returns true. For
					// example, if the PM call returns false and the letter call returns true, the
					// modified call is skipped. Each bit test passes whether that status is set in
					// Settings.Statuses.
					if (!Result.AddComment(Label, this, "significant-event-text", "add-to-pm2", 
					                     	(Settings.Statuses & av.TReportGeneratorStatuses.rgsToPM) != av.TReportGeneratorStatuses.rgsNone)
					    	&& !Result.AddComment(Label, this, "significant-event-text", "add-to-letter-description2", 
					                  		(Settings.Statuses & av.TReportGeneratorStatuses.rgsLetterToBoard) != av.TReportGeneratorStatuses.rgsNone))
					{
						Result.AddComment(Label, this, "significant-event-text", "add-to-modified2", 
					                  		(Settings.Statuses & av.TReportGeneratorStatuses.rgsToModified) != av.TReportGeneratorStatuses.rgsNone);
					}
					
					Label = HelpForm.ConclusionLabel.Caption;
					if (!Result.AddComment(Label, this, "observations-previous-audits-text", "add-to-pm", 
					                     	(Settings.Statuses & av.TReportGeneratorStatuses.rgsToPM) != av.TReportGeneratorStatuses.rgsNone)
					    	&& !Result.AddComment(Label, this, "observations-previous-audits-text", "add-to-letter-description", 
					                  		(Settings.Statuses & av.TReportGeneratorStatuses.rgsLetterToBoard) != av.TReportGeneratorStatuses.rgsNone))
					{
						Result.AddComment(Label, this, "observations-previous-audits-text", "add-to-modified", 
					                  		(Settings.Statuses & av.TReportGeneratorStatuses.rgsToModified) != av.TReportGeneratorStatuses.rgsNone);
					}
				}
			}
			return Result;
		}
		static TMvPreparationMeetingModel()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
		}
		
		public TMvPreparationMeetingModel(mv.TMvFormItemMd ItemMd) : base(ItemMd)
		{
		}
		
		[global::Borland.Delphi.TIdentifier("CreateXml")]
		public TMvPreparationMeetingModel(IXMLNode ModelElement, string FileVersion, [In, global::System.Runtime.InteropServices.DefaultParameterValue(default(pz.TMd.__n61fe8b8c67aa6043a72eb7fa))] pz.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a)
		{
		}
	}
}
