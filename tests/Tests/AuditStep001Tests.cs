using System.Linq;
using Borland.Vcl;
using MvAuditStepModelsUnit;
using MvModelUnit;
using Xunit;

namespace Tests
{
    /// <summary>001 audit steps: a step template loaded into the file (TAuditStepHandler.LoadTemplateStream) gets the country's step bank (MvAuditStep_Swe).</summary>
    [Collection("Licence")]
    public class AuditStep001Tests
    {
        /// <summary>An empty step template (no areas yet, the law its file names), written as the model manager writes it.</summary>
        internal static TStream Template()
        {
            var t = new TMd("audit-template");
            foreach (var id in new[] { "metadata", "post-type-list", "audit-programme-list" }) t.AddModel(new TMd(id), true);
            t.GetModel(0).AddModel(new TStrMd("law-type", ""), true);
            var s = new TMemoryStream();
            new TModelManager(null).SaveModel(t, "", s, null);
            s.Position = 0;
            return s;
        }

        /// <summary>The grid's in-place editor entering a cell (VCL's editor shows the column's control over the cell, bound to it).</summary>
        static void EnterCell(MvEndlessControlUnit.TMvEndless grid, int col, int row)
        {
            grid.FocusCell(col, row, true);
            typeof(MvEndlessControlUnit.TMvEndless).GetMethod("ActivateFlyweight", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { col, row, true });
        }

        /// <summary>A new file's audit steps' view of area 10, as the program opens it (073's AuditStepViewCommand).</summary>
        static MvAuditStepViewUnit.TAuditStepFrame StepsView(out AuditStorageUnit.TAuditStorageUnit s)
        {
            s = Audit001.NewAppFile();
            Host001.Form.ShowView(s.AuditManager.InsertAuditStepModel("/root/years[1]/", "10"), null);
            return (MvAuditStepViewUnit.TAuditStepFrame)MvPages001Tests.Shown().GetInstance();
        }

        [Fact]
        public void SwedishStepBankFillsAnEmptyTemplateLoadedIntoTheFile()
        {
            var s = Audit001.NewFile();
            TAuditStepHandler.LoadTemplateStream(s, Template());
            TPostMd area = TAuditStepHandler.FindAuditPostModel(s, "10");
            Assert.NotNull(area);
            Assert.Contains("Stäm av mot specifikation", ((TStepMd)TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").GetModel(0)).Header);
            Assert.Equal(7, TAuditStepHandler.FindPostTypeModelFromRef(s, "p1").ModelCount());
        }

        [Fact]
        public void StepBankIsNotAddedTwiceToAFilledTemplate()
        {
            var s = Audit001.NewFile();
            TAuditStepHandler.LoadTemplateStream(s, Template());
            int areas = TAuditStepHandler.FindAuditPostList(s).ModelCount(), steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").ModelCount();
            AuditStepStructureBaseUnit.TAuditStepStructureHandler.AddAuditStepStructure(s);
            Assert.Equal(areas, TAuditStepHandler.FindAuditPostList(s).ModelCount());
            Assert.Equal(steps, TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").ModelCount());
        }

        /// <summary>A step template file cut short (half of it written) fails to read: the file keeps the template it had, area 10
        /// with all its steps.</summary>
        [Fact]
        public void TemplateThatFailsToReadLeavesTheFilesTemplateAndStepsAsTheyWere()
        {
            var s = Audit001.NewFile();
            TAuditStepHandler.LoadTemplateStream(s, Template());
            int steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").ModelCount();
            byte[] whole = ((TMemoryStream)Template()).ToArray();
            var half = new TBytesStream(whole.Take(whole.Length / 2).ToArray());
            Assert.ThrowsAny<System.Exception>(() => TAuditStepHandler.LoadTemplateStream(s, half));
            Assert.NotNull(TAuditStepHandler.FindAuditPostModel(s, "10"));
            Assert.Equal(steps, TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10").ModelCount());
        }

        [Fact]
        public void NorwegianAndUnknownLanguagesAddNoStepsOutsideTheIde()
        {
            var s = Audit001.NewFile();
            var t = new TModelManager(null);
            t.LoadFromStream("", Template());
            MvUtilsUnit.TMvUtil.AddModel(s, "/root/years[1]/", t.GetAndRemoveModel()); // the template without the Swedish bank
            AuditStepStructureBaseUnit.TAuditStepStructureHandler.AddLanguageDependentAuditStepStructure("nor", s);
            AuditStepStructureBaseUnit.TAuditStepStructureHandler.AddLanguageDependentAuditStepStructure("fin", s);
            Assert.Equal(0, TAuditStepHandler.FindAuditPostList(s).ModelCount());
        }

        /// <summary>By use: in the audit steps' view (area 10 of a new file) the user unticks the area's first step and prints
        /// (073's PrintCommand: the view's Print); in the printout choices the user picks one and presses OK: the printer gets the
        /// choice's heading and the steps it names (chosen: a ticked step, not the unticked one; not chosen: the other way; all: both).</summary>
        [Theory]
        [InlineData(0, "Valda åtgärder")]
        [InlineData(1, "Ej valda åtgärder")]
        [InlineData(2, "Alla åtgärder")]
        public void AuditStepPrintoutPrintsTheStepsOfTheChosenOption(int choice, string heading)
        {
            var v = StepsView(out var s);
            try
            {
                v.StepsListBox.ItemIndex = 1; // the area's first step
                v.StepsListBox.Click();
                string unticked = v.HeaderEdit.Text;
                v.ToggleSelectionButton.Click();
                var steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10");
                string ticked = Enumerable.Range(0, steps.ModelCount()).Select(i => (TStepMd)steps.GetModel(i))
                    .First(t => t.ShowOnWorkpaper(TAuditStepHandler.FindAuditPostModel(s, "10"))).Header;
                TCustomForm.ShowModalHook = f =>
                {
                    var d = (SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions)f;
                    ((TRadioButton)TComponentHelper.get_Components(d.AuditStepRadioGroup, choice)).Checked = true;
                    d.OKBtn.Click();
                };
                string printed;
                try { printed = Audit001.Printed(() => v.Print(false)); }
                finally { TCustomForm.ShowModalHook = null; }
                Assert.Contains("(" + heading + ")", printed);
                Assert.Equal(choice != 1, printed.Contains("(" + ticked + " "));
                Assert.Equal(choice != 0, printed.Contains("(" + unticked + " "));
            }
            finally { v.Free(); }
        }

        /// <summary>By use: in the audit steps' view (073's AuditStepViewCommand on a new file, area 10) the user clicks the list's
        /// second step, types a period into its ticked time (Bokslutsrevision, w2) and unticks it: the dialog asks what becomes of
        /// the time's data, its first choice naming the other time. Cancel leaves the time and its period on the step; unticked
        /// again, the first choice picked and OK pressed, the period moves to Mellanrevision (w1) and w2 is gone.</summary>
        [Fact]
        public void UntickingATimeThatHoldsDataAsksWhereItGoes_CancelKeepsIt_OkMovesItToTheOtherTime()
        {
            var v = StepsView(out var s);
            try
            {
                v.StepsListBox.ItemIndex = 1; // the list's second step
                v.StepsListBox.Click();
                var steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10");
                var step = Enumerable.Range(0, steps.ModelCount()).Select(i => (TStepMd)steps.GetModel(i)).First(t => t.Header == v.HeaderEdit.Text);
                EnterCell(v.TimeOfControlMvEndless, 2, 2); // w2's period
                MvPages001Tests.Type(v.PeriodStrMvEdit, "12");
                System.Func<string, int> Where = id => { int i = -1; return step.FindWhenRef(id, ref i) ? i : -1; };
                Assert.Equal("12", step[Where("w2")].PeriodNumber);

                var offered = new System.Collections.Generic.List<string>();
                System.Action<bool> Untick = ok =>
                {
                    TCustomForm.ShowModalHook = f =>
                    {
                        var d = (ToggleActiveWhenFormUnit.TToggleActiveWhenForm)f;
                        offered.Add(d.OptionsRadioGroup.Items[0]);
                        if (!ok) { d.CancelButton.Click(); return; }
                        ((TRadioButton)TComponentHelper.get_Components(d.OptionsRadioGroup, 0)).Checked = true;
                        d.OkButton.Click();
                    };
                    try
                    {
                        EnterCell(v.TimeOfControlMvEndless, 0, 2); // w2's tick: the user enters its box (it shows the step's time) and clicks it
                        v.TimeOfControlMvCheckBox.DoEnter();
                        v.TimeOfControlMvCheckBox.Toggle();
                    }
                    finally { TCustomForm.ShowModalHook = null; }
                };
                Untick(false);
                Assert.Equal("12", step[Where("w2")].PeriodNumber);
                Assert.Equal(-1, Where("w1"));
                Untick(true);
                Assert.Equal(new[] { "Flytta all information till Mellanrevision", "Flytta all information till Mellanrevision" }, offered);
                Assert.Equal(-1, Where("w2"));
                Assert.Equal("12", step[Where("w1")].PeriodNumber);
            }
            finally { v.Free(); }
        }

        /// <summary>By use: a file whose area 10 lists its steps under its assertions (the post type's sort flag, as a loaded template
        /// sets it): in the audit steps' view the user clicks a step, whose post connections show, then an assertion's heading row
        /// (no step), and ticks a post connection if the list still shows one: nothing fails and the step keeps its connections.</summary>
        [Fact]
        public void PostConnectionsAfterAHeadingRowIsChosenChangeNoStep()
        {
            var s = Audit001.NewAppFile();
            TAuditStepHandler.FindPostTypeModel(s, "10", 1).Sort = true;
            Host001.Form.ShowView(s.AuditManager.InsertAuditStepModel("/root/years[1]/", "10"), null);
            var v = (MvAuditStepViewUnit.TAuditStepFrame)MvPages001Tests.Shown().GetInstance();
            try
            {
                System.Func<int, bool> Step = i => { v.StepsListBox.ItemIndex = i; v.StepsListBox.Click(); return v.HeaderEdit.Enabled; };
                int heading = Enumerable.Range(0, v.StepsListBox.Items.Count).First(i => !Step(i)); // a heading row shows no step
                Enumerable.Range(0, v.StepsListBox.Items.Count).First(Step); // the user clicks a step
                var steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10");
                var chosen = Enumerable.Range(0, steps.ModelCount()).Select(i => (TStepMd)steps.GetModel(i)).First(t => t.Header == v.HeaderEdit.Text);
                string connections = chosen.PostConnections;
                Assert.NotEqual(0, v.PostConnectionsCheckListBox.Items.Count);
                v.StepsListBox.ItemIndex = heading;
                v.StepsListBox.Click();
                var list = v.PostConnectionsCheckListBox;
                if (list.Items.Count > 0) { list.ItemIndex = 0; list.ToggleItem(0); }
                Assert.Equal(connections, chosen.PostConnections);
            }
            finally { v.Free(); }
        }

        /// <summary>The steps the view lists, as the user reads them row by row (a heading row shows no step).</summary>
        static string[] Listed(MvAuditStepViewUnit.TAuditStepFrame v) => Enumerable.Range(0, v.StepsListBox.Items.Count)
            .Select(i => { v.StepsListBox.ItemIndex = i; v.StepsListBox.Click(); return v.HeaderEdit.Text; }).Where(h => h != "").ToArray();

        /// <summary>By use: in the audit steps' view (area 10 of a new file) the user clicks the list's second step and presses
        /// Down: the step moves one place down among the area's steps and stays chosen in the list.</summary>
        [Fact]
        public void DownMovesTheChosenStepOnePlaceDownAndKeepsItChosen()
        {
            var v = StepsView(out var s);
            try
            {
                v.StepsListBox.ItemIndex = 1; // the list's second step
                v.StepsListBox.Click();
                string header = v.HeaderEdit.Text;
                var steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10");
                int i = Enumerable.Range(0, steps.ModelCount()).First(j => ((TStepMd)steps.GetModel(j)).Header == header);
                v.DownButton.Click();
                Assert.Equal(header, ((TStepMd)steps.GetModel(i + 1)).Header);
                Assert.Equal(2, v.StepsListBox.ItemIndex);
                Assert.Equal(header, Listed(v)[2]);
            }
            finally { v.Free(); }
        }

        /// <summary>By use: in the audit steps' view (area 10 of a new file) the user unticks the list's second step, then picks
        /// the mark filter's rows: 'Ej markerade' lists the steps the work programme leaves out (that one among them), 'Markerade'
        /// those it keeps, 'Alla' all again.</summary>
        [Fact]
        public void MarkFilterShowsTheUnmarkedOrTheMarkedSteps_AllBringsAllBack()
        {
            var v = StepsView(out var s);
            try
            {
                var all = Listed(v);
                v.StepsListBox.ItemIndex = 1; // the list's second step
                v.StepsListBox.Click();
                string unticked = v.HeaderEdit.Text;
                v.ToggleSelectionButton.Click();
                var steps = TAuditStepHandler.FindAuditStepListModelUnderPost(s, "10");
                System.Func<string, bool> Marked = h => TAuditStepHandler.FindAuditPostModel(s, "10").KeepAuditStepFilter(
                    Enumerable.Range(0, steps.ModelCount()).Select(i => (TStepMd)steps.GetModel(i)).First(t => t.Header == h));
                DocumentPages001Tests.Choose(v.MarkComboBox, "Ej markerade");
                Assert.Equal(all.Where(h => !Marked(h)), Listed(v));
                DocumentPages001Tests.Choose(v.MarkComboBox, "Markerade");
                var marked = Listed(v);
                Assert.DoesNotContain(unticked, marked);
                Assert.Equal(all.Where(Marked), marked);
                DocumentPages001Tests.Choose(v.MarkComboBox, "Alla");
                Assert.Equal(all, Listed(v));
            }
            finally { v.Free(); }
        }
    }
}
