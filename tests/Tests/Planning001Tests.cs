using System.IO;
using CyveviaSystemTypes;
using MvModelUnit;
using MvPlanningUnit;
using PdfExportSettingsUnit;
using PdfGeneratorUnit;
using ReportGeneratorManagerUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 planning: a planning document of the Swedish file (the planning meeting, whose checklist is the installation's
    /// PreparationMeeting.xcl) opened, changed and sent to PDF as 073's SendToPdfCommand sends the open document.</summary>
    [Collection("Licence")]
    public class Planning001Tests
    {
        [Fact]
        public void PlanningMeetingOpensWithItsChecklistAndItsPdfShowsTheChangedNote()
        {
            var s = Audit001.NewFile();
            var md = (TMvPreparationMeetingModel)Audit001.Item(s, nameof(TMvPreparationMeetingModel)).FormDataNeeded();
            Assert.Equal(0, ((TGridMd)md.FindModel("significant-checklist").FindModel("checklist")).RowCount()); // the template has no questions
            ((TStrMd)md.FindModel("significant-event-text")).Value = "Inventory count on 31 December";
            string pdf = Audit001.Temp("Planering.pdf");
            var m = TReportGeneratorManager.GetInstance();
            Assert.True(m.StartExportJob(TPdfGenerator.Id(), new TPdfExportOptions(new TPdfExportSettings { FileName = pdf })));
            try { md.Print(s, TReportBehaviour.rbPrint, 1); } finally { m.EndExportJob(); }
            Assert.Contains("(Inventory count on 31 December)", File.ReadAllText(pdf));
        }

        /// <summary>The planning pages opened from a new file's tree (their form data made fresh, no field typed) and the tree's
        /// idle (073's NavigationViewModel.Idle: the root's Idle asks each document whether it has data, TMvPlanningModel.GetHasData
        /// reading its text fields).</summary>
        [Fact]
        public void TreeIdlesAfterThePlanningPagesOpen()
        {
            var s = Audit001.NewAppFile();
            foreach (var model in new[] { nameof(TMvPreparationMeetingModel), nameof(TMvRelationLetterModel), nameof(TMvEngagementLetterModel),
                nameof(TMvEventsAndObservationsPlanningModel), nameof(TMvEventsAndObservationsPlanning2Model), nameof(TMvSummaryPlanningModel) })
                Audit001.Item(s, model).Execute();
            s.GetTreeModel(true).Idle(s);
            Assert.False(((TMvPlanningModel)Audit001.Item(s, nameof(TMvPreparationMeetingModel)).FormDataNeeded()).GetHasData(s));
        }

        /// <summary>The error summary's printout reads its headings from the shipped ReportsLables.dat (ErrorNotationSummary.txt,
        /// 25 lines, blank).</summary>
        [Fact]
        public void ErrorSummaryPrintsItsPage()
        {
            var s = Audit001.NewFile();
            var md = Audit001.Item(s, nameof(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel)).FormDataNeeded();
            ReReportUnit.TReReport.GetInstance();
            string pdf = Audit001.Temp("Fel.pdf");
            var m = TReportGeneratorManager.GetInstance();
            Assert.True(m.StartExportJob(TPdfGenerator.Id(), new TPdfExportOptions(new TPdfExportSettings { FileName = pdf })));
            try { ((AuditFormMdUnit.TAuditFormMd)md).Print(s, TReportBehaviour.rbPrint, 1); } finally { m.EndExportJob(); }
            Assert.Contains("/Type /Page ", File.ReadAllText(pdf)); // its page
        }
    }
}
