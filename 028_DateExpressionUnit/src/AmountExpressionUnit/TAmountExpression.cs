/*
 * Tests a currency amount against one or two threshold values and renders that test as Swedish
 * report text. The amount can be read in three ways: as its absolute size, as a debit compared
 * signed as given, or as a credit compared against negated thresholds. Evaluate and
 * EvaluateInternal share one switch on that reading and then on the operator. Evaluate gets its
 * data provider from the notify app and passes every amount when no operator is set;
 * EvaluateInternal takes the provider directly. The two TAmountValue thresholds are created in the
 * constructor, copied by Assign, persisted by Read and Write after the base expression's own data,
 * and freed by Dispose.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using TaExpressionUnit;
using TaStatementUnit;
using DataProviderInterfaceUnit;

namespace AmountExpressionUnit
{
	/// <summary>
	/// ExpressionAsText checks the runtime subclass, and it needs a label for each subclass
	/// whenever extensive text is requested.
	/// </summary>
	[TUnitNameAttribute("AmountExpressionUnit")]
	public class TAmountExpression : TTaExpression, IDisposable
	{
		/// <summary>
		/// Chooses how the compared amount is read: absolute value, debit as signed, or credit with
		/// the thresholds negated. The constructor sets it to the absolute reading.
		/// </summary>
		internal TAmountDebitCreditChoice FAmountDebitCreditChoice;
		/// <summary>
		/// The comparison to apply. oieNoExpression marks the expression as empty, and Evaluate
		/// then passes every amount.
		/// </summary>
		internal TOperatorInExpression FOperator;
		/// <summary>
		/// Threshold for the single-value operators and lower bound for the interval operators.
		/// This object owns it, and Dispose frees it.
		/// </summary>
		internal TAmountValue FAmount1;
		/// <summary>
		/// Upper bound; only the interval operators read it.
		/// </summary>
		internal TAmountValue FAmount2;
		/// <summary>
		/// These four texts are for an editing form. They are stored here and handed out through
		/// the matching properties; nothing in this class reads them.
		/// </summary>
		internal string FEditExpressionFormHelpTopicId;
		internal string FEditExpressionFormCaption;
		internal string FEditExpressionFormAmountLabelCaption;
		internal string FEditExpressionFormWhatItIsMessageStr;
		/// <summary>
		/// Only stored and returned. The constructor does not set it, so it starts at the enum's
		/// zero value.
		/// </summary>
		internal TOperatorInExpression FDefaultOperator;
		/// <summary>
		/// Set once Dispose has run, so a second call does not free the amount values again.
		/// </summary>
		protected internal bool Disposed_;

		public virtual void Dispose()
		{
			// Makes repeated Dispose calls harmless. Afterwards both amount fields are null, so
			// Evaluate, EvaluateInternal and ExpressionAsText must not be called on this object.
			if (!(Disposed_))
			{
				
				// FreeAndNil takes an object by ref, so each field goes through a temporary and is
				// written back as null.
				object TempObj37 = FAmount1;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj37);
				FAmount1 = TempObj37 as TAmountValue;
				
				object TempObj38 = FAmount2;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj38);
				FAmount2 = TempObj38 as TAmountValue;
				
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Uses the same comparison table as Evaluate, but takes the provider directly and does not
		/// check ContainsSomething. An empty operator, or any operator value not listed, leaves the
		/// result false. Each threshold is resolved through AmmountToUseInQuestion at the moment it
		/// is compared.
		/// </summary>
		internal bool EvaluateInternal(IDataProvider DataProvider, Currency AAmount)
		{
			bool Result = false;
			switch (FAmountDebitCreditChoice)
			{
				// Absolute reading drops the sign before comparing. With threshold 100 and
				// greater-than, both 150 and -150 pass. The value goes through double for Math.Abs
				// and is converted back to Currency.
				case TAmountDebitCreditChoice.adccAmount:
				    switch (FOperator)
				    {
						case TOperatorInExpression.oieNoExpression:
							break;
						case TOperatorInExpression.oieEqualTo:
				            Result = (Currency)Math.Abs((double)AAmount) == FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieNotEqualTo:
				            Result = (Currency)Math.Abs((double)AAmount) != FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieGreatherThan:
				            Result = (Currency)Math.Abs((double)AAmount) > FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieGreatherThanOrEqualTo:
				            Result = (Currency)Math.Abs((double)AAmount) >= FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieLessThan:
				            Result = (Currency)Math.Abs((double)AAmount) < FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieLessThanOrEqualTo:
				            Result = (Currency)Math.Abs((double)AAmount) <= FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieInInterval:
				            Result = ((Currency)Math.Abs((double)AAmount) >= FAmount1.AmmountToUseInQuestion(DataProvider)) && ((Currency)Math.Abs((double)AAmount) <= FAmount2.AmmountToUseInQuestion(DataProvider));
							break;
						// This is the negation of the inclusive interval test. With bounds 100 and
						// 500, an amount of exactly 100 counts as inside and therefore fails.
						case TOperatorInExpression.oieNotInInterval:
				            Result = ((Currency)Math.Abs((double)AAmount) >= FAmount1.AmmountToUseInQuestion(DataProvider)) && ((Currency)Math.Abs((double)AAmount) <= FAmount2.AmmountToUseInQuestion(DataProvider));
				            Result = !(Result);
							break;
				    }
					break;
				// Debit reading compares the signed amount directly against the thresholds,
				// without negating or dropping the sign.
				case TAmountDebitCreditChoice.adccDebit:
				    switch (FOperator)
				    {
						case TOperatorInExpression.oieNoExpression:
							break;
						case TOperatorInExpression.oieEqualTo:
						    Result = AAmount == FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieNotEqualTo:
						    Result = AAmount != FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieGreatherThan:
						    Result = AAmount > FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieGreatherThanOrEqualTo:
						    Result = AAmount >= FAmount1.AmmountToUseInQuestion(DataProvider);
							break;
						case TOperatorInExpression.oieLessThan:
				            // The extra lower limit of zero keeps credits out. With threshold 100,
				            // 50 passes, but -20 fails even though -20 < 100.
				            Result = (AAmount < FAmount1.AmmountToUseInQuestion(DataProvider)) && (AAmount >= (Currency)0);
							break;
						case TOperatorInExpression.oieLessThanOrEqualTo:
				            Result = (AAmount <= FAmount1.AmmountToUseInQuestion(DataProvider)) && (AAmount >= (Currency)0);
							break;
						case TOperatorInExpression.oieInInterval:
				            Result = (AAmount >= FAmount1.AmmountToUseInQuestion(DataProvider)) && (AAmount <= FAmount2.AmmountToUseInQuestion(DataProvider));
							break;
						case TOperatorInExpression.oieNotInInterval:
				            Result = (AAmount >= FAmount1.AmmountToUseInQuestion(DataProvider)) && (AAmount <= FAmount2.AmmountToUseInQuestion(DataProvider));
				            Result = !(Result);
							break;
				    }
					break;
				// Credit reading treats credits as negative numbers, so each threshold is negated
				// and greater/less is flipped. With threshold 100, greater-than passes -150
				// because -150 < -100.
				case TAmountDebitCreditChoice.adccCredit:
				    switch (FOperator)
				    {
						case TOperatorInExpression.oieNoExpression:
							break;
						case TOperatorInExpression.oieEqualTo:
						    Result = AAmount == (-FAmount1.AmmountToUseInQuestion(DataProvider));
							break;
						case TOperatorInExpression.oieNotEqualTo:
						    Result = AAmount != (-FAmount1.AmmountToUseInQuestion(DataProvider));
							break;
						case TOperatorInExpression.oieGreatherThan:
						    Result = AAmount < (-FAmount1.AmmountToUseInQuestion(DataProvider));
							break;
						case TOperatorInExpression.oieGreatherThanOrEqualTo:
						    Result = AAmount <= (-FAmount1.AmmountToUseInQuestion(DataProvider));
							break;
						case TOperatorInExpression.oieLessThan:
				            // Less-than here means a smaller credit. With threshold 100, -50
				            // passes because -50 > -100 and is at most 0. A debit such as 30 fails
				            // the upper limit of zero.
				            Result = (AAmount > (-FAmount1.AmmountToUseInQuestion(DataProvider))) && (AAmount <= (Currency)0);
							break;
						case TOperatorInExpression.oieLessThanOrEqualTo:
				            Result = (AAmount >= (-FAmount1.AmmountToUseInQuestion(DataProvider))) && (AAmount <= (Currency)0);
							break;
						case TOperatorInExpression.oieInInterval:
				            // Negation swaps the bounds. With Amount1 100 and Amount2 500, the
				            // accepted range is -500 to -100, so -300 passes and -50 does not.
				            Result = (AAmount <= (-FAmount1.AmmountToUseInQuestion(DataProvider))) && (AAmount >= (-FAmount2.AmmountToUseInQuestion(DataProvider)));
							break;
						case TOperatorInExpression.oieNotInInterval:
				            Result = (AAmount <= (-FAmount1.AmmountToUseInQuestion(DataProvider))) && (AAmount >= (-FAmount2.AmmountToUseInQuestion(DataProvider)));
				            Result = !(Result);
							break;
				    }
					break;
			}
			return Result;
		}
		
		/// <summary>
		/// Starts empty, with the absolute reading and no operator. ContainsSomething is then
		/// false, so Evaluate accepts any amount until an operator is set.
		/// </summary>
		public TAmountExpression(TExpressionType AExpressionType) : base(AExpressionType)
		{
			FAmountDebitCreditChoice = TAmountDebitCreditChoice.adccAmount;
			FOperator = TOperatorInExpression.oieNoExpression;
			FAmount1 = new TAmountValue();
			FAmount2 = new TAmountValue();
		}
		
		/// <summary>
		/// Copies only the reading, the operator and the two amount values. The values are copied
		/// into this object's own TAmountValue instances, so the source's instances are not shared.
		/// The edit-form texts, DefaultOperator and base-class state are not touched.
		/// </summary>
		public void Assign(TAmountExpression AmountExpression)
		{
		    FAmountDebitCreditChoice = AmountExpression.AmountDebitCreditChoice;
		    FOperator = AmountExpression.Operator;
		    FAmount1.Assign(AmountExpression.Amount1);
		    FAmount2.Assign(AmountExpression.Amount2);
		}
		
		/// <summary>
		/// An expression with no operator accepts every amount. Otherwise the result follows the
		/// same table as EvaluateInternal, and AppData supplies the data provider for each
		/// threshold lookup.
		/// </summary>
		public bool Evaluate(ITaNotifyApp AppData, Currency AAmount)
		{
			bool Result = false;
			if (ContainsSomething() == false)
			    Result = true;
			else
			    switch (FAmountDebitCreditChoice)
			    {
				    case TAmountDebitCreditChoice.adccAmount:
			            switch (FOperator)
			            {
							case TOperatorInExpression.oieNoExpression:
				                break;
							case TOperatorInExpression.oieEqualTo:
				               Result = (Currency)Math.Abs((double)AAmount) == FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieNotEqualTo:
				               Result = (Currency)Math.Abs((double)AAmount) != FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieGreatherThan:
				               Result = (Currency)Math.Abs((double)AAmount) > FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieGreatherThanOrEqualTo:
				               Result = (Currency)Math.Abs((double)AAmount) >= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieLessThan:
				               Result = (Currency)Math.Abs((double)AAmount) < FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieLessThanOrEqualTo:
				               Result = (Currency)Math.Abs((double)AAmount) <= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieInInterval:
				               // Interval tests include both ends. With bounds 100 and 500, an
				               // absolute amount of exactly 100 or 500 passes.
				               Result = ((Currency)Math.Abs((double)AAmount) >= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider())) && ((Currency)Math.Abs((double)AAmount) <= FAmount2.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               break;
						    case TOperatorInExpression.oieNotInInterval:
				               Result = ((Currency)Math.Abs((double)AAmount) >= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider())) && ((Currency)Math.Abs((double)AAmount) <= FAmount2.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               Result = !(Result);
				               break;
						}
						break;
				    case TAmountDebitCreditChoice.adccDebit:
				        switch (FOperator)
				        {
						    case TOperatorInExpression.oieNoExpression:
				                break;
						    case TOperatorInExpression.oieEqualTo:
				               Result = AAmount == FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieNotEqualTo:
				               Result = AAmount != FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieGreatherThan:
				               Result = AAmount > FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieGreatherThanOrEqualTo:
				               Result = AAmount >= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider());
				               break;
						    case TOperatorInExpression.oieLessThan:
				               Result = (AAmount < FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider())) && (AAmount >= (Currency)0);
				               break;
						    case TOperatorInExpression.oieLessThanOrEqualTo:
				               Result = (AAmount <= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider())) && (AAmount >= (Currency)0);
				               break;
						    case TOperatorInExpression.oieInInterval:
				               Result = (AAmount >= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider())) && (AAmount <= FAmount2.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               break;
						    case TOperatorInExpression.oieNotInInterval:
				               Result = (AAmount >= FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider())) && (AAmount <= FAmount2.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               Result = !(Result);
				               break;
						}
						break;
				    case TAmountDebitCreditChoice.adccCredit:
				        switch (FOperator)
				        {
						    case TOperatorInExpression.oieNoExpression:
				                break;
						    case TOperatorInExpression.oieEqualTo:
				               Result = AAmount == (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               break;
						    case TOperatorInExpression.oieNotEqualTo:
				               Result = AAmount != (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               break;
						    case TOperatorInExpression.oieGreatherThan:
				               Result = AAmount < (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               break;
						    case TOperatorInExpression.oieGreatherThanOrEqualTo:
				               Result = AAmount <= (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()));
				               break;
						    case TOperatorInExpression.oieLessThan:
				               Result = (AAmount > (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()))) && (AAmount <= (Currency)0);
				               break;
						    case TOperatorInExpression.oieLessThanOrEqualTo:
				               Result = (AAmount >= (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()))) && (AAmount <= (Currency)0);
				               break;
						    case TOperatorInExpression.oieInInterval:
				               Result = (AAmount <= (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()))) && (AAmount >= (-FAmount2.AmmountToUseInQuestion(AppData.GetDataProvider())));
				               break;
						    case TOperatorInExpression.oieNotInInterval:
				               Result = (AAmount <= (-FAmount1.AmmountToUseInQuestion(AppData.GetDataProvider()))) && (AAmount >= (-FAmount2.AmmountToUseInQuestion(AppData.GetDataProvider())));
				               Result = !(Result);
				               break;
						}
						break;
				}
			return Result;
		}
		
		/// <summary>
		/// Emptiness depends on the operator alone. Threshold values set on Amount1 or Amount2 do
		/// not by themselves make the expression count as set.
		/// </summary>
		public bool ContainsSomething()
		{
			return FOperator != (byte)TOperatorInExpression.oieNoExpression;
		}
		
		/// <summary>
		/// Builds the text as the debit/credit prefix, then the operator word, the formatted amount
		/// or amounts, and the currency word. With AExtensive, it adds a label chosen by the
		/// runtime subclass on the line above and indents the whole block.
		/// </summary>
		public string ExpressionAsText(bool ShowInReport, ITaNotifyApp TaNotifyApp, bool AExtensive = false)
		{
			string Result;
			string ExpressionAfterAmountDebitCreditText;
			switch (FOperator)
		    {
				case TOperatorInExpression.oieEqualTo:
				case TOperatorInExpression.oieNotEqualTo:
				case TOperatorInExpression.oieGreatherThan:
				case TOperatorInExpression.oieGreatherThanOrEqualTo:
				case TOperatorInExpression.oieLessThan:
				case TOperatorInExpression.oieLessThanOrEqualTo:
				    Currency Amount = FAmount1.AmmountToUseInQuestion(TaNotifyApp.GetDataProvider());
				    string KronaOrKronor;
				    // The singular currency word is used only when the amount is exactly 1, 0.01,
				    // 0.001 or 0.0001. For example, 1 gives krona, while 2 or 1.5 gives kronor.
				    if (Amount == (Currency)1 || Amount == (Currency)0.01 || Amount == (Currency)0.001 || Amount == (Currency)0.0001)
				        KronaOrKronor = "krona";
				    else
				 	    KronaOrKronor = "kronor";
				    // The operator's text from the shared table is lowercased in the user's
				    // locale. The amount shows decimals only when ContainsDecimals finds any.
				    ExpressionAfterAmountDebitCreditText = string.Concat(new[]{Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(byte)FOperator, 0], Borland.Vcl.TLocaleOptions.loUserLocale), " ", TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(Amount, TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(Amount), true), " ", KronaOrKronor, "."});
					break;
				case TOperatorInExpression.oieInInterval:
				case TOperatorInExpression.oieNotInInterval:
				    Currency Amount1 = FAmount1.AmmountToUseInQuestion(TaNotifyApp.GetDataProvider());
				    Currency Amount2 = FAmount2.AmmountToUseInQuestion(TaNotifyApp.GetDataProvider());
				    bool ContainsDecimals;
				    // If either bound has decimals, both are shown with decimals, so 100 and 250.5
				    // print in one format. Interval text always uses the plural word.
				    ContainsDecimals =  ((TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(Amount1)) || (TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.ContainsDecimals(Amount2)));
				    ExpressionAfterAmountDebitCreditText = string.Concat(new[]{Borland.Vcl.Units.SysUtils.LowerCase(TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[(byte)FOperator, 0], Borland.Vcl.TLocaleOptions.loUserLocale), " ", TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(Amount1, ContainsDecimals, true), " - ", TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.AmountShowFormat(Amount2, ContainsDecimals, true), " ", "kronor", "."});
					break;
				default:
				    // An empty operator, or any operator value not listed, returns the table's
				    // first entry at once. That text has no debit/credit prefix and no extensive
				    // label.
				    return TaExpressionUnit.Units.TaExpressionUnit.OperatorAsText[0, 0];
			}
			
			string AmountDebitCreditText;
		    // Debit and credit look up their own entry by ordinal. Every other reading, including
		    // the absolute one, uses entry 0.
		    switch (FAmountDebitCreditChoice)
		    {
				case TAmountDebitCreditChoice.adccDebit:
				case TAmountDebitCreditChoice.adccCredit:
				    AmountDebitCreditText = TaExpressionUnit.Units.TaExpressionUnit.AmountDebitCreditChoiceAsText[(byte)FAmountDebitCreditChoice];
					break;
				default:
				    AmountDebitCreditText = TaExpressionUnit.Units.TaExpressionUnit.AmountDebitCreditChoiceAsText[0];
					break;
			}
		    Result = string.Concat(AmountDebitCreditText, " ", ExpressionAfterAmountDebitCreditText);
			if (AExtensive == true)
			{
				string WhatItIsText;
				// The is test also matches subclasses. If a listed type derived from one listed
				// earlier, it would get the earlier label. Any type not listed, including a plain
				// TAmountExpression, throws when extensive text is requested.
				if (this is TLedgerEntryAmountExpression)
					WhatItIsText = "Belopp";
				else if (this is TSecondLedgerEntryAmountExpression)
					WhatItIsText = "Belopp för en andra transaktion";
				else if (this is TContraAccountLedgerEntryAmountExpression)
					WhatItIsText = "Belopp för relations motkontos transaktion";
				else if (this is TAccountBalanceChangeExpression)
					WhatItIsText = "Förändring under räkenskapsåret";
				else if (this is TAccountOpeningBalanceExpression)
					WhatItIsText = "Ingående balans";
				else if (this is TAccountClosingBalanceExpression)
					WhatItIsText = "Utgående balans/saldo";
				else if (this is TAccountOccurringBalanceExpression)
					WhatItIsText = "Förekommande saldo under räkenskapsåret";
				else if (this is TAccountOccurringLedgerEntryExpression)
					WhatItIsText = "Förekommande transaktion under räkenskapsåret";
				else if (this is TAccountPeriodBalanceChangeExpression)
					WhatItIsText = "Förändring under specificerad period";
				else if (this is TAccountOpeningPeriodBalanceExpression)
					WhatItIsText = "Ingående periodsaldo";
				else if (this is TAccountClosingPeriodBalanceExpression)
					WhatItIsText = "Utgående periodsaldo";
				else if (this is TAccountOccurringPeriodBalanceExpression)
					WhatItIsText = "Förekommande saldo under specificerad period";
				else if (this is TAccountOccurringPeriodLedgerEntryExpression)
					WhatItIsText = "Förekommande transaktion under specificerad period";
				else
				    throw new Exception("Error in TAmountExpression.ExpressionAsText. Code for this expression type is missing.");
	            	
		        // Puts the label and a colon on their own line above the expression, then indents
		        // the block with IndentString and a count of 2. The contra-account expression gets
		        // a second pass with the flag set to true.
		        Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(string.Concat(WhatItIsText, ":", "\r\n", Result), false, 2);
				if (this is TContraAccountLedgerEntryAmountExpression)
					Result = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(Result, true, 2);
			}
			return Result;
		}
		
		/// <summary>
		/// The base expression reads its part of the node first. The reading and operator are
		/// stored as integers and narrowed through byte to their enums.
		/// </summary>
		public override void Read(IXMLNode AExpressionNode, int VersionNumber)
		{
			base.Read(AExpressionNode, VersionNumber);
			FAmountDebitCreditChoice = (TAmountDebitCreditChoice)(byte)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "AmountDebitCreditChoice");
			FOperator = (TOperatorInExpression)(byte)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator");
			// Before version 1, the thresholds are plain currency attributes and fill only each
			// value's Amount. From version 1 on, each TAmountValue reads its own data under the
			// given attribute name.
			if (VersionNumber < 1)
			{
				Currency Am1 = XmlUnit.TXml.CurrencyAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Amount1");
				FAmount1.Amount = Am1;
				Currency Am2 = XmlUnit.TXml.CurrencyAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Amount2");
				FAmount2.Amount = Am2;
			}
			else
			{
				FAmount1.Read(AExpressionNode, VersionNumber, "Amount1");
				FAmount2.Read(AExpressionNode, VersionNumber, "Amount2");
			}
		}
		
		/// <summary>
		/// Follows the newer layout that Read expects: base data, then the two enums as integers,
		/// then each amount value writes itself. The plain currency form read for version 0 is
		/// never written here.
		/// </summary>
		public override void Write(IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);
			// The unchecked sbyte cast here and the byte cast in Read undo each other in unchecked
			// arithmetic. An ordinal such as 200 is stored as -56 and read back as 200.
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "AmountDebitCreditChoice", unchecked((sbyte)(byte)FAmountDebitCreditChoice));
			XmlUnit.TXml.AddIntegerAttr(XmlUnit.TXml.k.fy, AExpressionNode, "Operator", unchecked((sbyte)(byte)FOperator));
			FAmount1.Write(AExpressionNode, "Amount1");
			FAmount2.Write(AExpressionNode, "Amount2");
		}
		
		/// <summary>
		/// Browsable(false) hides each of these properties from a design-time property grid.
		/// </summary>
		[Browsable(false)]
		public TAmountDebitCreditChoice AmountDebitCreditChoice
		{
			get
			{
				return FAmountDebitCreditChoice;
			}
		    set
			{
				FAmountDebitCreditChoice = value;
			}
		}
		
		[Browsable(false)]
		public TOperatorInExpression Operator
		{
			get
			{
				return FOperator;
			}
		    set
			{
				FOperator = value;
			}
		}
		
		/// <summary>
		/// Read-only. Callers change the threshold through the returned object, which stays owned
		/// by this expression and is freed by its Dispose, not by them.
		/// </summary>
		[Browsable(false)]
		public TAmountValue Amount1
		{
			get
			{
				return FAmount1;
			}
		}
		
		[Browsable(false)]
		public TAmountValue Amount2
		{
			get
			{
				return FAmount2;
			}
		}
		
		[Browsable(false)]
		public string EditExpressionFormHelpTopicId
		{
			get
			{
				return FEditExpressionFormHelpTopicId;
			}
		    set
			{
				FEditExpressionFormHelpTopicId = value;
			}
		}
		
		[Browsable(false)]
		public string EditExpressionFormCaption
		{
			get
			{
				return FEditExpressionFormCaption;
			}
		    set
			{
				FEditExpressionFormCaption = value;
			}
		}
		
		[Browsable(false)]
		public string EditExpressionFormAmountLabelCaption
		{
			get
			{
				return FEditExpressionFormAmountLabelCaption;
			}
		    set
			{
				FEditExpressionFormAmountLabelCaption = value;
			}
		}
		
		[Browsable(false)]
		public string EditExpressionFormWhatItIsMessageStr
		{
			get
			{
				return FEditExpressionFormWhatItIsMessageStr;
			}
		    set
			{
				FEditExpressionFormWhatItIsMessageStr = value;
			}
		}
		
		/// <summary>
		/// Only stored here; no evaluation or text code in this class reads it.
		/// </summary>
		[Browsable(false)]
		public TOperatorInExpression DefaultOperator
		{
			get
			{
				return FDefaultOperator;
			}
		    set
			{
				FDefaultOperator = value;
			}
		}
	}
}
