using System.Linq;
using System.Reflection;
using AuditMvViewUnit;
using Borland.Vcl;
using GenericCheckListFrameUnit;
using KeyRatioFrameUnit;
using MvCompanyDescriptionUnit;
using MvCompanyDescriptionViewUnit;
using MvEndlessControlUnit;
using MvModelUnit;
using MvUtilsUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's company description pages (one frame for the description documents, a sheet each) and the key-ratio page,
    /// used as a user uses them on a new file: typed entries reach the document's model and its printout, and show again on the
    /// reopened page.</summary>
    [Collection("Licence")]
    public class CompanyDescriptionPages001Tests
    {
        [Fact]
        public void EntriesOnTheDescriptionAndKeyRatioPagesReachTheModelThePrintoutAndTheReopenedPage()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TInregularityAndErrorsCompanyDescriptionModel));
            var page = (TMvCompanyDescriptionFrame)view.Gui;
            Assert.Same(page.ErrorPanel_TabSheet, page.PageControl.ActivePage); // the document's own sheet
            MvPages001Tests.Type(page.ConclusionMemo, "Inga tecken på oegentligheter");
            page.MvCheckBox8.Toggle(); // to the planning memo
            MvPages001Tests.EditCell(page.FinancialReportErrorsMvEndless, 1, 1);
            MvPages001Tests.Type(page.ReasonFREMvMemo, "Bonus på årets resultat");
            var md = Audit001.Item(s, nameof(TInregularityAndErrorsCompanyDescriptionModel)).FormDataNeeded();
            Assert.Equal("Inga tecken på oegentligheter", ((TStrMd)md.FindModel("conclusion-memo")).Value);
            Assert.True(((TBoolMd)md.FindModel("add-to-pm-conclusion")).Value);
            Assert.Equal("Bonus på årets resultat", TMvUtil.GetGridCellStrValue((TGridMd)md.FindModel("financial-report-errors"), "reason", 1));
            string printed = Audit001.Printed(() => view.Print(false));
            Assert.Contains("(Inga tecken på oegentligheter)", printed);
            Assert.Contains("(Bonus på årets resultat)", printed);
            MvPages001Tests.Close(view);
            page = (TMvCompanyDescriptionFrame)MvPages001Tests.Open(s, nameof(TInregularityAndErrorsCompanyDescriptionModel)).Gui;
            Assert.Equal("Inga tecken på oegentligheter", page.ConclusionMemo.Text);
            Assert.True(page.MvCheckBox8.Checked);

            // the information system's applications: an edit in a grid row
            view = MvPages001Tests.Open(s, nameof(TInformationSystemCompanyDescriptionModel));
            page = (TMvCompanyDescriptionFrame)view.Gui;
            MvPages001Tests.Type(page.EvaluationMemo, "Systemen gicks igenom med ekonomichefen");
            MvPages001Tests.EditCell(page.ApplicationMvEndless, 0, 1);
            MvPages001Tests.Type(page.ApplicationStrMvEdit, "Fortnox");
            md = Audit001.Item(s, nameof(TInformationSystemCompanyDescriptionModel)).FormDataNeeded();
            Assert.Equal("Fortnox", TMvUtil.GetGridCellStrValue((TGridMd)md.FindModel("applications"), "application", 1));
            Assert.Contains("(Fortnox)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);
            page = (TMvCompanyDescriptionFrame)MvPages001Tests.Open(s, nameof(TInformationSystemCompanyDescriptionModel)).Gui;
            MvPages001Tests.EditCell(page.ApplicationMvEndless, 0, 1);
            Assert.Equal("Fortnox", page.ApplicationStrMvEdit.Text);

            // the key ratios: a number in the grid's first row
            view = MvPages001Tests.Open(s, nameof(TMvKeyRatioModel));
            var ratios = (TKeyRatio_Frame)Field(view.Gui, "KeyRatioPanelFrame");
            MvPages001Tests.EditCell(ratios.KeyRatioMvEndless, 1, 1);
            MvPages001Tests.Type(ratios.KeyRatioYear1FloatMvEdit, "37");
            md = Audit001.Item(s, nameof(TMvKeyRatioModel)).FormDataNeeded();
            Assert.Equal(37.0, ((TFloatMd)((TColMd)md.FindModel("year-data").FindModel("year1"))[0]).Value);
            Assert.Contains("(37", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);
            ratios = (TKeyRatio_Frame)Field(MvPages001Tests.Open(s, nameof(TMvKeyRatioModel)).Gui, "KeyRatioPanelFrame");
            MvPages001Tests.EditCell(ratios.KeyRatioMvEndless, 1, 1);
            Assert.Equal("37", ratios.KeyRatioYear1FloatMvEdit.Text);

            // the error summary's note and the risk evaluation's filter
            view = MvPages001Tests.Open(s, nameof(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel));
            MvPages001Tests.Type(((MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame)view.Gui).MvMemo1, "Inga fel över gränsen");
            Assert.Contains("(Inga fel över gränsen)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);
            Assert.Equal("Inga fel över gränsen", ((MvErrorNotationSummaryFrameUnit.TMvErrorNotationSummaryFrame)MvPages001Tests.Open(s, nameof(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel)).Gui).MvMemo1.Text);
            view = MvPages001Tests.Open(s, nameof(MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel));
            ((MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.TEvaluationOfMaterialityAndRiskFrame)view.Gui).HideRowsWithoutBalanceMvCheckBox.Toggle();
            md = Audit001.Item(s, nameof(MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel)).FormDataNeeded();
            Assert.True(((TBoolMd)md.FindModel("hide-posts-without-balance")).Value);
            MvPages001Tests.Close(view);
            Assert.True(((MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.TEvaluationOfMaterialityAndRiskFrame)MvPages001Tests.Open(s, nameof(MvPlanningUnit.TMvEvalOfMaterialityAndRiskPlanningModel)).Gui).HideRowsWithoutBalanceMvCheckBox.Checked);
        }

        /// <summary>The IT environment page's evaluation checklist (a generic checklist frame on the document's evaluation-checklist:
        /// its list only, the frame hiding its note and conclusion panels for a checklist inside a document, whose model has
        /// none): a question added with the list's own button, answered yes with a note in its row, reaches the file's model and
        /// the printout, and shows on the reopened page.</summary>
        [Fact]
        public void ItEnvironmentEvaluationChecklistRowReachesTheModelThePrintoutAndTheReopenedPage()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TItEnvironmentCompanyDescriptionModel));
            var list = (TGenericCheckListFrame)Field(view.Gui, "FEvaluationCheckList");
            Assert.False(list.Note_Panel.Visible || list.Conclusion_Panel.Visible);
            list.NewLineLastButton.Click();
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 0, 1);
            MvPages001Tests.Type(list.Caption_MvMemo, "Finns behörighetsrutiner?");
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 2, 1);
            list.YesMvCheckBox.Toggle();
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 5, 1);
            MvPages001Tests.Type(list.Note_MvMemo, "Kvartalsvis");
            var md = Audit001.Item(s, nameof(TItEnvironmentCompanyDescriptionModel)).FormDataNeeded();
            var checklist = (TGridMd)md.FindModel("evaluation-checklist").FindModel("checklist");
            Assert.Equal(new[] { "Finns behörighetsrutiner?", "yes", "Kvartalsvis" }, new[] { "caption", "answer", "col-note" }.Select(c => TMvUtil.GetGridCellStrValue(checklist, c, 1)));
            string printed = Audit001.Printed(() => view.Print(false));
            Assert.Contains("(Finns behörighetsrutiner?)", printed);
            Assert.Contains("(Kvartalsvis)", printed);
            MvPages001Tests.Close(view);
            list = (TGenericCheckListFrame)Field(MvPages001Tests.Open(s, nameof(TItEnvironmentCompanyDescriptionModel)).Gui, "FEvaluationCheckList");
            MvPages001Tests.EditCell(list.ChecklistMvEndless, 5, 1);
            Assert.Equal("Kvartalsvis", list.Note_MvMemo.Text);
        }

        /// <summary>Three rows typed row by row, each after a click on its row (a new row from Enter in the last
        /// cell, or from the checklist's own button), stay in the IT applications, the financial-report errors and a generic
        /// checklist, reach the printout and show on the reopened page (the text columns were sized from memos without a width,
        /// so a click on row 2 landed in another column and the text went to row 1).</summary>
        [Fact]
        public void RowsTypedRowByRowStayInTheApplicationsAnErrorListAndAChecklist()
        {
            var s = Audit001.NewAppFile();
            string[] texts = { "Fortnox", "Visma Lön", "Hogia" };
            void TypeRows(TMvEndless grid, int col, TWinControl field, System.Action newRow)
            {
                for (int r = 1; r <= texts.Length; r++)
                {
                    if (r > 1) newRow();
                    MvPages001Tests.EditCell(grid, col, r);
                    MvPages001Tests.Type(field, texts[r - 1]);
                }
            }
            void Enter(TMvEndless grid) { MvPages001Tests.EditCell(grid, grid.ColCount - 1, grid.RowCount - 1); MvPages001Tests.Press(grid, 13); }
            string[] Cells(string model, string grid, string col) => Enumerable.Range(1, texts.Length)
                .Select(r => TMvUtil.GetGridCellStrValue((TGridMd)Audit001.Item(s, model).FormDataNeeded().FindModel(grid), col, r)).ToArray();
            string[] Shown(TMvEndless grid, int col, TWinControl field) => Enumerable.Range(1, texts.Length)
                .Select(r => { MvPages001Tests.EditCell(grid, col, r); return field.Text; }).ToArray();
            void Printed(TAuditMvView v) { string printed = Audit001.Printed(() => v.Print(false)); Assert.All(texts, t => Assert.Contains("(" + t + ")", printed)); }

            var view = MvPages001Tests.Open(s, nameof(TInformationSystemCompanyDescriptionModel));
            var page = (TMvCompanyDescriptionFrame)view.Gui;
            MvPages001Tests.Type(page.EvaluationMemo, "Systemen gicks igenom");
            TypeRows(page.ApplicationMvEndless, 0, page.ApplicationStrMvEdit, () => Enter(page.ApplicationMvEndless));
            Assert.Equal(texts, Cells(nameof(TInformationSystemCompanyDescriptionModel), "applications", "application"));
            Printed(view);
            MvPages001Tests.Close(view);
            page = (TMvCompanyDescriptionFrame)MvPages001Tests.Open(s, nameof(TInformationSystemCompanyDescriptionModel)).Gui;
            Assert.Equal(texts, Shown(page.ApplicationMvEndless, 0, page.ApplicationStrMvEdit));

            view = MvPages001Tests.Open(s, nameof(TInregularityAndErrorsCompanyDescriptionModel));
            page = (TMvCompanyDescriptionFrame)view.Gui;
            TypeRows(page.FinancialReportErrorsMvEndless, 0, page.PressFREMvMemo, () => Enter(page.FinancialReportErrorsMvEndless));
            Assert.Equal(texts, Cells(nameof(TInregularityAndErrorsCompanyDescriptionModel), "financial-report-errors", "press"));
            Printed(view);
            MvPages001Tests.Close(view);
            page = (TMvCompanyDescriptionFrame)MvPages001Tests.Open(s, nameof(TInregularityAndErrorsCompanyDescriptionModel)).Gui;
            Assert.Equal(texts, Shown(page.FinancialReportErrorsMvEndless, 0, page.PressFREMvMemo));

            view = MvPages001Tests.Open(s, nameof(GenericCheckListDocumentUnit.TGenericCheckListModel));
            var list = (TGenericCheckListFrame)Field(view.Gui, "CheckListFrame");
            list.NewLineLastButton.Click();
            TypeRows(list.ChecklistMvEndless, 0, list.Caption_MvMemo, () => list.NewLineLastButton.Click());
            Assert.Equal(texts, Cells(nameof(GenericCheckListDocumentUnit.TGenericCheckListModel), "checklist", "caption"));
            Printed(view);
            MvPages001Tests.Close(view);
            list = (TGenericCheckListFrame)Field(MvPages001Tests.Open(s, nameof(GenericCheckListDocumentUnit.TGenericCheckListModel)).Gui, "CheckListFrame");
            Assert.Equal(texts, Shown(list.ChecklistMvEndless, 0, list.Caption_MvMemo));
        }

        /// <summary>The information system's applications print when the grid names one, whether or not the auditor's memo has a
        /// text (the memo's value no longer decides).</summary>
        [Fact]
        public void ApplicationsPrintWithTheAuditorsMemoEmpty()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TInformationSystemCompanyDescriptionModel));
            var page = (TMvCompanyDescriptionFrame)view.Gui;
            MvPages001Tests.EditCell(page.ApplicationMvEndless, 0, 1);
            MvPages001Tests.Type(page.ApplicationStrMvEdit, "Fortnox");
            Assert.Contains("(Fortnox)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);
        }

        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
    }
}
