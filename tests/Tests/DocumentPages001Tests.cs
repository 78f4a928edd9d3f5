using System.Linq;
using System.Reflection;
using AuditMvViewUnit;
using AuditReportSveDocumentUnit;
using AuditReportSveFrameUnit;
using Borland.Vcl;
using GenericCheckListDocumentUnit;
using GenericCheckListFrameUnit;
using MvAssignmentEntryUnit;
using MvAssignmentEntryViewUnit;
using MvEndlessControlUnit;
using MvRoutineDescriptionUnit;
using MvRoutineDescriptionViewUnit;
using MvSummaryReviewUnit;
using MvSummaryReviewViewUnit;
using MvModelUnit;
using MvUtilsUnit;
using MvWorkPaperUnit;
using MvWorkPaperViewUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's document pages whose layout lived in their lost .dfm (the audit report, the assignment entry,
    /// the work papers, the routine descriptions, the generic checklists, the summary review), used as a user uses them on a
    /// new file: typed entries reach the document's model and its printout, and show again on the reopened page. (Their
    /// number fields are computed: the account and error sums, the budget's template rows.)</summary>
    [Collection("Licence")]
    public class DocumentPages001Tests
    {
        /// <summary>The user picks an item of the combo box's list (its selection changes, as a choice in the list does) and leaves it.</summary>
        internal static void Choose(TCustomComboBox combo, string item)
        {
            combo.DoEnter();
            combo.ItemIndex = combo.Items.IndexOf(item);
            combo.Change();
            combo.Select();
            combo.DoExit();
        }

        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        static TMd Form(AuditStorageUnit.TAuditStorageUnit s, string model) => Audit001.Item(s, model).FormDataNeeded();

        [Fact]
        public void EntriesOnTheDocumentPagesReachTheModelThePrintoutAndTheReopenedPage()
        {
            var s = Audit001.NewAppFile();

            // the audit report's settings: a foundation's regulations (a combo, an edit, a memo, a check box, a signer in the grid)
            var view = MvPages001Tests.Open(s, nameof(TMvAuditReportSveModel));
            var report = (TAuditReportSveFrame)view.Gui;
            Choose(report.CompanyTypeStrMvComboBox, "Stiftelse - Upprättar årsredovisning");
            MvPages001Tests.Type(report.SignPlaceStrMvEdit, "Kvarnbo");
            MvPages001Tests.Type(report.RegulationTextMvMemo, "Stiftelsens medel ska användas till forskning");
            report.RegulationsMvCheckBox.Toggle();
            MvPages001Tests.EditCell(report.SignerListMvEndless, 0, 1);
            MvPages001Tests.Type(report.FistNameStrMvEdit, "Greta");
            MvPages001Tests.EditCell(report.SignerListMvEndless, 1, 1);
            MvPages001Tests.Type(report.LastNameStrMvEdit, "Garbo");
            var md = Form(s, nameof(TMvAuditReportSveModel));
            Assert.Equal("Stiftelse - Upprättar årsredovisning", ((TMvAuditReportSveModel)md).CompanyType);
            Assert.Equal("Kvarnbo", ((TStrMd)md.FindModel("sign-place")).Value);
            Assert.Equal("Stiftelsens medel ska användas till forskning", ((TStrMd)md.FindModel("regulation-text")).Value);
            Assert.True(((TBoolMd)md.FindModel("regulations")).Value);
            Assert.Equal("Garbo", TMvUtil.GetGridCellStrValue((TGridMd)md.FindModel("signer-list"), "last-name", 1));
            string printed = Audit001.Printed(() => view.Print(false));
            foreach (var text in new[] { "Stiftelse - Upprättar årsredovisning", "Kvarnbo", "Stiftelsens medel ska användas till forskning", "Greta", "Garbo" })
                Assert.Contains("(" + text + ")", printed);
            Assert.Matches(@"\(X\) Tj T\*\s*\(Föreskrifter i stiftelseförordnandet\)", printed); // the box's mark before its label
            MvPages001Tests.Close(view);
            report = (TAuditReportSveFrame)MvPages001Tests.Open(s, nameof(TMvAuditReportSveModel)).Gui;
            Assert.Equal("Stiftelse - Upprättar årsredovisning", report.CompanyTypeStrMvComboBox.Text);
            Assert.Equal("Kvarnbo", report.SignPlaceStrMvEdit.Text);
            Assert.Equal("Stiftelsens medel ska användas till forskning", report.RegulationTextMvMemo.Text);
            Assert.True(report.RegulationsMvCheckBox.Checked);
            MvPages001Tests.EditCell(report.SignerListMvEndless, 1, 1);
            Assert.Equal("Garbo", report.LastNameStrMvEdit.Text);

            // the assignment entry: a staff member in the grid (initials made from the names), a service checked in its
            // grid, the elected period's dates, the services' memo
            view = MvPages001Tests.Open(s, nameof(TMvAssignmentEntryModel));
            var entry = (TMvAssignmentEntryFrame)view.Gui;
            MvPages001Tests.EditCell(entry.AssignmentStaff_MvEndless, 0, 1);
            MvPages001Tests.Type(entry.AssignStaff_FirstName_StrMvEdit, "Greta");
            MvPages001Tests.EditCell(entry.AssignmentStaff_MvEndless, 1, 1);
            MvPages001Tests.Type(entry.AssignStaff_Surname_StrMvEdit, "Garbo");
            MvPages001Tests.EditCell(entry.OtherServices_MvEndless, 1, 1);
            entry.OtherServicesChkBox_MvCheckBox.Toggle(); // the first service, Bokslut
            string start = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.EncodeDate(2024, 5, 1)), end = Borland.Vcl.Units.SysUtils.DateToStr(Borland.Vcl.Units.SysUtils.EncodeDate(2027, 4, 30)); // shown in the machine's date format
            MvPages001Tests.Type(entry.ElectedStartDateMvEdit, "2024-05-01"); // typed as the program's date rules read dates
            MvPages001Tests.Type(entry.ElectedEndDateMvEdit, "2027-04-30");
            MvPages001Tests.Type(entry.OtherAnnotationsText_MvMemo, "Bokslutet upprättas av byrån");
            md = Form(s, nameof(TMvAssignmentEntryModel));
            var staff = (TGridMd)md.FindModel("assignmentstaff-model-endless");
            Assert.Equal(new[] { "Greta", "Garbo", "GG" }, new[] { "first-name-edit", "surname-edit", "initials-edit" }.Select(c => TMvUtil.GetGridCellStrValue(staff, c, 1)));
            Assert.True(TMvUtil.GetGridCellBoolValue((TGridMd)md.FindModel("other-services-endless"), "chkbox", 1));
            Assert.Equal(new System.DateTime(2024, 5, 1), (System.DateTime)((TDateMd)md.FindModel("elected-start-date")).Value);
            Assert.Equal("Bokslutet upprättas av byrån", ((TStrMd)md.FindModel("other-services-annotationstext-memo")).Value);
            printed = Audit001.Printed(() => view.Print(false));
            foreach (var text in new[] { "Greta", "Garbo", "GG", "Bokslut", "Bokslutet upprättas av byrån" })
                Assert.Contains("(" + text + ")", printed);
            Assert.Contains("(" + start + " - " + end + ")", printed);
            MvPages001Tests.Close(view);
            entry = (TMvAssignmentEntryFrame)MvPages001Tests.Open(s, nameof(TMvAssignmentEntryModel)).Gui;
            Assert.Equal(start, entry.ElectedStartDateMvEdit.Text);
            Assert.Equal("Bokslutet upprättas av byrån", entry.OtherAnnotationsText_MvMemo.Text);
            MvPages001Tests.EditCell(entry.AssignmentStaff_MvEndless, 1, 1);
            Assert.Equal("Garbo", entry.AssignStaff_Surname_StrMvEdit.Text);
            MvPages001Tests.EditCell(entry.OtherServices_MvEndless, 1, 1);
            Assert.True(entry.OtherServicesChkBox_MvCheckBox.Checked);

            // a work paper's summary and its "to the letter" box
            view = MvPages001Tests.Open(s, nameof(TMvWorkPaperModel));
            var paper = (TMvWorkPaperFrame)view.Gui;
            MvPages001Tests.Type(paper.SummaryText_MvMemo, "Varulagret inventerades den 31 december");
            paper.AddToLetterSummaryMvCheckBox.Toggle();
            md = Form(s, nameof(TMvWorkPaperModel));
            Assert.Equal("Varulagret inventerades den 31 december", ((TStrMd)md.FindModel("summarytext-memo")).Value);
            Assert.True(((TBoolMd)md.FindModel("add-to-letter-summary")).Value);
            Assert.Contains("(Varulagret inventerades den 31 december)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);
            paper = (TMvWorkPaperFrame)MvPages001Tests.Open(s, nameof(TMvWorkPaperModel)).Gui;
            Assert.Equal("Varulagret inventerades den 31 december", paper.SummaryText_MvMemo.Text);
            Assert.True(paper.AddToLetterSummaryMvCheckBox.Checked);

            // a routine description: its description, the details box, an application filled in its grid
            view = MvPages001Tests.Open(s, nameof(TMvRoutineDescription_Model));
            var routine = (TMvRoutineDescriptionFrame)view.Gui;
            MvPages001Tests.Type(routine.DescriptionTextMvMemo, "Fakturor attesteras av inköpschefen");
            routine.ShowDetailsMvCheckBox.Toggle();
            bool details = routine.ShowDetailsMvCheckBox.Checked;
            MvPages001Tests.EditCell(routine.FillInApplicationMvEndless, 0, 1);
            MvPages001Tests.Type(routine.ApplicationStrMvEdit, "Fortnox");
            md = Form(s, nameof(TMvRoutineDescription_Model));
            Assert.Equal("Fakturor attesteras av inköpschefen", ((TStrMd)md.FindModel("descriptiontext-memo")).Value);
            Assert.Equal(details, ((TBoolMd)md.FindModel("show-details")).Value);
            Assert.Equal("Fortnox", TMvUtil.GetGridCellStrValue((TGridMd)md.FindModel("applications-fillin"), "application-memo", 1));
            Assert.Contains("(Fakturor attesteras av inköpschefen)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);
            routine = (TMvRoutineDescriptionFrame)MvPages001Tests.Open(s, nameof(TMvRoutineDescription_Model)).Gui;
            Assert.Equal("Fakturor attesteras av inköpschefen", routine.DescriptionTextMvMemo.Text);
            Assert.Equal(details, routine.ShowDetailsMvCheckBox.Checked);
            MvPages001Tests.EditCell(routine.FillInApplicationMvEndless, 0, 1);
            Assert.Equal("Fortnox", routine.ApplicationStrMvEdit.Text);

            // a generic checklist: a question added with the page's own button, answered yes with a note; the conclusion
            view = MvPages001Tests.Open(s, nameof(TGenericCheckListModel));
            var list = (TGenericCheckListFrame)Field(view.Gui, "CheckListFrame");
            list.NewLineLastButton.Click();
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 0, 1);
            MvPages001Tests.Type(list.Caption_MvMemo, "Finns det en kassaflödesanalys?");
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 2, 1);
            list.YesMvCheckBox.Toggle();
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 5, 1);
            MvPages001Tests.Type(list.Note_MvMemo, "Bifogas");
            MvPages001Tests.Type(list.ConclusionMvMemo, "Inga anmärkningar");
            md = Form(s, nameof(TGenericCheckListModel));
            var checklist = (TGridMd)md.FindModel("checklist");
            Assert.Equal(new[] { "Finns det en kassaflödesanalys?", "yes", "Bifogas" }, new[] { "caption", "answer", "col-note" }.Select(c => TMvUtil.GetGridCellStrValue(checklist, c, 1)));
            Assert.Equal("Inga anmärkningar", ((TStrMd)md.FindModel("conclusion")).Value);
            printed = Audit001.Printed(() => view.Print(false));
            foreach (var text in new[] { "Finns det en kassaflödesanalys?", "Bifogas", "Inga anmärkningar" })
                Assert.Contains("(" + text + ")", printed);
            MvPages001Tests.Close(view);
            list = (TGenericCheckListFrame)Field(MvPages001Tests.Open(s, nameof(TGenericCheckListModel)).Gui, "CheckListFrame");
            Assert.Equal("Inga anmärkningar", list.ConclusionMvMemo.Text);
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 2, 1);
            Assert.True(list.YesMvCheckBox.Checked);

            // the summary review: its summary, and to the planning memo
            view = MvPages001Tests.Open(s, nameof(TMvSummaryReviewOneModel));
            var review = (TMvSummaryReviewFrame)view.Gui;
            MvPages001Tests.Type(review.SummaryMvMemo, "Revisionen är genomförd enligt planen");
            review.Print_Description_to_PM_MvCheckBox.Toggle();
            md = Form(s, nameof(TMvSummaryReviewOneModel));
            Assert.Equal("Revisionen är genomförd enligt planen", ((TStrMd)md.FindModel("summary-memo")).Value);
            Assert.True(((TBoolMd)md.FindModel("add-to-pm-summary")).Value);
            Assert.Contains("(Revisionen är genomförd enligt planen)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);
            review = (TMvSummaryReviewFrame)MvPages001Tests.Open(s, nameof(TMvSummaryReviewOneModel)).Gui;
            Assert.Equal("Revisionen är genomförd enligt planen", review.SummaryMvMemo.Text);
            Assert.True(review.Print_Description_to_PM_MvCheckBox.Checked);
        }

        /// <summary>The lists a user fills take a row per entry: two staff members typed into the assignment entry, the
        /// second in the row Enter in the last cell adds, are both in the file, its printout, the reopened page and the budget
        /// tab's staff columns; the row the user deletes goes.</summary>
        [Fact]
        public void StaffTypedRowByRowAreAllInTheFileAndTheBudget()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TMvAssignmentEntryModel));
            var entry = (TMvAssignmentEntryFrame)view.Gui;
            var grid = entry.AssignmentStaff_MvEndless;
            MvPages001Tests.EditCell(grid, 0, 1);
            MvPages001Tests.Type(entry.AssignStaff_FirstName_StrMvEdit, "Greta");
            MvPages001Tests.EditCell(grid, 1, 1);
            MvPages001Tests.Type(entry.AssignStaff_Surname_StrMvEdit, "Garbo");
            MvPages001Tests.EditCell(grid, grid.ColCount - 1, 1);
            MvPages001Tests.Press(grid, 13); // Enter in the last cell
            MvPages001Tests.EditCell(grid, 0, 2);
            MvPages001Tests.Type(entry.AssignStaff_FirstName_StrMvEdit, "Sara");
            MvPages001Tests.EditCell(grid, 1, 2);
            MvPages001Tests.Type(entry.AssignStaff_Surname_StrMvEdit, "Lindqvist");
            var staff = (TGridMd)Form(s, nameof(TMvAssignmentEntryModel)).FindModel("assignmentstaff-model-endless");
            Assert.Equal(new[] { "Garbo", "Lindqvist" }, new[] { 1, 2 }.Select(r => TMvUtil.GetGridCellStrValue(staff, "surname-edit", r)));
            string printed = Audit001.Printed(() => view.Print(false));
            Assert.Contains("(Garbo)", printed);
            Assert.Contains("(Lindqvist)", printed);
            MvPages001Tests.Close(view);
            entry = (TMvAssignmentEntryFrame)MvPages001Tests.Open(s, nameof(TMvAssignmentEntryModel)).Gui;
            grid = entry.AssignmentStaff_MvEndless;
            MvPages001Tests.EditCell(grid, 1, 2);
            Assert.Equal("Lindqvist", entry.AssignStaff_Surname_StrMvEdit.Text);
            while (entry.AssignmetEntry_PageControl.ActivePage != entry.TabSheet3) entry.AssignmetEntry_PageControl.SelectNextPage(true); // to the budget tab
            Assert.Equal(new[] { "GG", "SL" }, new[] { 2, 3 }.Select(c => entry.BudgetMvEndless.Columns[c].Caption));
            MvPages001Tests.EditCell(grid, 1, 1);
            MvPages001Tests.Press(grid, 46); // Delete
            Assert.Equal(1, staff.RowCount());
            Assert.Equal("Lindqvist", TMvUtil.GetGridCellStrValue(staff, "surname-edit", 1));
            Assert.Equal(2, grid.RowCount); // the heading and the row left
        }

        /// <summary>The staff budget: two staff inserted with Insert and one added by Enter in the last cell each get
        /// their budget column; hours and tariffs typed on the budget tab give the row's total hours and cost, the page's sums and
        /// the printout; on the company data page the share sums follow the shares typed into the shareholders' grid.</summary>
        [Fact]
        public void StaffInsertedOrAdded_HaveBudgetColumns_TypedHoursAndSharesAreSummed()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TMvAssignmentEntryModel));
            var entry = (TMvAssignmentEntryFrame)view.Gui;
            var grid = entry.AssignmentStaff_MvEndless;
            void Staff(int row, string first, string surname)
            {
                MvPages001Tests.EditCell(grid, 0, row);
                MvPages001Tests.Type(entry.AssignStaff_FirstName_StrMvEdit, first);
                MvPages001Tests.EditCell(grid, 1, row);
                MvPages001Tests.Type(entry.AssignStaff_Surname_StrMvEdit, surname);
            }
            Staff(1, "Karin", "Boye");
            MvPages001Tests.EditCell(grid, grid.ColCount - 1, 1);
            MvPages001Tests.Press(grid, 13); // Enter in the last cell
            Staff(2, "Nils", "Ferlin");
            MvPages001Tests.EditCell(grid, 0, 1);
            MvPages001Tests.Press(grid, 45); // Insert, twice
            MvPages001Tests.Press(grid, 45);
            Staff(1, "Greta", "Garbo");
            Staff(2, "Sara", "Lindqvist");
            while (entry.AssignmetEntry_PageControl.ActivePage != entry.TabSheet3) entry.AssignmetEntry_PageControl.SelectNextPage(true); // to the budget tab
            var budget = entry.BudgetMvEndless;
            Assert.Equal(new[] { "GG", "SL", "KB", "NF" }, new[] { 2, 3, 4, 5 }.Select(c => budget.Columns[c].Caption));
            MvPages001Tests.Press(budget, 45); // a new file's budget has no rows (Budget.xml ships none): Insert makes one
            MvPages001Tests.Type(entry.Tariff1FloatMvEdit, "500");
            MvPages001Tests.EditCell(budget, 2, 1);
            MvPages001Tests.Type(entry.Time1FloatMvEdit, "3");
            MvPages001Tests.EditCell(budget, 3, 1);
            MvPages001Tests.Type(entry.Time2FloatMvEdit, "2");
            MvPages001Tests.Type(entry.Tariff2FloatMvEdit, "400"); // after the hours: the row follows the tariff
            var md = (TGridMd)Form(s, nameof(TMvAssignmentEntryModel)).FindModel("budget-grid");
            Assert.Equal(new[] { 5d, 2300d }, new[] { "tot-operation-hours", "cost" }.Select(c => TMvUtil.GetGridCellFloatValue(md, c, 1)));
            Assert.Equal(MvModelViewControlsUnit.TFormatHandler.FormatNumber(2300, false, 0, 0, true, false), entry.TotalSumMoneyLabel.Caption);
            Assert.Equal(MvModelViewControlsUnit.TFormatHandler.FormatNumber(1500, false, 0, 0, true, false), entry.SumMoneyCol1Label.Caption);
            Assert.Contains("(" + Borland.Vcl.Units.SysUtils.FloatToStrF(2300, TFloatFormat.ffNumber, 10, 0) + ")", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);

            var page = (MvFundamentalDataViewUnit.TMvFundamentalDataFrame)MvPages001Tests.Open(s, nameof(MvFundamentalDataUnit.TMvFundamentalDataModel)).Gui;
            var owners = page.StockAndShareholdersMvEndless;
            MvPages001Tests.EditCell(owners, 3, 1);
            MvPages001Tests.Type(page.ShareAIntMvEdit, "600");
            MvPages001Tests.EditCell(owners, owners.ColCount - 1, 1);
            MvPages001Tests.Press(owners, 13);
            MvPages001Tests.EditCell(owners, 3, 2);
            MvPages001Tests.Type(page.ShareAIntMvEdit, "400");
            Assert.Equal("1000", page.IntMvEdit1.Text); // the A shares' sum
        }

        /// <summary>The pages whose code or model leaves some Mv controls without a model on a new file: every other control of the
        /// page (and of the frames inside it) reaches a model of its kind. The work paper's and the checklists' top panel help memo
        /// (their models hold no help text: no EstablishBasicMd help, the installation's checklists have none); the assignment
        /// entry's five budget time and tariff columns (bound by the code to a staff member's column; none yet) and its Danish
        /// MNE column (deleted on a Swedish file; no element names it); the routine description's second post-sum grid (no code
        /// connects it); the summary review's panel of the other document kind (the head's conclusion, the review's summary).</summary>
        [Theory]
        [InlineData(nameof(TMvWorkPaperModel), "HelpTextMvMemo")]
        [InlineData(nameof(TGenericCheckListModel), "HelpTextMvMemo")]
        [InlineData(nameof(TMvAssignmentEntryModel), "Time1FloatMvEdit", "Time2FloatMvEdit", "Time3FloatMvEdit", "Time4FloatMvEdit", "Time5FloatMvEdit",
            "Tariff1FloatMvEdit", "Tariff2FloatMvEdit", "Tariff3FloatMvEdit", "Tariff4FloatMvEdit", "Tariff5FloatMvEdit", "AssignStaff_MNENo_StrMvEdit")]
        [InlineData(nameof(TMvRoutineDescription_Model), "PostSumMvEndlessGML")]
        [InlineData(nameof(TMvSummaryReviewOneModel), "MvMemo1", "MvCheckBox1", "MvCheckBox2", "MvCheckBox3")]
        [InlineData(nameof(TMvSummaryReviewHeadModel), "SignificantMvMemo", "SummationMvMemo", "Print_Description_to_PM_MvCheckBox", "AddToLetterMvCheckBox",
            "AffirmationMvMemo", "ChangesMvMemo", "MinutesMvMemo", "UpdateMvMemo", "NoteMvMemo", "SummaryMvMemo", "ConclusionMvMemo", "conclusionOfRiskMvMemo",
            "AddToModifiedMvCheckBox", "MvCheckBox4", "MvCheckBox5", "MvCheckBox6")]
        public void PageBindsEachMvControlItsDocumentHasAModelFor(string model, params string[] withoutModel)
        {
            var s = Audit001.NewAppFile();
            var unbound = MvPages001Tests.Unbound(MvPages001Tests.Open(s, model).Gui).Select(u => u.Substring(0, u.IndexOf(' ')));
            Assert.Subset(new System.Collections.Generic.HashSet<string>(withoutModel), new System.Collections.Generic.HashSet<string>(unbound));
        }

        /// <summary>The assignment entry's multi-user sheet lists the documents of the file's planning, examination and conclusion
        /// stages as topics to hand out (its tree view makes topic nodes, as its OnCreateNodeClass names them).</summary>
        [Fact]
        public void AssignmentEntryListsTheStagesDocumentsAsTopics()
        {
            var s = Audit001.NewAppFile();
            var entry = (TMvAssignmentEntryFrame)MvPages001Tests.Open(s, nameof(TMvAssignmentEntryModel)).Gui;
            var topics = Enumerable.Range(0, entry.MultiUserFrame.Topics.Count).Select(i => entry.MultiUserFrame.Topics[i]).ToList();
            Assert.NotEmpty(topics);
            var meeting = Audit001.Item(s, nameof(MvPlanningUnit.TMvPreparationMeetingModel)); // a planning document
            Assert.Contains(topics, t => t.TopicName == meeting.Caption && t.TopicGuid == meeting.Id && t.Parent is ReMultiUserUnit.TTopicTreeNode);
        }
    }
}
