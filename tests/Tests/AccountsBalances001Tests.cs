using System.Linq;
using System.Reflection;
using Borland.Vcl;
using AccountsBalancesDocumentViewUnit;
using Xunit;

namespace Tests
{
    /// <summary>001's account balances view (TAccountsBalancesFrame; its `.dfm`: the list's registry section and columns, the year combo's list).</summary>
    [Collection("Licence")]
    public class AccountsBalances001Tests
    {
        [Fact]
        public void BalancesViewListsTheAccountsInSixColumns_FollowsTheChosenYear_AndPrintsThem()
        {
            var s = Audit001.NewFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Test AB", null, "#RAR -1 20220101 20221231\r\n#IB -1 1930 400.00\r\n#UB -1 1930 1000.00\r\n#SRU 1930 7281\r\n"));
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(s.AuditManager.InsertAccountsBalancesModel(), null); // 073's ShowAccountBalanceViewCommand
            var frame = (TAccountsBalancesFrame)MvPages001Tests.Shown();
            var list = frame.AccountListAccountsListComponent.AccountsListFrame.AccountsListListView;
            string[] Row(int i) => new[] { list.Items[i].Caption }.Concat(Enumerable.Range(0, list.Items[i].SubItems.Count).Select(j => list.Items[i].SubItems[j])).ToArray();
            string A(decimal v) => Borland.Vcl.Units.SysUtils.CurrToStrF(v, Borland.Vcl.TFloatFormat.ffNumber, 2);
            try
            {
                Assert.Equal(new[] { "1930", "Bank", "7281", "", A(6000), A(1000) }, Row(0)); // account, name, SRU 1, SRU 2, closing, opening
                Assert.Equal(new[] { "3010", "Forsaljning", "", "", A(-5000), A(0) }, Row(1));
                Assert.Matches(@"\(1930\) Tj T\*\s*\(Bank\) Tj T\*\s*\(7281\) Tj T\*\s*\(\) Tj T\*\s*\(6\D?000,00\) Tj T\*\s*\(1\D?000,00\)", Audit001.Printed(() => frame.Print(false)));
                DocumentPages001Tests.Choose(frame.AMFinancialYearComboBox1, frame.AMFinancialYearComboBox1.Items[1]); // 2022
                Assert.Equal(new[] { "1930", "Bank", "", "", A(1000), A(400) }, Row(0));
                Assert.Equal(1, list.Items.Count); // 3010 had nothing in 2022: hidden, as zero accounts are by default
            }
            finally { frame.Free(); } // the view closed and freed: its idle handler goes with it
        }

        /// <summary>The toolbar's button (ToolButton1, linked to ShowDetailInfoAction) on a chosen account shows
        /// the detail panel with the account's ledger entries ("Visa H&amp;B"), pressed again hides it ("Dölj H&amp;B"); another account chosen while it shows gets its own entries.</summary>
        [Fact]
        public void DetailButtonShowsTheChosenAccountsLedgerEntries_AndHidesThem()
        {
            var s = Audit001.NewFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Test AB", null, "#VER A 1 20230315 \"Forsaljning\"\r\n{\r\n#TRANS 1930 {} 5000.00\r\n#TRANS 3010 {} -5000.00\r\n}\r\n"));
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(s.AuditManager.InsertAccountsBalancesModel(), null);
            var frame = (TAccountsBalancesFrame)MvPages001Tests.Shown();
            object Field(object o, string name) => o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o);
            var ledger = (AccountLedgerEntryFrameUnit.TAccountLedgerEntryFrame)Field(Field(frame, "FLedgerEntryViewer"), "FFrame");
            try
            {
                Assert.Same(frame.ToolBar1, frame.ToolButton1.Parent);
                Assert.Equal("Visa H&B", ((TAction)frame.ToolButton1.Action).Caption);
                frame.AccountListAccountsListComponent.AccountsListFrame.AccountsListListView.Items[0].Selected = true; // 1930
                frame.ToolButton1.Click();
                Assert.True(frame.DetailPanel.Visible);
                Assert.Equal("Dölj H&B", ((TAction)frame.ToolButton1.Action).Caption);
                Assert.Equal(1, ledger.ListView.Items.Count); // the voucher, 5 000 on the debit side of 1930
                Assert.Equal(Borland.Vcl.Units.SysUtils.CurrToStrF(5000, Borland.Vcl.TFloatFormat.ffNumber, 2), ledger.SumDebitValueLabel.Caption);
                frame.AccountListAccountsListComponent.AccountsListFrame.AccountsListListView.Items[1].Selected = true; // 3010: the detail follows
                Assert.Equal(Borland.Vcl.Units.SysUtils.CurrToStrF(5000, Borland.Vcl.TFloatFormat.ffNumber, 2), ledger.SumCreditValueLabel.Caption);
                frame.ToolButton1.Click();
                Assert.False(frame.DetailPanel.Visible);
                Assert.Equal("Visa H&B", ((TAction)frame.ToolButton1.Action).Caption);
            }
            finally { frame.Free(); }
        }

        /// <summary>The change-account-number button on a chosen account: the user types a free number and leaves the box
        /// (OK is enabled), then clears the box and leaves it: OK can no longer be pressed (it would give the account an empty number).</summary>
        [Fact]
        public void ChangeAccountNumber_ABoxClearedAgainCannotBeConfirmed()
        {
            var s = Audit001.NewFile();
            Sie001Tests.Imported(Sie001Tests.SieFile("556677-8899", "Test AB", null, "#RAR -1 20220101 20221231\r\n#IB -1 1930 400.00\r\n#UB -1 1930 1000.00\r\n"));
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(s.AuditManager.InsertAccountsBalancesModel(), null);
            var frame = (TAccountsBalancesFrame)MvPages001Tests.Shown();
            try
            {
                frame.AccountListAccountsListComponent.AccountsListFrame.AccountsListListView.Items[0].Selected = true; // 1930
                bool confirmable = true;
                TCustomForm.ShowModalHook = f =>
                {
                    var d = (ChangeAccountNoDlgUnit.TChangeAccountNoDlg)f;
                    MvPages001Tests.Type(d.NewAccountNoEdit, "1931");
                    MvPages001Tests.Type(d.NewAccountNoEdit, "");
                    confirmable = d.OkButton.Enabled;
                    d.CancelButton.Click();
                };
                try { frame.EditAccountNumButton.Click(); }
                finally { TCustomForm.ShowModalHook = null; }
                Assert.False(confirmable);
            }
            finally { frame.Free(); }
        }

        [Fact]
        public void PagesAndBalancesViewClosed_FileClosed_NoneOfTheirIdleHandlersRunsOnTheNextFile()
        {
            var idle = CSharpApplicationEventsUnit.TCSharpMultiCaster.GetInstance();
            var handlers = (Borland.Vcl.TComponentList)typeof(CSharpApplicationEventsUnit.TCSharpMultiCaster).GetField("FEventObjects", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(idle);
            var s = Audit001.NewAppFile();
            int before = handlers.Count;
            MvPages001Tests.Close(MvPages001Tests.Open(s, nameof(MvWorkPaperUnit.TMvWorkPaperModel))); // a work paper opened and closed
            AuditAppUnit.Units.AuditAppUnit.NewMainForm.ViewManager.ShowView(s.AuditManager.InsertAccountsBalancesModel(), null);
            var view = MvPages001Tests.Shown();
            view.ViewClose(DataModelTypes.TViewResult.vrNone); view.FreeInterface(out object o); Borland.Delphi.TObjectHelper.Free(o); // 073's ViewManager.CloseView
            Audit001.NewAppFile(); // the file closed, a new one made
            idle.IdleDispatcher(null, System.EventArgs.Empty); // 073's idle
            Assert.Equal(before, handlers.Count);
        }
    }
}
