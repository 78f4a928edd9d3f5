using System.IO;
using System.Linq;
using TransactionAnalysisTypes;
using Xunit;

namespace Tests
{
    /// <summary>001 transaction analysis: a new file's query manager (its company queries read from the file's own archive) and a new query made
    /// through CreateQuery (the query-type choice, the account query form) run on the file.</summary>
    [Collection("Licence")]
    public class TaQuery001Tests
    {
        /// <summary>A new file with a year's accounts imported (SIE: 1930 and 3010).</summary>
        static AuditStorageUnit.TAuditStorageUnit ImportedFile()
        {
            var s = Audit001.NewFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Test AB"));
            return s;
        }

        [Fact]
        public void NewAccountQuery_RunsOnANewFile_AndListsItsAccounts()
        {
            var s = ImportedFile();
            var qm = s.TaQueryManager; // Load: the installation's system queries (TASystem.tqd: the company folder); the new file's archive has no index yet
            // New query: the user chooses an account query and saves it with no conditions under the name offered
            Borland.Vcl.TCustomForm.ShowModalHook = f =>
            {
                if (f is ChooseQueryTypeFormUnit.TChooseQueryTypeForm c) { c.AccountQueryRadioButton.Checked = true; c.OKButton.Click(); }
                else ((AccountQueryFormUnit.TAccountQueryForm)f).SaveButton.Click();
            };
            try { qm.CreateQuery(); }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
            Assert.Equal(1, qm.CompanyQueryFolderNode.ChildCount);
            var q = qm.CompanyQueryFolderNode[0].Query;
            Assert.Equal(TQueryType.qtAccount, q.QueryType);
            Assert.True(q.Execute(qm, default(TaStatementUnit.TTaStatementExecuteOptions), out ReportTypesUnit.IRendableReportData report, out string err, false), err);
            var r = (AlreVia.TCyveviaReport)report;
            r.InitReport();
            string f = Audit001.Temp("ta.txt");
            ExportToFile_TabSeparated_Unit.TExportTabSeparatedFile.SendAllPagesToTabSeparatedFile(r, f);
            var lines = File.ReadAllLines(f);
            Assert.Contains(lines, l => l.StartsWith("1930"));
            Assert.Contains(lines, l => l.StartsWith("3010"));
        }

        /// <summary>The journal entry query's relationship dialog (TJournalEntryRelationshipForm) on a new file: the user picks 'all
        /// ledger entries' and then 'only specified' again; both charts' account lists are usable again.</summary>
        [Fact]
        public void RelationshipForm_OnlySpecifiedAgain_EnablesBothAccountLists()
        {
            var qm = Audit001.NewFile().TaQueryManager;
            bool[] enabled = null;
            Borland.Vcl.TCustomForm.ShowModalHook = f =>
            {
                var d = (JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm)f;
                d.AllLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
                d.OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
                var frames = new[] { "FNewCOATAccountIdsFrame", "FOldCOATAccountIdsFrame" }.Select(n => (AccountIdsFrameUnit.TAccountIdsFrame)typeof(JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm)
                    .GetField(n, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d)).ToArray();
                enabled = new[] { frames[0].NewCOATAccountIdLabel.Enabled, frames[1].Enabled, d.NewCOATAccountIdsPanel.Enabled, d.OldCOATAccountIdsPanel.Enabled };
            };
            try { JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm.ShowJournalEntryRelationshipForm(qm, new JournalEntryStatementUnit.TJournalEntryStatement().JournalEntryRelationshipExpression); }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
            Assert.Equal(new[] { true, true, true, true }, enabled);
        }

        /// <summary>The relationship dialog on a stored expression that requires all of its accounts (with its account counts): OK
        /// keeps the counts.</summary>
        [Fact]
        public void RelationshipForm_Ok_KeepsTheStoredAccountCounts()
        {
            var qm = Audit001.NewFile().TaQueryManager;
            var e = new JournalEntryStatementUnit.TJournalEntryStatement().JournalEntryRelationshipExpression;
            e.Operator = TaExpressionUnit.TOperatorInExpression.oieDoubleJournalEntry;
            e.NewCOATAccountIds.AccountIds = "1910, 1930";
            e.AllAccountIdsMustExist = true;
            e.NewCOATAccountIdsCount = 2;
            Borland.Vcl.TCustomForm.ShowModalHook = f => ((JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm)f).OKButton.Click();
            try { JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm.ShowJournalEntryRelationshipForm(qm, e); }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
            Assert.True(e.AllAccountIdsMustExist);
            Assert.Equal(2, e.NewCOATAccountIdsCount);
        }

        /// <summary>The relationship dialog on a new query: the user chooses 'only specified', types the new chart's accounts one
        /// per line and presses OK; the expression holds those accounts, a list of more than one.</summary>
        [Fact]
        public void RelationshipForm_Ok_KeepsTheAccountsTypedOnePerLine()
        {
            var qm = Audit001.NewFile().TaQueryManager;
            var e = new JournalEntryStatementUnit.TJournalEntryStatement().JournalEntryRelationshipExpression;
            Borland.Vcl.TCustomForm.ShowModalHook = f =>
            {
                var d = (JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm)f;
                d.OnlySpecifiedLedgerEntriesMustBeInAccordanceRadioButton.Checked = true;
                ((AccountIdsFrameUnit.TAccountIdsFrame)typeof(JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm).GetField("FNewCOATAccountIdsFrame",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d)).COATAccountIdsMemo.Text = "1930\r\n1940";
                d.OKButton.Click();
            };
            try { JournalEntryRelationshipFormUnit.TJournalEntryRelationshipForm.ShowJournalEntryRelationshipForm(qm, e); }
            finally { Borland.Vcl.TCustomForm.ShowModalHook = null; }
            Assert.Equal("1930\r\n1940", e.NewCOATAccountIds.AccountIds);
            Assert.False(SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(e.NewCOATAccountIds));
        }
    }
}
