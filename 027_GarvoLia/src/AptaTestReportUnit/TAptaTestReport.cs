/*
 * Turns AptaTest queries into journal-entry statement filters and provides two static entry
 * points. GenerateAptaTestReport builds a report and returns it as renderable data without freeing
 * it. GenerateAptaTestHits builds one with the third constructor argument true, runs InitReport
 * and frees it. FillTaStatementFromAptaTestQuestion copies a query's accounts, journal ids,
 * periods, amounts and percentages into a TJournalEntryStatement and sets the relationship options
 * this test uses.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysInit;
using Borland.Delphi.Units;
using AccountIdExpressionUnit;
using AmountExpressionUnit;
using AptaQueryManagerStringsUnit;
using AptaTestTypesUnit;
using LedgerEntryRelationshipExpressionUnit;
using JournalEntryStatementUnit;
using CYVEVIAMessagesUnit;
using ReportTypesUnit;
using SuperAccountIdExpressionUnit;
using TaBaseReportUnit;
using TaExpressionUnit;
using TaMiscellaneousRoutinesUnit;
using TaQueryManagerUnit;
using TaStatementUnit;
using DataProviderInterfaceUnit;
using DateExpressionUnit;

namespace AptaTestReportUnit
{
	[TUnitNameAttribute("AptaTestReportUnit")]
	public partial class TAptaTestReport : TaBaseReportUnit.TTaBaseReport
	{
		//METHOD DEFINITIONS
		internal void FillTaStatementFromAptaTestQuestion(JournalEntryStatementUnit.TJournalEntryStatement JEStatement, AptaTestTypesUnit.TAptaTestQuery AptaQuestions)
		{
			//VAR
			IDataProvider DataProvider = AppData.GetDataProvider();
			//VAR_END
			JEStatement.LedgerEntryRelationshipExpression.NewCOATAccountIds.Assign(AptaQuestions.BaseAccountsNewCOAT);
			JEStatement.LedgerEntryRelationshipExpression.OldCOATAccountIds.Assign(AptaQuestions.BaseAccountsOldCOAT);
			JEStatement.JournalIdExpression.Assign(AptaQuestions.JournalIdExpression);
			// A period filter is set only for a proper interval: FromPeriod 2 and ToPeriod 5
			// filter periods 2–5. A lone start period, saved with ToPeriod 0, sets no date filter.
			if (AptaQuestions.FromPeriod > 0 && AptaQuestions.ToPeriod >= AptaQuestions.FromPeriod)
			{
				JEStatement.JournalEntryDateExpression.DateExpressionType = TaExpressionUnit.TDateExpressionType.detPeriod;
				JEStatement.JournalEntryDateExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
				JEStatement.JournalEntryDateExpression.Period1 = AptaQuestions.FromPeriod;
				JEStatement.JournalEntryDateExpression.Period2 = AptaQuestions.ToPeriod;
			}
			JEStatement.LedgerEntryRelationshipExpression.BothDebitCreditChoice = AptaQuestions.DebitOrCredit;
			JEStatement.LedgerEntryRelationshipExpression.LeastAccountSum.Assign(AptaQuestions.SmallestSumBaseAccount);
			JEStatement.LedgerEntryRelationshipExpression.NewCOATContraAccountIds.Assign(AptaQuestions.ContraAccountsNewCOAT);
			JEStatement.LedgerEntryRelationshipExpression.OldCOATContraAccountIds.Assign(AptaQuestions.ContraAccountsOldCOAT);
			JEStatement.LedgerEntryRelationshipExpression.LeastDeviationSum.Assign(AptaQuestions.SmallestSumDifference);
			// These relationship flags are the same for every AptaTest query and are not read from
			// the query.
			JEStatement.LedgerEntryRelationshipExpression.IncludeAlsoWhenMissingContraAccounts = true;
			JEStatement.LedgerEntryRelationshipExpression.SumUpAllAmountsBeforeComparison = true;
			JEStatement.LedgerEntryRelationshipExpression.IncludeAlsoWhenMissingAccounts = false;
			JEStatement.LedgerEntryRelationshipExpression.MismatchDecidesEvaluation = true;
			JEStatement.LedgerEntryRelationshipExpression.AcceptContraAccountAmountsRoundedOffToNearestWholeAmount = true;
			JEStatement.LedgerEntryRelationshipExpression.PercentageSignShallBeCorrect = true;
			// A lower percentage alone becomes a greater-than test, and both bounds become an
			// interval. With no lower percentage, the operator and percentages are left untouched.
			if (AptaQuestions.FromPercentage.IsNothing == false)
			{
				JEStatement.LedgerEntryRelationshipExpression.Percentage1 = AptaQuestions.FromPercentage.Amount;
				if (AptaQuestions.ToPercentage.IsNothing == false)
				{
					JEStatement.LedgerEntryRelationshipExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
					JEStatement.LedgerEntryRelationshipExpression.Percentage2 = AptaQuestions.ToPercentage.Amount;
				}
				else
				{
					JEStatement.LedgerEntryRelationshipExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieGreatherThan;
				}
			}
		} //FillTaStatementFromAptaTestQuestion
		
		
		internal string GetAccounts(AccountIdExpressionUnit.TAccountIdList Accounts, IDataProvider DataProvider)
		{
			// Resolves the list into the account ids to use against DataProvider and formats them
			// with MakeAccountIdListProper.
			return SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(Accounts.AccountIdsToUseInQuestion(DataProvider, false));
		} //GetAccounts
		
		
		public override void Header(int aPage)
		{
			base.Header(aPage);
		} //Header
		
		
		[TMethodAttribute(TMethodAttribute.TStubType.Normal)]
		public static ReportTypesUnit.IRendableReportData GenerateAptaTestReport(TAptaTestReport.p Self, TaStatementUnit.ITaNotifyApp AppData, AptaTestTypesUnit.TAptaTestQueries AptaQueries)
		{
			ReportTypesUnit.IRendableReportData __result = null;
			//VAR
			TAptaTestReport AptaTestReport;
			//VAR_END
			
			AptaTestReport = new TAptaTestReport(AppData, AptaQueries, false);
			// The report is not freed here; the caller receives it as IRendableReportData.
			__result = AptaTestReport;
			return __result;
		} //GenerateAptaTestReport
		
		
		[TMethodAttribute(TMethodAttribute.TStubType.Normal)]
		public static void GenerateAptaTestHits(TAptaTestReport.p Self, TaStatementUnit.ITaNotifyApp AppData, AptaTestTypesUnit.TAptaTestQueries AptaQueries)
		{
			//VAR
			TAptaTestReport AptaTestReport;
			//VAR_END
			
			AptaTestReport = new TAptaTestReport(AppData, AptaQueries, true);
			// The report exists only for the InitReport call and is freed right after it.
			AptaTestReport.InitReport();
			AptaTestReport.Free();
		} //GenerateAptaTestHits
		
		internal TaStatementUnit.ITaNotifyApp FAppData;
		internal AptaTestTypesUnit.TAptaTestQueries FAptaQueries;
		internal bool FJustCalculateHits;
	} //TAptaTestReport
}
