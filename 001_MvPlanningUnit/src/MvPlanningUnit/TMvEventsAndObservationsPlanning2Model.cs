/*
 * Holds the data for a planning page with a significant-event text, an observations text and three
 * bool flags, and turns the observations text into report output. PageFactory registers these
 * sub-models after the base page's own models. Both report methods read them back by the same name
 * strings, so a renamed key must be changed in all three methods. For a section caption, each
 * report method builds a TMvPlanning_EventsAndObservationsPlanning2Frame with no owner, reads its
 * ConclusionLabel text and frees the frame in a finally block, even when the report call throws.
 */
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvModelUnit.Units;
using ReTypes;

namespace MvPlanningUnit {
	public partial class TMvEventsAndObservationsPlanning2Model : TMvPlanningModel {

		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption) {
			base.PageFactory(ItemMd, FormCaption);
			AddModel(new TStrMd("significant-event-text"), true);
			AddModel(new TStrMd("observations-previous-audits-text"), true);
			AddModel(new TBoolMd("add-to-pm", false, true), true);
			AddModel(new TBoolMd("add-to-letter-description", false, true), true);
			AddModel(new TBoolMd("add-to-modified", false, true), true);
		}

		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit  AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage) {
			MvPlanning_EventsAndObservationsPlanning2ViewUnit.TMvPlanning_EventsAndObservationsPlanning2Frame lView;
			// The frame is created only to borrow the label caption, and with a null owner nothing
			// else frees it, so the Free in the finally block is needed.
			lView = new MvPlanning_EventsAndObservationsPlanning2ViewUnit.TMvPlanning_EventsAndObservationsPlanning2Frame(null);
			try {
				if (lView != null) ReportPage.AddNoteCb3(lView.ConclusionLabel.Caption, this, "observations-previous-audits-text", new string[]{"add-to-pm","add-to-letter-description","add-to-modified"}, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
			} finally {
				Borland.Delphi.TObjectHelper.Free(lView);
			}
		}

		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings) {
			AuditReportGeneratorUnit.TReportGeneratorData Result;
			MvPlanning_EventsAndObservationsPlanning2ViewUnit.TMvPlanning_EventsAndObservationsPlanning2Frame lView;
			Result = new AuditReportGeneratorUnit.TReportGeneratorData();
			lView = new MvPlanning_EventsAndObservationsPlanning2ViewUnit.TMvPlanning_EventsAndObservationsPlanning2Frame(null);
			try {
				if (lView != null) {
					string SectionCaption;
					SectionCaption = lView.ConclusionLabel.Caption;
					// The three calls are chained: the letter flag is tried only when the PM call
					// returns false, and the modified flag only when that call also returns false.
					// The last argument tests one bit of Settings.Statuses. If Statuses holds only
					// rgsLetterToBoard, the calls receive false, true and false.
					if (!Result.AddComment(SectionCaption, this, "observations-previous-audits-text", "add-to-pm", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
						if (!Result.AddComment(SectionCaption, this, "observations-previous-audits-text", "add-to-letter-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
							Result.AddComment(SectionCaption, this, "observations-previous-audits-text", "add-to-modified", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				}
			} finally {
				Borland.Delphi.TObjectHelper.Free(lView);
			}
			return Result;
		}

		public TMvEventsAndObservationsPlanning2Model(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
		}

		[Borland.Delphi.TIdentifierAttribute("CreateXml")]
		public TMvEventsAndObservationsPlanning2Model(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Swhat = default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)) : base(ModelElement, FileVersion, Swhat) {
		}
	}
}
