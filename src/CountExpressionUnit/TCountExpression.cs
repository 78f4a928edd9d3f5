// 028's count conditions (written from their callers: CountExpressionUnit.cs, TAccountStatement, TJournalEntryStatement, 017's TCountForm)
using Borland.Delphi;
using Borland.Vcl;
using JournalEntryTestUnit;
using TaExpressionUnit;
using TaStatementUnit;
using TestUnit;
using R = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit;

namespace CountExpressionUnit
{
	[TUnitName("CountExpressionUnit")]
	public class TCountExpression : TTaExpression
	{
		internal TOperatorInExpression FOperator;
		internal int FCount1, FCount2;
		internal string FEditExpressionFormHelpTopicId, FEditExpressionFormCaption, FEditExpressionFormCountLabelCaption, FEditExpressionFormUnitLabelCaption, FWhatItIsAboutMoreExactly;
		internal string FUnitInSingularInExpressionAsTextWhenExtensive, FUnitInSingularInExpressionAsTextWhenNotExtensive, FUnitInPluralInExpressionAsTextWhenExtensive, FUnitInPluralInExpressionAsTextWhenNotExtensive;
		internal bool FExpressionIsAboutOccurrences;

		public TCountExpression(TExpressionType AExpressionType) : base(AExpressionType) { }

		internal bool EvaluateInternal(int ACount)
		{
			switch (FOperator)
			{
				case TOperatorInExpression.oieEqualTo: return ACount == FCount1;
				case TOperatorInExpression.oieNotEqualTo: return ACount != FCount1;
				case TOperatorInExpression.oieGreatherThan: return ACount > FCount1;
				case TOperatorInExpression.oieGreatherThanOrEqualTo: return ACount >= FCount1;
				case TOperatorInExpression.oieLessThan: return ACount < FCount1;
				case TOperatorInExpression.oieLessThanOrEqualTo: return ACount <= FCount1;
				case TOperatorInExpression.oieInInterval: return ACount >= FCount1 && ACount <= FCount2;
				case TOperatorInExpression.oieNotInInterval: return !(ACount >= FCount1 && ACount <= FCount2);
				default: return false;
			}
		}

		public bool ContainsSomething() => FOperator != TOperatorInExpression.oieNoExpression;
		public void EmptyExpression() { FOperator = TOperatorInExpression.oieNoExpression; FCount1 = 0; FCount2 = 0; }

		public string ExpressionAsText(bool ShowInReport, ITaNotifyApp TaNotifyApp, bool AExtensive = false)
		{
			if (!ContainsSomething()) return TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[0, 0];
			string Op = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(byte)FOperator, FExpressionIsAboutOccurrences ? 3 : 2];
			if (Op == "") Op = TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(byte)FOperator, 0];
			bool Interval = FOperator == TOperatorInExpression.oieInInterval || FOperator == TOperatorInExpression.oieNotInInterval;
			int Last = Interval ? FCount2 : FCount1;
			string UnitText = Last == 1 ? (AExtensive ? FUnitInSingularInExpressionAsTextWhenExtensive : FUnitInSingularInExpressionAsTextWhenNotExtensive)
				: (AExtensive ? FUnitInPluralInExpressionAsTextWhenExtensive : FUnitInPluralInExpressionAsTextWhenNotExtensive);
			string Result = Op + " " + FCount1 + (Interval ? " - " + FCount2 : "") + (UnitText == "" ? "" : " " + UnitText) + ".";
			if (AExtensive) Result = R.IndentString("Antal " + FWhatItIsAboutMoreExactly + ":\r\n" + Result, false, 2);
			return Result;
		}

		public override void Read(IXMLNode AExpressionNode, int VersionNumber)
		{
			base.Read(AExpressionNode, VersionNumber);
			FOperator = (TOperatorInExpression)(byte)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator");
			FCount1 = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Count1");
			FCount2 = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Count2");
		}

		public override void Write(IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator", (byte)FOperator);
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Count1", FCount1);
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Count2", FCount2);
		}

		public TOperatorInExpression Operator { get => FOperator; set => FOperator = value; }
		public int Count1 { get => FCount1; set => FCount1 = value; }
		public int Count2 { get => FCount2; set => FCount2 = value; }
		public string EditExpressionFormHelpTopicId => FEditExpressionFormHelpTopicId;
		public string EditExpressionFormCaption => FEditExpressionFormCaption;
		public string EditExpressionFormCountLabelCaption => FEditExpressionFormCountLabelCaption;
		public string EditExpressionFormUnitLabelCaption => FEditExpressionFormUnitLabelCaption;
		public string WhatItIsAboutMoreExactly => FWhatItIsAboutMoreExactly;
		public string UnitInSingularInExpressionAsTextWhenExtensive => FUnitInSingularInExpressionAsTextWhenExtensive;
		public string UnitInSingularInExpressionAsTextWhenNotExtensive => FUnitInSingularInExpressionAsTextWhenNotExtensive;
		public string UnitInPluralInExpressionAsTextWhenExtensive => FUnitInPluralInExpressionAsTextWhenExtensive;
		public string UnitInPluralInExpressionAsTextWhenNotExtensive => FUnitInPluralInExpressionAsTextWhenNotExtensive;
		public bool ExpressionIsAboutOccurrences => FExpressionIsAboutOccurrences;
	}

	/// <summary>Number of ledger entries on an account during the financial year.</summary>
	[TUnitName("CountExpressionUnit")]
	public class TAccountLedgerEntryCountExpression : TCountExpression
	{
		public TAccountLedgerEntryCountExpression() : base(TExpressionType.etAccountLedgerEntryCount)
		{
			FEditExpressionFormHelpTopicId = "Query_EditAccountLedgerEntryCountExpression";
			FEditExpressionFormCaption = "Antal transaktioner-villkor";
			FEditExpressionFormCountLabelCaption = "&Antal transaktioner som utförts på konto:";
			FEditExpressionFormUnitLabelCaption = "stycken";
			FWhatItIsAboutMoreExactly = "transaktioner";
			FUnitInSingularInExpressionAsTextWhenExtensive = FUnitInSingularInExpressionAsTextWhenNotExtensive = "";
			FUnitInPluralInExpressionAsTextWhenExtensive = FUnitInPluralInExpressionAsTextWhenNotExtensive = "stycken";
		}

		public bool Evaluate(ITaNotifyApp AppData, TAccountDateAndAmountList AccountDateAndAmountList, out int LedgerEntryCount)
		{
			LedgerEntryCount = AccountDateAndAmountList.Count;
			return !ContainsSomething() || EvaluateInternal(LedgerEntryCount);
		}

	}

	/// <summary>Number of ledger entries in a journal entry.</summary>
	[TUnitName("CountExpressionUnit")]
	public class TJournalEntryLedgerEntryCountExpression : TCountExpression
	{
		public TJournalEntryLedgerEntryCountExpression() : base(TExpressionType.etJournalEntryLedgerEntryCount)
		{
			FEditExpressionFormHelpTopicId = "Query_EditJournalEntryLedgerEntryCountExpression";
			FEditExpressionFormCaption = "Antal transaktioner-villkor";
			FEditExpressionFormCountLabelCaption = "&Antal transaktioner i verifikationen:";
			FEditExpressionFormUnitLabelCaption = "stycken";
			FWhatItIsAboutMoreExactly = "transaktioner";
			FUnitInSingularInExpressionAsTextWhenExtensive = FUnitInSingularInExpressionAsTextWhenNotExtensive = "";
			FUnitInPluralInExpressionAsTextWhenExtensive = FUnitInPluralInExpressionAsTextWhenNotExtensive = "stycken";
		}

		public bool Evaluate(ITaNotifyApp AppData, TTaJournalEntry JournalEntry) => !ContainsSomething() || EvaluateInternal(JournalEntry.LedgerEntryList.Count);
	}
}
