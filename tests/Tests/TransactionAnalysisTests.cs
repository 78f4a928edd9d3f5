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
	}
}
