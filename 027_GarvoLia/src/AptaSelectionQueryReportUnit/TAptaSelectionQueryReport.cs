/*
 * Builds a journal-entry report from a selection query. GenerateReport creates a
 * TJournalEntryStatement, and FillTaStatementFromAptaSelectionQuery copies the query's expressions
 * and account lists onto it. The statement's Execute then fills the caller's report and error
 * text, and the statement is freed in a finally block. Monetary unit sampling is switched on only
 * when the query's rounded amount is positive. The remaining members forward object-model calls to
 * Borland.Delphi.TObjectHelper.
 */
using System.Runtime.InteropServices;

using JournalEntryStatementUnit; // Type TJournalEntryStatement
using TaStatementUnit; // Type ITaNotifyApp
using GarvoLia; // Type TAptaSelectionQuery
using ReportTypesUnit; // Type IRendableReportData

namespace AptaSelectionQueryReportUnit
{	
	[Borland.Delphi.TUnitNameAttribute("AptaSelectionQueryReportUnit")]
	public partial class TAptaSelectionQueryReport
	{
		[Borland.Delphi.TMethodAttribute(4 )]
		internal static void FillTaStatementFromAptaSelectionQuery(TAptaSelectionQueryReport.n Self, ITaNotifyApp AppData, TJournalEntryStatement JEStatement, TAptaSelectionQuery Query)
		{
			// Each statement expression is set through Assign on its existing object, so the
			// statement keeps its own instances rather than taking the query's.
			JEStatement.JournalIdExpression.Assign(Query.JournalIdExpression);
			JEStatement.JournalEntryIdExpression.Assign(Query.JournalEntryIdExpression);
			JEStatement.JournalEntryDateExpression.Assign(Query.JournalEntryDateExpression);
			JEStatement.LedgerEntryDateExpression.Assign(Query.LedgerEntryDateExpression);
			JEStatement.JournalEntryTextExpression.Assign(Query.JournalEntryTextExpression);
			JEStatement.LedgerEntryTextExpression.Assign(Query.LedgerEntryTextExpression);
			// The query's two account lists both go into the one account-id expression, one into
			// each of its lists.
			JEStatement.LedgerEntryAccountIdExpression.NewCOATAccountIds.Assign(Query.AccountsNewCOAT);
			JEStatement.LedgerEntryAccountIdExpression.OldCOATAccountIds.Assign(Query.AccountsOldCOAT);
            JEStatement.LedgerEntryAmountExpression.Assign(Query.LedgerEntryAmountExpression);
			// The amount comes from the query's MusAmount, using the app's data provider, and is
			// rounded to a whole Currency value; for example, 1234.56 becomes 1235.
			Borland.Delphi.Currency UsedMusAmount = Borland.Delphi.Currency.op_Round(Query.MusAmount.AmmountToUseInQuestion(AppData.GetDataProvider()));
			// Sample Amount Interval
			if (UsedMusAmount > 0)
			{
				// A rounded amount of zero or less skips this block, leaving the sampling
				// expression as the new statement has it.
				JEStatement.AuditSamplingExpression.Operator = TaExpressionUnit.TOperatorInExpression.oieMonetaryUnitSampling;
				// The interval is the rounded amount cast to int; with 1234.56 the interval
				// becomes 1235.
				JEStatement.AuditSamplingExpression.SampleAmountInterval = (int) Borland.Delphi.Currency.op_Round(Query.MusAmount.AmmountToUseInQuestion(AppData.GetDataProvider()));
			}
		}

		[Borland.Delphi.TMethodAttribute(4 )]
		public static bool GenerateReport(TAptaSelectionQueryReport.n Self, ITaNotifyApp AppData, TAptaSelectionQuery Query, [In] TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, out IRendableReportData Report, out string ErrorMsg)
		{
			// Result stays false unless Execute returns normally.
			bool Result = false;
			// The statement is created before the try, so the finally block only ever frees an
			// object that exists.
			TJournalEntryStatement JEStatement = new TJournalEntryStatement();
			try
			{
				FillTaStatementFromAptaSelectionQuery(TAptaSelectionQueryReport.n.au, AppData, JEStatement, Query);
				// Execute gets an empty string, the query's Caption as title and the caller's
				// options; its Report and ErrorMsg go straight to the caller's out parameters.
				Result = JEStatement.Execute(AppData, "", Query.Caption, ExecuteOptions, out Report, out ErrorMsg);
			}
			finally
			{
				// Runs whether filling or executing succeeded, failed or threw, and any exception
				// still propagates afterwards.
				JEStatement.Free();
			}

			return Result;
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(System.String))]
		[Borland.Delphi.TMethodAttribute(4 )]
		public static string ClassName(TAptaSelectionQueryReport.n Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethodAttribute(4 )]
		public static bool ClassNameIs(TAptaSelectionQueryReport.n Self, [In] [Borland.Delphi.TParamTypeAttribute(Borland.Delphi.ParamType.ptConstRef)] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		[Borland.Delphi.TMethodAttribute(4 )]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TAptaSelectionQueryReport.n Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethodAttribute(4 )]
		public static System.Type ClassInfo(TAptaSelectionQueryReport.n Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethodAttribute(4 )]
		public static bool InheritsFrom(TAptaSelectionQueryReport.n Self, [Borland.Delphi.TParamTypeAttribute(Borland.Delphi.ParamType.ptConst)] [Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))] Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethodAttribute(4 )]
		public static System.Reflection.MemberInfo MethodAddress(TAptaSelectionQueryReport.n Self, [In] [Borland.Delphi.TParamTypeAttribute(Borland.Delphi.ParamType.ptConstRef)] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[return: Borland.Delphi.TAliasTypeAttribute(typeof(System.String))]
		[Borland.Delphi.TMethodAttribute(4 )]
		public static string MethodName(TAptaSelectionQueryReport.n Self, [Borland.Delphi.TParamTypeAttribute(Borland.Delphi.ParamType.ptConst)] System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			// Looks up a field by name on this instance through TObjectHelper.
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		static TAptaSelectionQueryReport()
		{
			// Forces the class constructor of Units.AptaSelectionQueryReportUnit to run before
			// this class's members are used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.AptaSelectionQueryReportUnit).TypeHandle);
		}
	}
}
