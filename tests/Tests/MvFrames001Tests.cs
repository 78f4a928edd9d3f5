using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using AuditStorageUnit;
using Borland.Vcl;
using MvModelUnit;
using Xunit;

namespace Tests
{
    /// <summary>The frames the program makes inside its views and dialogs: each opened where the program opens it (the row
    /// frames by the row frame factory, from the account row manager's data panel), its Mv controls reaching a model of their kind
    /// through their .dfm's addresses.</summary>
    [Collection("Licence")]
    public class MvFrames001Tests
    {
        static object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);

        /// <summary>073's ShowAccountRowManagerViewCommand: the file's row manager document shown by the view manager (its view made
        /// by the file's model manager, as MvPages001Tests.Open does for a page).</summary>
        internal static ReRowManagerViewUnit.TReRowManagerFrame RowManagerView(TAuditStorageUnit s)
        {
            var m = (DataModelTypes.IMEPModel)s.AuditManager.InsertReRowManagerModel();
            Host001.Form.ShowView(m, null);
            var view = m.GetModelManagerInterface().CreateView(null, m, null, null);
            view.SetModel(m, null);
            view.ViewOpen();
            return (ReRowManagerViewUnit.TReRowManagerFrame)view.GetInstance();
        }

        internal static AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame Tree(ReRowManagerViewUnit.TReRowManagerFrame v) =>
            (AccountRowManagerTreeFrameUnit.TAccountRowManagerTreeFrame)Field(v.AccountRowManagerTreeComponent, "FFrame");

        /// <summary>The row frame the data panel shows for the selected row (TAccountRowDataFrame.SelectRow: TRowFrameFactory.GetFrame).</summary>
        internal static TCustomFrame RowFrame(ReRowManagerViewUnit.TReRowManagerFrame v) =>
            ((RowFrameFactoryUnit.IRowFrame)Field(Field(v.AccountRowDataComponent, "FFrame"), "FCurrentFrame"))?.GetInstance();

        /// <summary>The user clicks a row of the tree (its caption cell).</summary>
        internal static void Click(ReRowManagerViewUnit.TReRowManagerFrame v, int row) => Tree(v).MvEndless.FocusCell(0, row, true);

        /// <summary>A cash-flow statement (069's runtime rows) with one row of each kind the row frames edit, given to the row manager
        /// view's tree (the program's own view shows only the income statement and the balance sheet; the repository holds no other
        /// host of the data panel): its data panel opens each row's frame from the factory.</summary>
        static ReRowManagerViewUnit.TReRowManagerFrame CashFlowView(TAuditStorageUnit s)
        {
            var v = RowManagerView(s);
            var rm = new CashFlowRows.TCashFlowRowManager(((ReRowManagerDocumentUnit.TReRowManagerModel)s.AuditManager.InsertReRowManagerModel()).MainAccountList, null);
            rm.Languages.Add("sv");
            foreach (var kind in new[] { CashFlowRows.TCashFlowRow.TCFKind.cfAccounts, CashFlowRows.TCashFlowRow.TCFKind.cfAdditional, CashFlowRows.TCashFlowRow.TCFKind.cfChange, CashFlowRows.TCashFlowRow.TCFKind.cfManualEntry })
                rm.Root.AddChild(rm.CreateNewRow(kind, kind.ToString()));
            var vrm = new CashFlowVisualRows.TCashFlowVisualRowManager(rm, null);
            v.AccountRowManagerTreeComponent.VisualRowManager = vrm;
            return v;
        }

        /// <summary>What the user sees: the classes of the components (frames inside it included) and the Mv controls whose Address
        /// does not reach a model of their kind.</summary>
        class Seen { public List<string> Classes, Unbound; }
        static Seen See(Component c) => new Seen { Classes = Owned(c).Select(o => o.GetType().Name).ToList(), Unbound = MvPages001Tests.Unbound(c).ToList() };
        static IEnumerable<Component> Owned(Component root) => new[] { root }.Concat(Enumerable.Range(0, TComponentHelper.get_ComponentCount(root)).SelectMany(i => Owned(TComponentHelper.get_Components(root, i))));
        /// <summary>A dialog as the user sees it, while it is shown.</summary>
        static Seen Shown(System.Action show)
        {
            Seen seen = null;
            TCustomForm.ShowModalHook = f => seen = See(f);
            try { show(); }
            finally { TCustomForm.ShowModalHook = null; }
            return seen;
        }

        /// <summary>What the user sees of a view, then the view freed, so it no longer follows the file's row managers when the next
        /// file is made.</summary>
        static Seen SeeAndFree(TControl view, Component shown)
        {
            try { return See(shown); }
            finally { view.Free(); }
        }

        /// <summary>Each frame opened where the program opens it.</summary>
        static Seen Open(string frame)
        {
            switch (frame)
            {
                case "TVisualDataRowFrame": // a row the user adds to the income statement, then clicks; its two row attribute frames inside
                case "TAccountRowManagerTreeFrame":
                {
                    var v = RowManagerView(Audit001.NewAppFile());
                    v.AddRowSpeedButton.Click();
                    Click(v, 1);
                    return SeeAndFree(v, frame == "TAccountRowManagerTreeFrame" ? (Component)Tree(v) : RowFrame(v));
                }
                case "TCashFlowVisualAccountsRowFrame": { var v = CashFlowView(Audit001.NewAppFile()); Click(v, 1); return SeeAndFree(v, RowFrame(v)); }
                case "TCashFlowVisualAdditionalRowFrame": { var v = CashFlowView(Audit001.NewAppFile()); Click(v, 2); return SeeAndFree(v, RowFrame(v)); }
                case "TCashFlowVisualChangeRowFrame": { var v = CashFlowView(Audit001.NewAppFile()); Click(v, 3); return SeeAndFree(v, RowFrame(v)); }
                case "TCashFlowVisualManualEntryRowFrame": { var v = CashFlowView(Audit001.NewAppFile()); Click(v, 4); return SeeAndFree(v, RowFrame(v)); }
                case "TAuditStepFrame": // 073's AuditStepViewCommand on a new file's step template (the installation's, with the Swedish step bank), area 10
                {
                    var s = Audit001.NewAppFile();
                    var m = (DataModelTypes.IMEPModel)s.AuditManager.InsertAuditStepModel("/root/years[1]/", "10");
                    Host001.Form.ShowView(m, null);
                    var view = m.GetModelManagerInterface().CreateView(null, m, null, null);
                    view.SetModel(m, null);
                    view.ViewOpen();
                    return SeeAndFree((TControl)view.GetInstance(), (Component)view.GetInstance());
                }
                case "TPrintTreeFrame": // the print dialog on a new file (073's PrintDialogCommand), as the user sees it
                {
                    var s = Audit001.NewAppFile();
                    return Shown(() => PrintDlgUnit.TPrintDlgForm.ShowDlg(BuildPrintTreeUnit.Units.BuildPrintTreeUnit.BuildPrtTree(s)));
                }
                // The comparative frames: no caller in the repository; the file's key-ratio manager makes them (its GetComparativeValue*Frame).
                case "TComparativeValuesBasicFrame": // the comparative files
                {
                    var f = Audit001.FileWithKeyRatio("G1", "Avkastning", 12.5).KeyRatioManager.GetComparativeValueBasicFrame(null, null, null, null, null);
                    return SeeAndFree(f, f);
                }
                case "TComparativeValuesFrame": // the comparative values of a year, with the company's values, graphs and choices
                {
                    var km = Audit001.FileWithKeyRatio("G1", "Avkastning", 12.5).KeyRatioManager;
                    var country = KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry;
                    km.KeyRatioEngineModel().ComparativeFiles.AddComparativeFile(2023, country);
                    var settings = new KeyRatioUtilityClassesUnit.TKeyRatioSettingList(); // a group of the file's key-ratio set
                    settings.Add(new KeyRatioUtilityClassesUnit.TKeyRatioSetting("G1", false));
                    var groups = new TObjectList();
                    groups.Add(new KeyRatioUtilityClassesUnit.TKeyRatioGroup("Lönsamhet", settings));
                    var options = new KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions(groups, "", false) { ShowKeyRatioValuesInComparativeMode = true, ShowKeyRatioValuesComparativeGraph = true, ShowSelectCheckBoxes = true };
                    var f = km.GetComparativeValueFrame(null, options, 2023, country);
                    return SeeAndFree(f, f);
                }
                case "TJournalEntryFormMainFrame": // the journal entry form (029's TJournalEntryForm.ShowDlg; no caller in the repository) on a book's entry
                {
                    var am = AccountRowManagerJobTests.Book();
                    var je = am.GetJournalEntryList(am.NewJournalEntryQuery()).GetJournalEntry(0);
                    string journal = "A";
                    return Shown(() => JournalEntryFormUnit.TJournalEntryForm.ShowDlg(je, am, false, null, 0, ref journal, "Kund AB", default(JournalEntryFormFrame2ViewerUnit.TFieldToPlaceCursorInWhenNewJournalEntry), default(JournalEntryFormUnit.TToolbarAppearance), null, null, "", "", "", "", "", null, true, true));
                }
                case "TLocalizationFrame": // the localization component (043; no caller in the repository) on a property list
                {
                    Host001.Start();
                    var list = new LocalizationPropertyUnit.TLocalizationPropertyList();
                    list.Add(new LocalizationPropertyUnit.TLocalizationProperty("Form1.Caption", "Open", "Öppna", LocalizationPropertyUnit.TLocalizationPropertyStatus.lpsTranslated));
                    var c = new LocalizationComponentUnit.TLocalizationComponent(null);
                    c.Init(list);
                    return SeeAndFree(c, c);
                }
            }
            throw new System.ArgumentException(frame);
        }

        /// <summary>Each frame, by where it is opened, with the frames and run-time controls made inside it there.</summary>
        public static IEnumerable<object[]> Frames => new[]
        {
            new object[] { "TVisualDataRowFrame", "TRowAttributesFrame" }, // its row and default-account attribute frames
            new object[] { "TAccountRowManagerTreeFrame", "" },
            new object[] { "TCashFlowVisualAccountsRowFrame", "" },
            new object[] { "TCashFlowVisualAdditionalRowFrame", "" },
            new object[] { "TCashFlowVisualChangeRowFrame", "" },
            new object[] { "TCashFlowVisualManualEntryRowFrame", "" },
            new object[] { "TAuditStepFrame", "" },
            new object[] { "TPrintTreeFrame", "" },
            new object[] { "TComparativeValuesBasicFrame", "" },
            new object[] { "TComparativeValuesFrame", "TComparativeFrameFloatMvEdit,TGradientMeter" }, // a TSaveGraphConnection's edits and graph
            new object[] { "TJournalEntryFormMainFrame", "TJournalEntryFormFrame2" }, // the form's header frame
            new object[] { "TLocalizationFrame", "" },
        };

        [Theory]
        [MemberData(nameof(Frames))]
        public void FrameOpensWithEachMvControlBound(string frame, string inside)
        {
            var seen = Open(frame);
            foreach (var shown in new[] { frame }.Concat(inside.Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries)))
                Assert.Contains(shown, seen.Classes);
            Assert.Empty(seen.Unbound);
        }

        /// <summary>By use: in the account row manager (073's toolbar command on a new file), the user adds a row to the income
        /// statement and clicks it; in its row frame (from the factory) types a caption, and an account interval into the interval
        /// grid, leaving each, and clicks the row again (the data panel saves the frame as the tree's selection is taken): the file's
        /// income statement holds the row's caption and interval and the tree shows the caption; the view closed and opened again,
        /// the row's frame shows both.</summary>
        [Fact]
        public void RowTypedIntoTheRowFrameReachesTheIncomeStatementAndIsShownAgain()
        {
            var s = Audit001.NewAppFile();
            var v = RowManagerView(s);
            try
            {
                v.AddRowSpeedButton.Click();
                Click(v, 1);
                var frame = (VisualDataRowFrameUnit.TVisualDataRowFrame)RowFrame(v);
                MvPages001Tests.Type(frame.CaptionStrMvEdit, "Nettoomsättning");
                MvPages001Tests.Type(frame.StrMvEdit, "3000-3999");
                Click(v, 1);

                var income = ((ReRowManagerDocumentUnit.TReRowManagerModel)s.AuditManager.InsertReRowManagerModel()).IncomeStatementVisualRowManager;
                var row = (AccountRows.TDataRow)income.DataRowManager.Root[0];
                Assert.Equal("Nettoomsättning", row[income.Language]);
                Assert.Equal("3000-3999", row.AccountIntervals[0].GetInterval());
                Assert.Equal("Nettoomsättning", ((TStrMd)((TTreeGridMd)Tree(v).MvComponentsModelManager.Model).VisualRowToNode(0).GetCell(0)).Value);
            }
            finally { v.Free(); }

            v = RowManagerView(s);
            try
            {
                Click(v, 1);
                var frame = (VisualDataRowFrameUnit.TVisualDataRowFrame)RowFrame(v);
                Assert.Equal("Nettoomsättning", frame.CaptionStrMvEdit.Text);
                Assert.Equal("3000-3999", frame.StrMvEdit.Text);
            }
            finally { v.Free(); }
        }

        /// <summary>By use: the row layout's settings panel (069's, which the view's .dfm joins to its tree). With the bookkeeping
        /// imported (sales 3010 -5000 and 3020 -432), the user adds an income-statement row on 3000-3999 and picks 'tkr' and one
        /// decimal: the income statement takes both and the row's closing balance in the tree reads -5.4. With "use round row"
        /// ticked (the row still chosen), the round-row button (enabled on idle) opens the rounding-rows dialog, where the user chooses
        /// the closing balance and presses Yes: the row is the round row of all years, shown in the panel. Pressed again with "same round
        /// row for all years" unticked, the row is the closing balance's round row, under a heading that names the closing balance. Opened
        /// again, the dialog names the row and the round row of the year chosen in its list; No leaves the round rows as they were.</summary>
        [Fact]
        public void SettingsPanelScalesTheValuesAndChoosesTheRoundRow()
        {
            var s = Audit001.NewAppFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Kvarnbo AB", null, "#KONTO 3020 \"Tjanster\"\r\n#RES 0 3020 -432.00\r\n"));
            var v = RowManagerView(s);
            try
            {
                v.AddRowSpeedButton.Click();
                Click(v, 1);
                var frame = (VisualDataRowFrameUnit.TVisualDataRowFrame)RowFrame(v);
                MvPages001Tests.Type(frame.CaptionStrMvEdit, "Nettoomsättning");
                MvPages001Tests.Type(frame.StrMvEdit, "3000-3999");
                Click(v, 1);
                var panel = (AccountRowManagerSettingsFrameUnit.TAccountRowManagerSettingsFrame)Field(v.AccountRowmanagerSettingsComponent, "FFrame");
                DocumentPages001Tests.Choose(panel.ValueScaleComboBox, "tkr");
                DocumentPages001Tests.Choose(panel.DecimalsComboBox, "1");

                var income = ((ReRowManagerDocumentUnit.TReRowManagerModel)s.AuditManager.InsertReRowManagerModel()).IncomeStatementVisualRowManager;
                Assert.Equal(AccountRowManagerTypes.TValueScale.vsThousend, income.ValueScale);
                Assert.Equal(AccountRowManagerTypes.TDecimals.dOne, income.Decimals);
                Assert.Equal(-5.4, ((TFloatMd)((TTreeGridMd)Tree(v).MvComponentsModelManager.Model).VisualRowToNode(0).GetCell(1)).Value);

                panel.UseRoundRowCheckBox.Toggle();
                CSharpApplicationEventsUnit.TCSharpMultiCaster.GetInstance().IdleDispatcher(null, System.EventArgs.Empty); // 073's idle
                Assert.True(panel.SelectRoundRowButton.Enabled);
                System.Action<bool> RoundRow = same =>
                {
                    TCustomForm.ShowModalHook = f =>
                    {
                        var d = (SelectRowManagerRoundRowFormUnit.TSelectRowManagerRoundRowForm)f;
                        if (!same) d.SameRoundRowCheckBox.Toggle();
                        DocumentPages001Tests.Choose(d.YearComboBox, d.YearComboBox.Items[0]);
                        d.YesButton.Click();
                    };
                    try { panel.SelectRoundRowButton.Click(); }
                    finally { TCustomForm.ShowModalHook = null; }
                };
                RoundRow(true);
                Assert.Equal("Nettoomsättning", panel.RoundRowLabel.Caption);
                Assert.Equal("Avrundningsrad:", panel.LabeledLine1.Caption);
                RoundRow(false);
                Assert.Same(income.DataRowManager.Root[0], income.DataRowManager[0]);
                Assert.Equal("Nettoomsättning", panel.RoundRowLabel.Caption);
                Assert.Equal("Avrundningsrad (" + AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_ClosingBalanceStr._() + "):", panel.LabeledLine1.Caption);
                var named = new System.Collections.Generic.List<string>(); bool closedByNo = false;
                TCustomForm.ShowModalHook = f => // opened again: it names the row and the chosen year's round row; the user chooses the
                {                                // opening balance, ticks "same round row" and presses No
                    var d = (SelectRowManagerRoundRowFormUnit.TSelectRowManagerRoundRowForm)f;
                    named.Add(d.RowDescriptionLabel.Caption);
                    named.Add(d.CurrentRowLabel.Caption);
                    DocumentPages001Tests.Choose(d.YearComboBox, d.YearComboBox.Items[1]);
                    named.Add(d.CurrentRowLabel.Caption);
                    d.SameRoundRowCheckBox.Toggle();
                    d.NoButton.Click();
                    closedByNo = d.ModalResult == TModalResult.mrNo;
                };
                try { panel.SelectRoundRowButton.Click(); }
                finally { TCustomForm.ShowModalHook = null; }
                Assert.Equal(new[] { "Vill du göra raden \"Nettoomsättning\" till avrundningsrad?",
                    "Avrundningsrad för " + AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_ClosingBalanceStr._() + ": Nettoomsättning",
                    "Avrundningsrad för " + AccountRowManagerStrings.Units.AccountRowManagerStrings.AccountRowManagerStrings_OpeningBalanceStr._() + ": Nettoomsättning" }, named);
                Assert.True(closedByNo);
                Assert.False(income.DataRowManager.SameRoundRow); // No: not made the round row of all years
            }
            finally { v.Free(); }
        }
    }
}
