// 027: TAptaTestReport's own InitReport, which GenerateAptaTestHits (and the report's printout) call; the first commit
// lacks it. Each test question is run as the journal entry statement FillTaStatementFromAptaTestQuestion makes, and its
// counts are stored on the question (SetResult), which the Apta frame's grid and its printout read (GetResult).
using AptaTestTypesUnit;
using JournalEntryStatementUnit;
using JournalEntryTestUnit;

namespace AptaTestReportUnit
{
	public partial class TAptaTestReport
	{
		/// <summary>
		/// The statement's hits are the journal entries the question rejects (the deviations its relationship
		/// expression finds, mismatch deciding); test questions set no sampling, so the number after sampling is that
		/// hit count. Approved are the other journal entries in the run that hold a ledger entry on a base account.
		/// With JustCalculateHits only the counts are made; otherwise the base report is laid out after them.
		/// </summary>
		public override string InitReport()
		{
			for (int i = 0; i < FAptaQueries.Count; i++)
			{
				TAptaTestQuery Question = FAptaQueries[i];
				TJournalEntryStatement JEStatement = new TJournalEntryStatement();
				try
				{
					FillTaStatementFromAptaTestQuestion(JEStatement, Question);
					string ErrMsg = "";
					JournalEntryStatementResultItemUnit.TJournalEntryResultList Hits = JEStatement.CreateHitsList(FAppData, ref ErrMsg);
					try
					{
						AccountIdExpressionUnit.TAccountIdList BaseAccounts = FAppData.OldChartOfAccountsTypeActive() ? Question.BaseAccountsOldCOAT : Question.BaseAccountsNewCOAT;
						System.Collections.Generic.HashSet<TTaJournalEntry> Rejected = new System.Collections.Generic.HashSet<TTaJournalEntry>();
						for (int j = 0; j < Hits.Count; j++)
							Rejected.Add(((JournalEntryStatementResultItemUnit.TJournalEntryStatementResultItem)Hits.get_Items(j)).JournalEntry);
						int Approved = 0;
						for (int j = 0; j < Hits.TaJournalList.Count; j++)
						{
							TTaJournal Journal = Hits.TaJournalList[j];
							if (!JEStatement.JournalIdExpression.Evaluate(Journal))
								continue;
							for (int k = 0; k < Journal.JournalEntryList.Count; k++)
							{
								TTaJournalEntry JournalEntry = Journal.JournalEntryList[k];
								if (Rejected.Contains(JournalEntry) || !JEStatement.JournalEntryDateExpression.Evaluate(FAppData, JournalEntry, false))
									continue;
								for (int l = 0; l < JournalEntry.LedgerEntryList.Count; l++)
									if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(FAppData, JournalEntry.LedgerEntryList[l].Account.AccountId, BaseAccounts))
									{
										Approved++;
										break;
									}
							}
						}
						Question.SetResult(Approved, Hits.Count, Hits.Count);
					}
					finally
					{
						Hits.Free();
					}
				}
				finally
				{
					JEStatement.Free();
				}
			}
			string Result = "";
			if (!FJustCalculateHits)
				Result = base.InitReport();
			return Result;
		}
	}
}
