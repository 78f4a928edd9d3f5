using System.Collections.Generic;
using System.Linq;
using AuditStorageUnit;
using MvModelUnit;
using MvNavigationTreeUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's document pages that a Swedish file's tree does not offer: the Danish, Norwegian and English trees' pages
    /// (assessment tops, follow-up, independence, budget, risk analysis, review of accounts, closing-audit checklists) and the
    /// pages no tree offers as a form (the assessments, the evaluation of the achieved audit, the internal control), opened as
    /// the program opens them: every Mv control reaches a model of its kind (MvPages001Tests.Unbound).</summary>
    [Collection("Licence")]
    public class CountryPages001Tests
    {
        /// <summary>A new file of the program, made a file of the given language (its /root/language-id, as the country's program
        /// writes it) whose tree the program makes for it (InsertTreeModel: a file without a tree gets its country's, as 073's
        /// navigation view and NewAppDocument make it). 073 starts in Swedish, so a Danish, Norwegian or English file is one the
        /// country's program made.</summary>
        internal static TAuditStorageUnit FileIn(int languageId)
        {
            var s = Audit001.NewAppFile();
            ((TIntMd)s.ModelManager.GetModelWithAddress("/root/language-id")).Value = languageId;
            s.InsertTreeModel();
            return s;
        }

        internal const int Danish = 1030, English = 1033, Swedish = 1053;

        /// <summary>A document no tree offers as a form (the English tree names the assessments and the evaluation of the achieved
        /// audit with the older item form, a document type, which opens no page; no tree names the internal control), put into
        /// the file's tree as the trees make theirs: a form item of the model class (its form id the class's own).</summary>
        internal static void AddItem(TAuditStorageUnit s, string model) =>
            s.GetTreeModel(true).GetModel(1).AddModel(new TMvFormItemMd(model, model, 0, System.Guid.NewGuid().ToString("B").ToUpper(), false, false, TItemType.itbLevel1, true), true);

        /// <summary>Each page, by the language of a tree that offers it and its document, with what is opened before it (the risk
        /// analysis reads the fraud-risk document's conclusion when it opens; "": a document no tree offers, added to a new
        /// Swedish file's tree) and the controls whose element the page's model does not make on a new file (they show nothing,
        /// as in the product): the top panel's help memo where the page gets no help text (a checklist whose template has none),
        /// the follow-up's conclusion caption (only a checklist template fills it).</summary>
        public static IEnumerable<object[]> Pages => new[]
        {
            new object[] { Danish, nameof(MvAssesmTopUnit.TMvAssesmTopModel), null, new string[0] },
            new object[] { Danish, nameof(MvGeneralActionsTopUnit.TMvGeneralActionsTopModel), null, new string[0] },
            new object[] { Danish, nameof(MvOtherInformationTopUnit.TMvOtherInformationTopModel), null, new string[0] },
            new object[] { Danish, nameof(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel), null, new[] { "HelpTextMvMemo", "ConclusionCaptionMvLabel" } },
            new object[] { Danish, nameof(MvSummaryJudgeMentListUnit.TMvSummaryJudgementListModel), null, new string[0] },
            new object[] { English, nameof(MvPlanningUnit.TMvEvalEmphasisAndMethodPlanningModel), null, new string[0] },
            new object[] { English, nameof(MvPlanningUnit.TMvSelectionPlanningModel), null, new string[0] },
            new object[] { English, nameof(MvPlanningUnit.TMvBudgetPlanningModel), null, new string[0] },
            new object[] { English, nameof(MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel), null, new string[0] },
            new object[] { English, nameof(MvPlanningUnit.TMvRiskAnalysisPlanningModel), nameof(MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel), new string[0] },
            new object[] { English, nameof(MvReviewAccountsUnit.TMvReviewAccountsHeadModel), null, new[] { "HelpTextMvMemo" } },
            new object[] { English, nameof(MvReviewAccountsUnit.TMvReviewAccountsMModel), null, new[] { "HelpTextMvMemo" } },
            new object[] { English, nameof(MvClosingAuditCheckListUnit.TMvMoneyCACheckListModel), null, new[] { "HelpTextMvMemo" } },
            new object[] { Swedish, nameof(MvAssessmentUnit.TMvAssessMModel), "", new[] { "HelpTextMvMemo" } },
            new object[] { Swedish, nameof(MvAssessmentUnit.TMvAssessmentHeadModel), "", new[] { "HelpTextMvMemo" } },
            new object[] { Swedish, nameof(MvEvaluationOfAchievedAuditCheckListUnit.TMvFirstEACheckListModel), "", new[] { "HelpTextMvMemo" } },
            new object[] { Swedish, nameof(MvPlanningUnit.TMvEvalOfInternalControlPlanningModel), "", new string[0] },
        };

        [Theory]
        [MemberData(nameof(Pages))]
        public void PageOpensWithEachMvControlBound(int languageId, string model, string openedBefore, string[] noElement)
        {
            var s = languageId == Swedish ? Audit001.NewAppFile() : FileIn(languageId);
            if (openedBefore == "") AddItem(s, model);
            else if (openedBefore != null) Audit001.Item(s, openedBefore).Execute();
            var view = MvPages001Tests.Open(s, model);
            try
            {
                var unbound = UnboundShown(view.Gui).ToList();
                Assert.Equal(noElement.OrderBy(n => n), unbound.Where(u => u.EndsWith("-> none") && !u.Contains(" '' ")).Select(u => u.Split(' ')[0]).OrderBy(n => n));
                Assert.Equal(noElement.Length, unbound.Count);
            }
            finally { MvPages001Tests.Close(view); }
        }

        /// <summary>MvPages001Tests.Unbound but for the controls on a tab the page never shows (the risk analysis hides every tab
        /// header and shows only its active page; the other tabs' memos are the older risk groups' that its model no longer makes)
        /// and the fields the page disables or hides (the budget's staff columns beyond the file's assignment staff: no address, by its
        /// code; the follow-up's leftover status combo) but a grid's column controls (the grid hides them until a cell is edited).</summary>
        internal static IEnumerable<string> UnboundShown(Borland.Vcl.TWinControl page)
        {
            var hidden = new HashSet<string>();
            void Walk(System.ComponentModel.Component c)
            {
                for (int i = 0; i < Borland.Vcl.TComponentHelper.get_ComponentCount(c); i++)
                {
                    var o = Borland.Vcl.TComponentHelper.get_Components(c, i);
                    if (o is Borland.Vcl.TControl { Enabled: false } || o is Borland.Vcl.TControl { Visible: false } && !(((Borland.Vcl.TControl)o).Parent is MvEndlessControlUnit.TMvEndless))
                        hidden.Add(Borland.Vcl.TComponentHelper.get_Name(o));
                    for (var p = (o as Borland.Vcl.TControl)?.Parent; p != null; p = p.Parent)
                        if (p is Borland.Vcl.TTabSheet t && t.PageControl != null && t.PageControl.ActivePage != t) hidden.Add(Borland.Vcl.TComponentHelper.get_Name(o));
                    Walk(o);
                }
            }
            Walk(page);
            return MvPages001Tests.Unbound(page).Where(u => !hidden.Contains(u.Split(' ')[0]));
        }

        /// <summary>The English tree's audit budget as a user fills it: a row inserted in the budget list (Insert), its code, text
        /// and cost typed into the cells, notes typed into the memo. The values are the file's, the notes are in the page's
        /// printout (its budget table prints beside the assignment staff, which an English file has no document for), and
        /// the page opened again shows the row and the notes.</summary>
        [Fact]
        public void BudgetPage_TypedRowAndNotes_ReachTheFileAndItsPrintout_AndShowWhenReopened()
        {
            var s = FileIn(English);
            var view = MvPages001Tests.Open(s, nameof(MvPlanningUnit.TMvBudgetPlanningModel));
            var page = (MvPlanning_BudgetViewUnit.TMvPlanning_BudgetFrame)view.Gui;
            MvPages001Tests.Press(page.BudgetMvEndless, 45); // Insert
            MvPages001Tests.EditCell(page.BudgetMvEndless, 0, 1);
            MvPages001Tests.Type(page.CodeStrMvEdit, "B1");
            MvPages001Tests.EditCell(page.BudgetMvEndless, 1, 1);
            MvPages001Tests.Type(page.OperationStrMvEdit, "Inventering av lager");
            MvPages001Tests.EditCell(page.BudgetMvEndless, 10, 1);
            MvPages001Tests.Type(page.SumMoneyFloatMvEdit, "12000");
            MvPages001Tests.Type(page.MvMemo1, "Två revisorer en vecka");

            var budget = Audit001.Item(s, nameof(MvPlanningUnit.TMvBudgetPlanningModel)).FormDataNeeded();
            var grid = (TGridMd)budget.FindModel("budget-grid", false);
            Assert.Equal(new[] { "B1", "Inventering av lager" }, new[] { MvUtilsUnit.TMvUtil.GetGridCellStrValue(grid, "code", 1), MvUtilsUnit.TMvUtil.GetGridCellStrValue(grid, "text", 1) });
            Assert.Equal(12000.0, MvUtilsUnit.TMvUtil.GetGridCellFloatValue(grid, "cost", 1));
            Assert.Equal("Två revisorer en vecka", ((TStrMd)budget.FindModel("annotations", false)).Value);
            Assert.Contains("(Två revisorer en vecka)", Audit001.Printed(() => view.Print(false)));
            MvPages001Tests.Close(view);

            view = MvPages001Tests.Open(s, nameof(MvPlanningUnit.TMvBudgetPlanningModel));
            page = (MvPlanning_BudgetViewUnit.TMvPlanning_BudgetFrame)view.Gui;
            Assert.Equal("Två revisorer en vecka", page.MvMemo1.Text);
            MvPages001Tests.EditCell(page.BudgetMvEndless, 1, 1);
            Assert.Equal("Inventering av lager", page.OperationStrMvEdit.Text);
            MvPages001Tests.Close(view);
        }
    }
}
