using System.Linq;
using Borland.Vcl;
using CYVEVIAMessagesUnit;
using MvAuditStepModelsUnit;
using MvModelUnit;
using MvWorkPaperUnit;
using MvWorkPaperViewUnit;
using ReTypes;
using Xunit;

namespace Tests
{
    /// <summary>The work paper's buttons that run its actions (their `.dfm` links) and its step status buttons, which run the
    /// StatusActionList's actions: the list's execute handler reads the new status from the pressed action's Category.</summary>
    [Collection("Licence")]
    public class WorkPaperActions001Tests
    {
        /// <summary>A new file's first work paper, opened as the user opens it, and its post's audit steps in the file.</summary>
        static TMvWorkPaperFrame Open(out TStepMd[] steps, out AuditMvViewUnit.TAuditMvView view)
        {
            var s = Audit001.NewAppFile();
            view = MvPages001Tests.Open(s, nameof(TMvWorkPaperModel));
            var paper = (TMvWorkPaperFrame)view.Gui;
            TMd list = TAuditStepHandler.FindAuditPostModel(s, Audit001.Item(s, nameof(TMvWorkPaperModel)).FormDataNeeded().Id).FindModel("audit-step-list");
            steps = Enumerable.Range(0, list.ModelCount()).Select(i => (TStepMd)list.GetModel(i)).ToArray();
            return paper;
        }

        /// <summary>The user clicks the work programme list's row: the step whose text the page then shows.</summary>
        static TStepMd Choose(TMvWorkPaperFrame paper, TStepMd[] steps, int row)
        {
            paper.WorkProgramListBox.ItemIndex = row;
            paper.WorkProgramListBox.Click();
            return steps.Single(step => step.Text == paper.AuditStepTextMemo.Text);
        }

        /// <summary>The step's one time (a new file's steps have one each) as the file holds it.</summary>
        static TWhen When(TStepMd step) => Enumerable.Range(0, step.WhenListCount()).Select(i => step[i]).Single();

        /// <summary>The status button with this caption (the buttons are made from the country's status list).</summary>
        static TButton StatusButton(TMvWorkPaperFrame paper, string caption) =>
            Enumerable.Range(0, paper.ButtonFramePanel.ControlCount).Select(i => (TButton)paper.ButtonFramePanel.get_Controls(i)).Single(b => b.Caption == caption);

        static void Press(TButton button)
        {
            Assert.True(button.Enabled);
            button.Click();
        }

        [Fact]
        public void AStatusButtonSetsTheChosenStepsStatus()
        {
            var paper = Open(out var steps, out var view);
            Assert.Equal(new[] { "&U.a", "&E/T", "U.&åtg", "A&nm", "&PM", "&RTF", "R&B" }, // the country's buttons, captioned by their actions
                Enumerable.Range(0, paper.ButtonFramePanel.ControlCount).Select(i => paper.ButtonFramePanel.get_Controls(i).Caption));
            var step = Choose(paper, steps, 1);
            Press(StatusButton(paper, "A&nm"));
            var when = When(step);
            Assert.Equal(TWhenStatusSet.wsRemark, when.Status);
            Assert.Equal(Borland.Vcl.Units.SysUtils.Date(), when.StatusDate);
            Assert.Equal(2, paper.WorkProgramListBox.ItemIndex); // on to the next step
            Assert.Same(step, Choose(paper, steps, 1));
            Assert.Equal(AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, paper.WPSignEdit.Text);
            Press(StatusButton(paper, "U.&åtg")); // another status replaces it
            Assert.Equal(TWhenStatusSet.wsNoAuditAction, when.Status);
            Assert.Contains("(U.åtg)", Audit001.Printed(() => view.Print(false))); // 073's PrintCommand: the printout's status column
        }

        /// <summary>The user types a step's sign, reference, period and amount and leaves each field: they are the step's in the
        /// file (what the file writes for its time), and show again after another step is chosen and this one again.</summary>
        [Fact]
        public void TheStepsSignReferencePeriodAndAmountStayWithTheStep()
        {
            var paper = Open(out var steps, out _);
            var step = Choose(paper, steps, 1);
            MvPages001Tests.Type(paper.WPSignEdit, "EK");
            MvPages001Tests.Type(paper.WPReferenceEdit, "B12");
            MvPages001Tests.Type(paper.WPPeriodNumberEdit, "7");
            MvPages001Tests.Type(paper.WPAmountEdit, "1500");
            Choose(paper, steps, 2);
            Assert.Same(step, Choose(paper, steps, 1));
            Assert.Equal(new[] { "EK", "B12", "7", "1500" }, new[] { paper.WPSignEdit.Text, paper.WPReferenceEdit.Text, paper.WPPeriodNumberEdit.Text, paper.WPAmountEdit.Text });
            string written = When(step).ToXmlElement(Borland.Vcl.Units.XmlDoc.NewXMLDocument().AddChild("step")).GetXML();
            foreach (var e in new[] { "<status-sign>EK</status-sign>", "<referens>B12</referens>", "<period>7</period>", "<amount>1500</amount>" })
                Assert.Contains(e, written);
        }

        /// <summary>Ticking "show judgment" opens the judgment under the risks panel's top line, and the choice is remembered: the work
        /// paper opened again shows it; unticked, it closes again and stays closed.</summary>
        [Fact]
        public void TheJudgmentBoxShowsItsPanel_AndIsRemembered()
        {
            var s = Audit001.NewAppFile();
            var view = MvPages001Tests.Open(s, nameof(TMvWorkPaperModel));
            var paper = (TMvWorkPaperFrame)view.Gui;
            Assert.False(paper.ShowJudgmentCheckBox.Checked);
            Assert.Equal(paper.RiskTopShape.Top + 1, paper.RisksPanel.Height);
            paper.ShowJudgmentCheckBox.Toggle();
            Assert.True(paper.RisksPanel.Height > paper.RiskTopShape.Top + 1);
            MvPages001Tests.Close(view);
            view = MvPages001Tests.Open(s, nameof(TMvWorkPaperModel));
            paper = (TMvWorkPaperFrame)view.Gui;
            Assert.True(paper.ShowJudgmentCheckBox.Checked);
            Assert.True(paper.RisksPanel.Height > paper.RiskTopShape.Top + 1);
            paper.ShowJudgmentCheckBox.Toggle();
            Assert.Equal(paper.RiskTopShape.Top + 1, paper.RisksPanel.Height);
            MvPages001Tests.Close(view);
            Assert.False(((TMvWorkPaperFrame)MvPages001Tests.Open(s, nameof(TMvWorkPaperModel)).Gui).ShowJudgmentCheckBox.Checked);
        }

        /// <summary>An English file's work paper: its country names six statuses, none of them RB, yet each status action is
        /// captioned when the page opens (the English captions lacked RB's and the page threw).</summary>
        [Fact]
        public void AnEnglishWorkPaperOpensWithItsButtons()
        {
            var s = CountryPages001Tests.FileIn(CountryPages001Tests.English);
            var paper = (TMvWorkPaperFrame)MvPages001Tests.Open(s, nameof(TMvWorkPaperModel)).Gui;
            Assert.Equal(new[] { "N.R", "N/A", "N.A", "R", "AM", "ML" },
                Enumerable.Range(0, paper.ButtonFramePanel.ControlCount).Select(i => paper.ButtonFramePanel.get_Controls(i).Caption));
        }

        /// <summary>A work paper whose post holds no audit step list: asked whether it has data (the print tree and the tree's
        /// "accounts or notes" filter ask), it has none.</summary>
        [Fact]
        public void AWorkPaperWithoutStepsHasNoData()
        {
            var s = Audit001.NewAppFile();
            var md = (TMvWorkPaperModel)Audit001.Item(s, nameof(TMvWorkPaperModel)).FormDataNeeded();
            var post = TAuditStepHandler.FindAuditPostModel(s, md.Id);
            post.RemoveModel(post.FindStepListMd());
            Assert.False(md.GetHasData(s));
        }

        /// <summary>PM (and RTF, RB) prints the step's note: the code refuses it while the note is blank.</summary>
        [Fact]
        public void ANoteStatusNeedsANote()
        {
            var paper = Open(out var steps, out _);
            var told = new Answers();
            TMEPMessages.SetInterface(told);
            try
            {
                var step = Choose(paper, steps, 0);
                Press(StatusButton(paper, "&PM"));
                Assert.Equal(new[] { 3001 }, told.Codes);
                Assert.Equal(default(TWhenStatusSet), When(step).Status);
                Assert.Equal(0, paper.WorkProgramListBox.ItemIndex); // the row stays chosen
                MvPages001Tests.Type(paper.AuditStepNotationMemo, "Avstämt mot kontoutdrag");
                Press(StatusButton(paper, "&PM"));
                Assert.Equal(TWhenStatusSet.wsToAuditMemo, When(step).Status);
                Assert.Equal("Avstämt mot kontoutdrag", When(step).Note);
                Assert.Single(told.Codes);
            }
            finally { TMEPMessages.SetInterface(null); }
        }

        [Fact]
        public void TheDeleteButtonDeactivatesTheChosenStepOnYes()
        {
            var paper = Open(out var steps, out _);
            var told = new Answers { Answer = TAskMsgResult.No };
            TMEPMessages.SetInterface(told);
            try
            {
                int rows = paper.WorkProgramListBox.Items.Count;
                var step = Choose(paper, steps, 2);
                Press(paper.DeleteActionButton);
                Assert.NotEqual(TActiveStages.asOff, step.Active);
                told.Answer = TAskMsgResult.Yes;
                Press(paper.DeleteActionButton);
                Assert.Equal(new[] { 1085, 1085 }, told.Codes);
                Assert.Equal(TActiveStages.asOff, step.Active);
                Assert.Equal(rows - 1, paper.WorkProgramListBox.Items.Count);
            }
            finally { TMEPMessages.SetInterface(null); }
        }

        /// <summary>The report-name dialog of a work paper's new report lists the query's earlier reports: Delete removes the ticked
        /// ones, their ticks go with their rows, so a second Delete removes nothing.</summary>
        [Fact]
        public void ReportNameDialog_DeleteRemovesTheTickedEarlierReportsOnly()
        {
            var s = Audit001.NewFile();
            string guid = AuditBasicUnit.TAuditBasic.CreateGUID(false); // the query's wp-guid
            for (int i = 0; i < 5; i++)
                AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(AuditWpRoutinesUnit.TWpRoutines.CreateWpFromRtfFile(s, "r" + i, false, "TA-rapporter", false)).TemplateDocIdGuid = guid;
            string rows = null; bool ticked = true; int left = 0;
            TCustomForm.ShowModalHook = f =>
            {
                var d = (ReportNameFormUnit.TReportNameForm)f; var list = d.PrevReportsCheckListBox;
                list.ToggleItem(1); list.ToggleItem(3);
                d.DeleteReportsButton.Click();
                rows = list.Items.CommaText; ticked = Enumerable.Range(0, list.Count).Any(list.get_Checked);
                d.DeleteReportsButton.Click();
                left = list.Count;
                d.CancelButton.Click();
            };
            string name = "", reference = ""; bool yearDep = true;
            try { ReportNameFormUnit.TReportNameForm.ShowDlg(s, guid, ref name, ref yearDep, ref reference, ReportNameFormUnit.TReportNameFormOptions.rnfoPrevInstances | ReportNameFormUnit.TReportNameFormOptions.rnfoShowReference, null); }
            finally { TCustomForm.ShowModalHook = null; }
            Assert.Equal("\"r0 []\",\"r2 []\",\"r4 []\"", rows);
            Assert.False(ticked);
            Assert.Equal(3, left);
            Assert.Equal(new[] { "r0", "r2", "r4" }, Enumerable.Range(0, s.WpModelManager.ModelsCount).Select(i => s.WpModelManager[i])
                .Where(m => AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(m).TemplateDocIdGuid == guid).Select(m => m.Title).ToArray());
        }

        /// <summary>A new document (073's CreateDocumentCommand) named as a year-independent one, with the report-name
        /// dialog's year box ticked, is a document of its own: no overwrite question (a user would answer Yes), and the
        /// year-independent one stays.</summary>
        [Fact]
        public void AYearDependentDocumentLeavesTheYearIndependentOneOfTheSameName()
        {
            var s = Audit001.NewFile();
            var msgs = new Answers { Answer = TAskMsgResult.Yes };
            TMEPMessages.SetInterface(msgs);
            void Create(bool yearDep)
            {
                TCustomForm.ShowModalHook = f => { var n = (RptName.TGetRptNameForm)f; n.Edit.Text = "Noteringar"; if (yearDep) n.YearDepCheckBox.Toggle(); n.OkButton.Click(); };
                try { AuditWpRoutinesUnit.TWpRoutines.CreateWpFromRtfFile(s, false, "Revisionsnoteringar"); } // the command's call, the document not opened
                finally { TCustomForm.ShowModalHook = null; }
            }
            try { Create(false); Create(true); }
            finally { TMEPMessages.SetInterface(null); }
            Assert.DoesNotContain(204, msgs.Codes); // "Rapporten finns redan. Vill du skriva över?"
            Assert.NotNull(AuditWpRoutinesUnit.TWpRoutines.FindWpWithTitle(s, "Noteringar", false, 0));
        }
    }
}
