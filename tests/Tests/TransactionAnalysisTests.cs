using System;
using System.Linq;
using Borland.Delphi;
using Borland.Vcl;
using DateExpressionUnit;
using JournalEntryStatementUnit;
using JournalEntryTestUnit;
using RanmarUnit;
using TaExpressionUnit;
using TaQueryManagerUnit;
using Xunit;

namespace Tests
{
	/// <summary>028's transaction analysis: the RANMAR generator that audit sampling draws its random start with.</summary>
	public class TransactionAnalysisTests
	{
		[Fact]
		public void RanmarSampleIsReproducibleFromItsSeed()
		{
			TRanmar r = TRanmar.GetInstance();
			r.RandomizeSeed = 123456;
			int[] first = Enumerable.Range(0, 20).Select(_ => r.RandomRange(0, 99)).ToArray();
			r.RandomizeSeed = 123456;
			Assert.Equal(first, Enumerable.Range(0, 20).Select(_ => r.RandomRange(0, 99)).ToArray());
			Assert.All(first, v => Assert.InRange(v, 0, 99));
			Assert.True(first.Distinct().Count() > 5);
			// bounds in either order, both inclusive
			Assert.All(Enumerable.Range(0, 50).Select(_ => r.RandomRange(7, 3)), v => Assert.InRange(v, 3, 7));
		}

		[Fact]
		public void RanmarSeedIsKeptNonNegativeBelowItsBound()
		{
			TRanmar r = TRanmar.GetInstance();
			r.RandomizeSeed = -42;
			Assert.Equal(42, r.RandomizeSeed);
			r.RandomizeSeed = 899999963 + 7;
			Assert.Equal(7, r.RandomizeSeed);
		}

		sealed class App : TaStatementUnit.IAppData
		{
			public DataProviderInterfaceUnit.IDataProvider GetDataProvider() => null;
			public string GetActiveChartOfAccounts() => "";
		}

		static TTaQueryManager Host() => new TTaQueryManager { AppData = new App() };

		static TTaJournalEntry Entry(int Day, params decimal[] Amounts)
		{
			var je = new TTaJournalEntry(null, Day, Day.ToString(), "", "Entry " + Day, new DateTime(2024, 3, Day), new DateTime(2024, 3, Day));
			foreach (decimal a in Amounts) je.Add(new TTaLedgerEntry(je, je.Count + 1, je.Count + 1, null, "", je.JournalEntryDate, (Currency)a));
			return je;
		}

		[Fact]
		public void JournalEntryDateIntervalPicksTheEntriesInside()
		{
			var e = new TJournalEntryDateExpression { Operator = TOperatorInExpression.oieInInterval, Date1 = new DateTime(2024, 3, 10), Date2 = new DateTime(2024, 3, 20) };
			var hits = new[] { 5, 10, 15, 20, 25 }.Where(d => e.Evaluate(Host(), Entry(d), false)).ToArray();
			Assert.Equal(new[] { 10, 15, 20 }, hits);
			e.Operator = TOperatorInExpression.oieNotInInterval;
			Assert.True(e.Evaluate(Host(), Entry(25), false));
		}

		/// <summary>A day-number interval whose first day exceeds the second crosses the month border, as its text says.</summary>
		[Fact]
		public void DayNumberIntervalOverTheMonthBorderPicksBothEnds()
		{
			var e = new TJournalEntryDateExpression { DateExpressionType = TDateExpressionType.detDayNumber, Operator = TOperatorInExpression.oieInInterval, DayNumber1 = 25, DayNumber2 = 5 };
			Assert.Equal(new[] { 3, 5, 25, 28 }, new[] { 3, 5, 15, 25, 28 }.Where(d => e.Evaluate(Host(), Entry(d), false)).ToArray());
		}

		/// <summary>Plain text (no wildcard) with Contains is found inside the entry text; Equal needs the whole text.</summary>
		[Fact]
		public void TextContainsAndEqualComparePlainText()
		{
			var e = new JournalEntryStatementUnit.TJournalEntryStatement().JournalEntryTextExpression;
			e.Operator = TOperatorInExpression.oieContains; e.Text = "ntry";
			Assert.True(e.Evaluate(Host(), Entry(5)));
			e.Operator = TOperatorInExpression.oieEqualTo;
			Assert.False(e.Evaluate(Host(), Entry(5)));
		}

		/// <summary>A query's note is kept per financial year: setting it for a second year leaves the first year's.</summary>
		[Fact]
		public void QueryNoteIsKeptForEachFinancialYear()
		{
			var notes = new TaQueryDataUnit.TTaQueryDataList();
			notes["q1", new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31)] = "first year";
			notes["q1", new TDateTime(2024, 1, 1), new TDateTime(2024, 12, 31)] = "second year";
			Assert.Equal("first year", notes["q1", new TDateTime(2023, 1, 1), new TDateTime(2023, 12, 31)]);
		}

		/// <summary>The query forms' date button (TJournalEntryQueryForm.JournalEntryDateButtonClick): a new expression opens as an interval,
		/// which the dates typed make; "after" with no date is refused by the form's own check (message 1001) and the expression
		/// kept. No query manager: the audit file's own does not start (its query index, see README).</summary>
		[Fact]
		public void DateFormBuildsAnIntervalAndRefusesAMissingDate()
		{
			var e = new TJournalEntryDateExpression();
			var refused = new Answers(); CYVEVIAMessagesUnit.TMEPMessages.SetInterface(refused);
			try
			{
				TCustomForm.ShowModalHook = f => { var d = (DateFormUnit.TDateForm)f; d.DateEdit1.Text = "2024-03-10"; d.DateEdit2.Text = "2024-03-20"; d.OKButton.Click(); };
				Assert.Equal(1, DateFormUnit.TDateForm.ShowDateForm(null, e));
				Assert.Equal((TOperatorInExpression.oieInInterval, new TDateTime(2024, 3, 10), new TDateTime(2024, 3, 20)), (e.Operator, e.Date1, e.Date2));
				TCustomForm.ShowModalHook = f => { var d = (DateFormUnit.TDateForm)f; d.DateOperatorComboBox.ItemIndex = 3; d.DateEdit1.Text = ""; d.OKButton.Click(); };
				Assert.NotEqual(1, DateFormUnit.TDateForm.ShowDateForm(null, e));
			}
			finally { TCustomForm.ShowModalHook = null; CYVEVIAMessagesUnit.TMEPMessages.SetInterface(null); }
			Assert.Equal(new[] { 1001 }, refused.Codes);
			Assert.Equal(TOperatorInExpression.oieInInterval, e.Operator);
		}

		/// <summary>The query forms' text button (TJournalEntryQueryForm.JournalEntryTextButtonClick): a new text criterion opens as
		/// "contains", which the text typed makes.</summary>
		[Fact]
		public void TextFormBuildsAContainsCriterion()
		{
			var e = new JournalEntryStatementUnit.TJournalEntryStatement().JournalEntryTextExpression;
			TCustomForm.ShowModalHook = f => { var d = (TextFormUnit.TTextForm)f; d.TextEdit.Text = "Hyra"; d.OKButton.Click(); };
			try { Assert.Equal(1, TextFormUnit.TTextForm.ShowTextForm(null, e)); }
			finally { TCustomForm.ShowModalHook = null; }
			Assert.Equal((TOperatorInExpression.oieContains, "Hyra"), (e.Operator, e.Text));
		}

		[Fact]
		public void LedgerEntryAmountComparesDebitsAndCreditsByChoice()
		{
			var e = new AmountExpressionUnit.TLedgerEntryAmountExpression { Operator = TOperatorInExpression.oieGreatherThanOrEqualTo };
			e.Amount1.Amount = 100;
			var je = Entry(1, 150m, -150m, 50m);
			var host = Host();
			// the amount is compared unsigned
			Assert.Equal(new[] { true, true, false }, Enumerable.Range(0, je.Count).Select(i => e.Evaluate(host, je.LedgerEntryList[i])).ToArray());
			e.AmountDebitCreditChoice = TAmountDebitCreditChoice.adccCredit;
			Assert.Equal(new[] { false, true, false }, Enumerable.Range(0, je.Count).Select(i => e.Evaluate(host, je.LedgerEntryList[i])).ToArray());
		}

		[Fact]
		public void JournalEntryStatementIsReadBackByItsStatementType()
		{
			var st = new TJournalEntryStatement();
			st.JournalEntryDateExpression.Operator = TOperatorInExpression.oieEqualTo;
			st.JournalEntryDateExpression.Date1 = new DateTime(2024, 3, 15);
			IXMLDocument doc = Host().GetQueryDOMDocument(TransactionAnalysisTypes.TQueryAccessLevel.qalStandard, "");
			st.Write(doc.GetDocumentElement().AddChild("Statement", -1));
			var back = Assert.IsType<TJournalEntryStatement>(TaStatementUnit.TTaStatement.ReadStatement(doc, 1));
			Assert.Equal(TOperatorInExpression.oieEqualTo, back.JournalEntryDateExpression.Operator);
			Assert.Equal(new TDateTime(2024, 3, 15), back.JournalEntryDateExpression.Date1);
		}

		/// <summary>The query host's answers a run asks for, by member name (others give their type's default).</summary>
		sealed class HostProxy : System.Runtime.Remoting.Proxies.RealProxy
		{
			readonly System.Collections.Generic.Dictionary<string, object> Answers;
			public HostProxy(System.Collections.Generic.Dictionary<string, object> A) : base(typeof(TaStatementUnit.ITaNotifyApp)) { Answers = A; }
			public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg)
			{
				var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg;
				var ret = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
				object r = Answers.TryGetValue(call.MethodName, out var v) ? v : ret.IsValueType && ret != typeof(void) ? Activator.CreateInstance(ret) : null;
				return new System.Runtime.Remoting.Messaging.ReturnMessage(r, null, 0, call.LogicalCallContext, call);
			}
		}

		[Fact]
		public void JournalEntryStatementRunFindsTheHitsInTheLedger()
		{
			AccountsManagerInterfaceUnit.IAccountsManager am = new AccountsManagerUnit.TAccountsManager();
			am.Init(System.IO.Path.Combine(System.IO.Path.GetTempPath(), "ta" + Guid.NewGuid().ToString("N") + ".mdb"), true, 1053);
			AccountsManagerInterfaceUnit.IFinancialYear fy = am.NewFinancialYear(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
			am.AddOrModifyFinancialYear(fy);
			var cash = am.NewAccount(); cash.AccountId = "1910"; cash.AccountName = "Kassa"; cash.AccountType = AccountsManagerInterfaceUnit.TAccountType.atBalance; am.AddOrModifyAccount(cash);
			var sales = am.NewAccount(); sales.AccountId = "3010"; sales.AccountName = "Försäljning"; sales.AccountType = AccountsManagerInterfaceUnit.TAccountType.atIncome; am.AddOrModifyAccount(sales);
			var journal = am.NewJournal("A"); am.AddOrModifyJournal(journal);
			foreach (var (id, day, amount) in new[] { ("1", 15, 100m), ("2", 20, 5000m), ("3", 25, 7000m), ("4", 10, 5000m) })
			{
				var je = am.NewJournalEntry(); je.JournalUniqueId = journal.UniqueId; je.JournalEntryId = id; je.JournalEntryDate = new DateTime(2024, 3, day); am.AddOrModifyJournalEntry(je);
				foreach (var (acc, a) in new[] { (cash, amount), (sales, -amount) })
				{ var le = am.NewLedgerEntry(je); le.AccountUniqueId = acc.UniqueId; le.Amount = (Currency)a; le.LedgerEntryDate = je.JournalEntryDate; am.AddOrModifyLedgerEntry(le); }
			}
			var host = (TaStatementUnit.ITaNotifyApp)new HostProxy(new System.Collections.Generic.Dictionary<string, object> {
				["GetAccountsManager"] = am, ["GetCurrentFinancialYear"] = fy, ["GetCurrentFinancialYearUniqueId"] = fy.UniqueId }).GetTransparentProxy();
			// journal entries from 18 March with a ledger entry of at least 6000
			var st = new TJournalEntryStatement();
			st.JournalEntryDateExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo;
			st.JournalEntryDateExpression.Date1 = new DateTime(2024, 3, 18);
			st.LedgerEntryAmountExpression.Operator = TOperatorInExpression.oieGreatherThanOrEqualTo;
			st.LedgerEntryAmountExpression.Amount1.Amount = 6000;
			string err = "";
			var hits = st.CreateHitsList(host, ref err);
			Assert.Equal("", err);
			Assert.Equal(new[] { "3" }, Enumerable.Range(0, hits.Count).Select(i => ((JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem)hits.get_Items(i)).JournalEntry.JournalEntryId).ToArray());
			// doubles (same accounts and amounts) where both listed accounts must occur: 2 and 4
			st = new TJournalEntryStatement();
			var rel = st.JournalEntryRelationshipExpression;
			rel.Operator = TOperatorInExpression.oieDoubleJournalEntry;
			rel.NewCOATAccountIds.AccountIds = "1910, 3010";
			rel.AllAccountIdsMustExist = true;
			rel.NewCOATAccountIdsCount = 2;
			hits = st.CreateHitsList(host, ref err);
			Assert.Equal(new[] { "2", "4" }, Enumerable.Range(0, hits.Count).Select(i => ((JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem)hits.get_Items(i)).JournalEntry.JournalEntryId).OrderBy(id => id).ToArray());
		}

		// XmlUnit.TXml.FilterCrLf leaves text whose breaks are all CRLF as it is, the leading and trailing ones too
		[Fact]
		public void FilterCrLfKeepsTextWithOnlyCrLfBreaks()
		{
			Assert.Equal("\r\na\r\nb\r\n", XmlUnit.TXml.FilterCrLf(XmlUnit.TXml.MetaTXml.Instance, "\r\na\r\nb\r\n"));
		}
	}
}
