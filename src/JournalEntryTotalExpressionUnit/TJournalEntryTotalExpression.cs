// 028's journal-entry total condition (written from its callers: TJournalEntryStatement, TaStatementUnit, 017's TJournalEntryTotalForm)
using Borland.Delphi;
using Borland.Vcl;
using JournalEntryTestUnit;
using TaExpressionUnit;
using TaStatementUnit;
using R = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit;

namespace JournalEntryTotalExpressionUnit
{
	/// <summary>Condition on a journal entry's total (the sum of its debit amounts).</summary>
	[TUnitName("JournalEntryTotalExpressionUnit")]
	public class TJournalEntryTotalExpression : TTaExpression
	{
		internal TOperatorInExpression FOperator;
		internal Currency FJournalEntryTotal1, FJournalEntryTotal2;

		public TJournalEntryTotalExpression() : base(TExpressionType.etJournalEntryTotal) { }

		public bool Evaluate(ITaNotifyApp AppData, TTaJournalEntry JournalEntry)
		{
			if (!ContainsSomething()) return true;
			Currency T = JournalEntry.GetSumDebit();
			switch (FOperator)
			{
				case TOperatorInExpression.oieEqualTo: return T == FJournalEntryTotal1;
				case TOperatorInExpression.oieNotEqualTo: return T != FJournalEntryTotal1;
				case TOperatorInExpression.oieGreatherThan: return T > FJournalEntryTotal1;
				case TOperatorInExpression.oieGreatherThanOrEqualTo: return T >= FJournalEntryTotal1;
				case TOperatorInExpression.oieLessThan: return T < FJournalEntryTotal1;
				case TOperatorInExpression.oieLessThanOrEqualTo: return T <= FJournalEntryTotal1;
				case TOperatorInExpression.oieInInterval: return T >= FJournalEntryTotal1 && T <= FJournalEntryTotal2;
				case TOperatorInExpression.oieNotInInterval: return !(T >= FJournalEntryTotal1 && T <= FJournalEntryTotal2);
				default: return false;
			}
		}

		public bool ContainsSomething() => FOperator != TOperatorInExpression.oieNoExpression;
		public void EmptyExpression() { FOperator = TOperatorInExpression.oieNoExpression; FJournalEntryTotal1 = 0; FJournalEntryTotal2 = 0; }

		public string ExpressionAsText(bool ShowInReport, ITaNotifyApp TaNotifyApp, bool AExtensive = false)
		{
			string Op = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(byte)FOperator, 0];
			if (!ContainsSomething()) return Op;
			bool Interval = FOperator == TOperatorInExpression.oieInInterval || FOperator == TOperatorInExpression.oieNotInInterval;
			bool Dec = R.ContainsDecimals(FJournalEntryTotal1) || (Interval && R.ContainsDecimals(FJournalEntryTotal2));
			string Result = Op + " " + R.AmountShowFormat(FJournalEntryTotal1, Dec, true) + (Interval ? " - " + R.AmountShowFormat(FJournalEntryTotal2, Dec, true) : "") + " kronor.";
			if (AExtensive) Result = R.IndentString("Verifikationens totalbelopp:\r\n" + Result, false, 2);
			return Result;
		}

		public override void Read(IXMLNode AExpressionNode, int VersionNumber)
		{
			base.Read(AExpressionNode, VersionNumber);
			FOperator = (TOperatorInExpression)(byte)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator");
			FJournalEntryTotal1 = XmlUnit.TXml.CurrencyAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryTotal1");
			FJournalEntryTotal2 = XmlUnit.TXml.CurrencyAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryTotal2");
		}

		public override void Write(IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator", (byte)FOperator);
			XmlUnit.TXml.AddCurrencyAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryTotal1", FJournalEntryTotal1);
			XmlUnit.TXml.AddCurrencyAttr(XmlUnit.TXml.k.fy, AExpressionNode, "JournalEntryTotal2", FJournalEntryTotal2);
		}

		public TOperatorInExpression Operator { get => FOperator; set => FOperator = value; }
		public Currency JournalEntryTotal1 { get => FJournalEntryTotal1; set => FJournalEntryTotal1 = value; }
		public Currency JournalEntryTotal2 { get => FJournalEntryTotal2; set => FJournalEntryTotal2 = value; }
	}
}
