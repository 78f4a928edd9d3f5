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

/// <summary>001's Apta frame: its hit list (GenerateHitListMenuItemClick) counts each test question's journal entries on the open file.</summary>
[Xunit.Collection("Licence")]
public class AptaTest001Tests
{
	/// <summary>A new file with three sales imported and one test question: VAT on 3010 between 5 and 20 %.</summary>
	static AuditStorageUnit.TAuditStorageUnit FileWithQuestion()
	{
		var s = Tests.Audit001.NewFile();
		string sie = Tests.Audit001.Temp("bok.se");
		// sales 3010 with output VAT 2611: 25 %, none, 10 %
		System.IO.File.WriteAllText(sie, "#FLAGGA 0\r\n#PROGRAM \"Bokf\" 1.0\r\n#FORMAT PC8\r\n#GEN 20240115\r\n#SIETYP 4\r\n#FNR \"K1\"\r\n#ORGNR 556677-8899\r\n" +
			"#FNAMN \"Test AB\"\r\n#RAR 0 20230101 20231231\r\n#KPTYP BAS96\r\n#KONTO 1930 \"Bank\"\r\n#KONTO 2611 \"Utgaende moms\"\r\n#KONTO 3010 \"Forsaljning\"\r\n" +
			"#VER A 1 20230315 \"\"\r\n{\r\n#TRANS 1930 {} 1250.00\r\n#TRANS 3010 {} -1000.00\r\n#TRANS 2611 {} -250.00\r\n}\r\n" +
			"#VER A 2 20230316 \"\"\r\n{\r\n#TRANS 1930 {} 1000.00\r\n#TRANS 3010 {} -1000.00\r\n}\r\n" +
			"#VER A 3 20230317 \"\"\r\n{\r\n#TRANS 1930 {} 1100.00\r\n#TRANS 3010 {} -1000.00\r\n#TRANS 2611 {} -100.00\r\n}\r\n", System.Text.Encoding.ASCII);
		ServiceProviderUnit.TServiceProvider.GetInstance().RegisterServices(new Tests.Sie001Tests.Summary());
		try { Assert.True(Tests.Sie001Tests.Import(sie)); }
		finally { ServiceProviderUnit.TServiceProvider.GetInstance().RegisterServices(new WeltaTix.Modules.Imports.Sie.SieImportControl()); }
		TAptaTestQueries qs = s.AptaQueryManager.TestQuestions;
		var q = new TAptaTestQuery { Caption = "Moms 5-20 %" }; // the deviations: VAT between 5 and 20 %, or none
		q.BaseAccountsNewCOAT.AccountIds = q.BaseAccountsOldCOAT.AccountIds = "3010";
		q.ContraAccountsNewCOAT.AccountIds = q.ContraAccountsOldCOAT.AccountIds = "2611";
		q.FromPercentage.Amount = 5;
		q.ToPercentage.Amount = 20;
		qs.Add(q);
		return s;
	}

	[Fact]
	public void HitListStoresEachQuestionsCounts()
	{
		var s = FileWithQuestion();
		TAptaTestQueries qs = s.AptaQueryManager.TestQuestions;
		AptaTestReportUnit.TAptaTestReport.GenerateAptaTestHits(AptaTestReportUnit.TAptaTestReport.MetaTAptaTestReport.Instance, s.TaQueryManager, qs);
		Assert.True(qs[qs.Count - 1].GetResult(out TAptaTestQueryResult r));
		Assert.Equal((1, 2, 2), (r.NumberOfApprovedJournalEntries, r.NumberOfRejectedJournalEntries, r.NumberOfJournalEntriesAfterSampling));
	}

	/// <summary>The frame's Preview, printed from the preview form: the printer's PDF lists the question with its counts.</summary>
	[Fact]
	public void PreviewedTestReportPrintsEachQuestionWithItsCounts()
	{
		var s = FileWithQuestion();
		var frame = new MvAptaTestFrameUnit.TMvAptaTestFrame(null);
		frame.InitGui(null, s, (AuditFormMdUnit.TAuditFormMd)Tests.Audit001.Item(s, nameof(MvAptaTestUnit.TMvAptaTestModel)).FormDataNeeded());
		DelphiUnityUnit.TDelphiUnity.GetInstance().RegisterType(typeof(IImageBuilderUnit.IImageBuilder), typeof(Tests.PrintJobs001Tests.PlainImages));
		TCustomForm.ShowModalHook = f => ((ReportPreviewFormUnit.TPreviewForm)f).BtnPrint.Click();
		string pdf;
		try { pdf = Tests.Audit001.Printed(() => frame.PreviewReportMenuItemClick(null)); }
		finally { TCustomForm.ShowModalHook = null; }
		Assert.Matches(@"\(Moms 5-20 %\)[^(]*\(3010\)[^(]*\(2611\)[^(]*\(1\)[^(]*\(2\)[^(]*\(2\)", pdf);
	}
}
