// 027: TAptaTestReport's body, which the first commit lacks (the base report's body prints only its comment): a row for each
// test question with what the Apta frame's grid shows of it, its caption and description, its base and contra accounts
// (GetAccounts) and its counts (GetResult: approved, rejected, after sampling), which InitReport has just stored.
using AptaTestTypesUnit;
using CyveviaFormattingUnit;
using DataProviderInterfaceUnit;
using ReportTypesUnit;

namespace AptaTestReportUnit
{
	public partial class TAptaTestReport
	{
		/// <summary>
		/// The accounts follow the chart of accounts type in use, as InitReport counts them. The three counts end at the
		/// right margin; a question without a result leaves them empty, as the frame's grid does.
		/// </summary>
		public override void Body()
		{
			IDataProvider DataProvider = FAppData.GetDataProvider();
			bool OldCOAT = FAppData.OldChartOfAccountsTypeActive();
			FormatListUnit.TFormatFloat Frmt = new FormatListUnit.TFormatFloat(TShowZero.szAlways, TShowThousandOptions.stoSpace, "", false, TDecimalSeparator.dsDefault, 0, 0);
			int Tab6 = GlueToRightMargin();
			int Tab5 = Tab6 - 15;
			int Tab4 = Tab5 - 15;
			int Tab2 = Tab4 - 68;
			int Tab3 = Tab2 + 34;
			for (int i = 0; i < FAptaQueries.Count; i++)
			{
				TAptaTestQuery Question = FAptaQueries[i];
				TextPrint(Question.Caption, 0, "BM", TTabAlignment.taLeftJustify, Tab2 - 2);
				TextPrint(GetAccounts(OldCOAT ? Question.BaseAccountsOldCOAT : Question.BaseAccountsNewCOAT, DataProvider), Tab2, "NM", TTabAlignment.taLeftJustify, Tab3 - Tab2 - 2);
				TextPrint(GetAccounts(OldCOAT ? Question.ContraAccountsOldCOAT : Question.ContraAccountsNewCOAT, DataProvider), Tab3, "NM", TTabAlignment.taLeftJustify, Tab4 - Tab3 - 12);
				TAptaTestQueryResult Counts;
				if (Question.GetResult(out Counts))
				{
					NumberPrint(Counts.NumberOfApprovedJournalEntries, Tab4, "NM", TTabAlignment.taRightJustify, Frmt);
					NumberPrint(Counts.NumberOfRejectedJournalEntries, Tab5, "NM", TTabAlignment.taRightJustify, Frmt);
					NumberPrint(Counts.NumberOfJournalEntriesAfterSampling, Tab6, "NM", TTabAlignment.taRightJustify, Frmt);
				}
				NewRow();
				if (Question.Description != "")
				{
					LongTextPrint(Question.Description, 0, Tab4 - 12, "NM");
				}
				NewRow();
			}
			Frmt.Free();
			base.Body();
		}
	}
}
