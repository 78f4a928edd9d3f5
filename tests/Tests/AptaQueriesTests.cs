// 027: APTA test questions are kept as XML (debit/credit choice as "+"/"-", percentages, periods) and read back; the
// selection queries carry 028's expressions through the same XML.
using AptaTestTypesUnit;
using Borland.Vcl;
using GarvoLia;
using TaExpressionUnit;
using Xunit;

public class AptaQueriesTests
{
	[Fact]
	public void TestQueriesSurviveTheStream()
	{
		var qs = new TAptaTestQueries();
		var q = new TAptaTestQuery { Caption = "Kassa mot försäljning", DebitOrCredit = TBothDebitCreditChoice.bdccCredit, FromPeriod = 2, ToPeriod = 5 };
		q.BaseAccountsNewCOAT.AccountIds = "1910";
		q.FromPercentage.Amount = 10;
		qs.Add(q);
		var s = new TMemoryStream();
		qs.SaveToStream(s, false);
		s.Position = 0;
		var back = new TAptaTestQueries();
		back.LoadFromStream(s);
		Assert.Equal(1, back.Count);
		TAptaTestQuery b = back[0];
		Assert.Equal(("Kassa mot försäljning", TBothDebitCreditChoice.bdccCredit, 2, 5, "1910"), (b.Caption, b.DebitOrCredit, b.FromPeriod, b.ToPeriod, b.BaseAccountsNewCOAT.AccountIds));
		Assert.Equal((Borland.Delphi.Currency)10m, b.FromPercentage.Amount);
		Assert.True(b.ToPercentage.IsNothing);
	}

	[Fact]
	public void SelectionQueryKeepsItsDateExpression()
	{
		var qs = new TAptaSelectionQueries(true);
		var q = new TAptaSelectionQuery { Caption = "Stora belopp" };
		q.JournalEntryDateExpression.Operator = TOperatorInExpression.oieInInterval;
		q.JournalEntryDateExpression.Date1 = new System.DateTime(2024, 1, 1);
		q.JournalEntryDateExpression.Date2 = new System.DateTime(2024, 6, 30);
		qs.Add(q);
		var s = new TMemoryStream();
		qs.SaveToStream(s);
		s.Position = 0;
		var back = new TAptaSelectionQueries(true);
		back.LoadFromStream(s);
		Assert.Equal("Stora belopp", back[0].Caption);
		Assert.Equal(q.Id, back[0].Id);
		Assert.Equal(TOperatorInExpression.oieInInterval, back[0].JournalEntryDateExpression.Operator);
		Assert.Equal(q.JournalEntryDateExpression.Date2, back[0].JournalEntryDateExpression.Date2);
	}
}
