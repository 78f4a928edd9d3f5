/*
 * Sets up the data model of a summary planning page and turns its annotations into report output.
 * After the base page's models, PageFactory adds client and auditor sign-and-date models from the
 * top panel frame, a grid of control rows, five text fields and three bool flags. AddOwnReportData
 * and GenerateReport both use the "annotations" text with those three flags. They borrow the
 * section caption from a temporary TMvPlanning_SummaryFrame that is created without an owner and
 * freed in a finally block.
 */
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvModelUnit.Units;
using ReTypes;

namespace MvPlanningUnit {
	public partial class TMvSummaryPlanningModel : TMvPlanningModel {

		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, string FormCaption) {
			base.PageFactory(ItemMd, FormCaption);
            // Both sign-and-date calls pass this model with empty strings, 0 and false, and the
            // client call runs before the auditor call.
            TopPanelFrameUnit.TTopPanel_Frame.EstablishClientRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.ScopeSelector, this, "", "", 0, (false));
            TopPanelFrameUnit.TTopPanel_Frame.EstablishAuditRespSignAndDateMd(TopPanelFrameUnit.TTopPanel_Frame.ScopeSelector, this, "", "", 0, (false));
			GridFactory(this, "controls-model-endless");
			AddModel(new TStrMd("risk"), true);
			AddModel(new TStrMd("evaluation"), true);
			AddModel(new TStrMd("selection"), true);
			AddModel(new TStrMd("annotations"), true);
			AddModel(new TStrMd("annotations-last-year"), true);
			AddModel(new TBoolMd("add-to-pm", false, true), true);
			AddModel(new TBoolMd("add-to-letter-description", false, true), true);
			// The third flag here is named "add-to-modified-description", and the report methods
			// below refer to it by that exact name.
			AddModel(new TBoolMd("add-to-modified-description", false, true), true);

			}

		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit  AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			MvPlanning_SummaryViewUnit.TMvPlanning_SummaryFrame lView;
			lView = new MvPlanning_SummaryViewUnit.TMvPlanning_SummaryFrame(null);
			try {
				if (lView != null) ReportPage.AddNoteCb3(lView.AnnotationsLabel.Caption, this, "annotations", new string[]{ "add-to-pm", "add-to-letter-description", "add-to-modified-description" }, TReportIncludeNCOption.ncNotes, ReportOptions.Options);
			} finally {
				Borland.Delphi.TObjectHelper.Free(lView);
			}
		}

		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
		{
			AuditReportGeneratorUnit.TReportGeneratorData Result;
			MvPlanning_SummaryViewUnit.TMvPlanning_SummaryFrame lView;
			Result = new AuditReportGeneratorUnit.TReportGeneratorData();
			lView = new MvPlanning_SummaryViewUnit.TMvPlanning_SummaryFrame(null);
			try {
				if (lView != null) {
					string SectionCaption;
					SectionCaption = lView.AnnotationsLabel.Caption;
					// The letter call is made only if the PM call returns false, and the modified
					// call only if that one also returns false. Each call's last argument is true
					// when its status bit is set in Settings.Statuses.
					if (!Result.AddComment(SectionCaption, this, "annotations", "add-to-pm", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0))
						if (!Result.AddComment(SectionCaption, this, "annotations", "add-to-letter-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
							Result.AddComment(SectionCaption, this, "annotations", "add-to-modified-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				}
			} finally {
				Borland.Delphi.TObjectHelper.Free(lView);
			}
			return Result;
		}

		public TMvSummaryPlanningModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
		}

		[Borland.Delphi.TIdentifierAttribute("CreateXml")]
		public TMvSummaryPlanningModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Swhat = default(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)) : base(ModelElement, FileVersion, Swhat) {
		}

		/// <summary>
		/// Builds one grid model with three string columns for the description, planned and posts
		/// edits and adds one row before attaching the grid to Self. The same empty string is
		/// passed as the second constructor argument to the grid and to each column's string model.
		/// </summary>
		private static void GridFactory(TMvSummaryPlanningModel Self, string GridName)
		{
			MvModelUnit.TGridMd lGridMd;
			lGridMd = new MvModelUnit.TGridMd(GridName,"");
			lGridMd.AddModel(new MvModelUnit.TColMd("description-edit", new MvModelUnit.TStrMd("description-edit","")), true);
			lGridMd.AddModel(new MvModelUnit.TColMd("planned-edit", new MvModelUnit.TStrMd("planned-edit","")), true);
			lGridMd.AddModel(new MvModelUnit.TColMd("posts-edit", new MvModelUnit.TStrMd("posts-edit","")), true);
			lGridMd.AddRow();
			Self.AddModel(lGridMd, true);
		}
	}
}
