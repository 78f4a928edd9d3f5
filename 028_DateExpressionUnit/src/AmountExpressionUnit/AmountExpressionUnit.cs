/*
 * Defines amount conditions for transaction analysis queries, each a subclass of TAmountExpression
 * that fixes its expression type, edit-form help topic, captions and default operator in the
 * constructor. Each Evaluate method first derives an amount, or a series of amounts, from a ledger
 * entry, an account's financial-year balance or a list of account transactions. It then hands each
 * amount to the inherited EvaluateInternal together with the application's data provider. A
 * condition for which ContainsSomething is false matches everything, so Evaluate returns true.
 * EmptyExpression in every class puts the same shared base fields back to the no-condition state.
 */
namespace AmountExpressionUnit {
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TLedgerEntryAmountExpression : TAmountExpression {
        /// <summary>
        /// Registers the expression type with the base class and sets the edit-form texts. The
        /// default operator is an interval test, whereas the two occurrence classes further down
        /// default to greater-than-or-equal.
        /// </summary>
        public TLedgerEntryAmountExpression() : base(TaExpressionUnit.TExpressionType.etLedgerEntryAmount) {
            FEditExpressionFormHelpTopicId = "Query_EditLedgerEntryAmountExpression";
            FEditExpressionFormCaption = "Beloppsvillkor";
            FEditExpressionFormAmountLabelCaption = "&Transaktionsbelopp:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Tests the entry's own Amount. An empty condition accepts every entry and returns before
        /// AppData or ALedgerEntry is touched.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry) {
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), ALedgerEntry.Amount);
        }
        /// <summary>
        /// Returns the shared base fields to the plain-amount choice, no operator and both bounds
        /// cleared. Every class in this unit resets the same four fields, so a change to the base
        /// fields must be repeated in each copy.
        /// </summary>
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TSecondLedgerEntryAmountExpression : TAmountExpression {
        /// <summary>
        /// Same setup as TLedgerEntryAmountExpression. Only the expression type, help topic and
        /// caption differ, and those are what separate the two conditions.
        /// </summary>
        public TSecondLedgerEntryAmountExpression() : base(TaExpressionUnit.TExpressionType.etSecondLedgerEntryAmount) {
            FEditExpressionFormHelpTopicId = "Query_EditSecondLedgerEntryAmountExpression";
            FEditExpressionFormCaption = "Beloppsvillkor för en andra transaktion";
            FEditExpressionFormAmountLabelCaption = "&Transaktionsbelopp:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Identical test to TLedgerEntryAmountExpression.Evaluate. Which ledger entry is passed in
        /// is decided by the caller, not here.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry) {
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), ALedgerEntry.Amount);
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TContraAccountLedgerEntryAmountExpression : TAmountExpression {
        /// <summary>
        /// Contra-account variant: again only the expression type, help topic and caption differ
        /// from the other ledger-entry classes.
        /// </summary>
        public TContraAccountLedgerEntryAmountExpression() : base(TaExpressionUnit.TExpressionType.etContraAccountLedgerEntryAmount) {
            FEditExpressionFormHelpTopicId = "Query_EditContraAccountLedgerEntryAmountExpression";
            FEditExpressionFormCaption = "Beloppsvillkor för relations motkontos transaktion";
            FEditExpressionFormAmountLabelCaption = "&Transaktionsbelopp:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Same single-amount test on the entry handed in; an empty condition accepts it without
        /// reading the entry.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry) {
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), ALedgerEntry.Amount);
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountBalanceChangeExpression : TAmountExpression {
        /// <summary>
        /// Shares its captions with TAccountPeriodBalanceChangeExpression. The two differ in
        /// expression type and help topic, and in Evaluate by which transactions are summed.
        /// </summary>
        public TAccountBalanceChangeExpression() : base(TaExpressionUnit.TExpressionType.etAccountBalanceChange) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountBalanceChangeExpression";
            FEditExpressionFormCaption = "Förändringsvillkor";
            FEditExpressionFormAmountLabelCaption = "&Förändring:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Splits all transactions into a debit total of positive amounts and a credit total of
        /// negated non-positive amounts, then tests the net change. Example: amounts 100, -30 and
        /// 50 give debit 150, credit 30 and net 120.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, out Borland.Delphi.Currency BalanceChangeDebitAmount, out Borland.Delphi.Currency BalanceChangeCreditAmount) {
            // Both out totals start at zero, so an empty list yields 0 and 0 and a net change of 0
            // is what gets tested.
            BalanceChangeDebitAmount = 0;
            BalanceChangeCreditAmount = 0;
            // All transactions are used here - no division into periods.
            for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                Borland.Delphi.Currency LAmount;
                LAmount = AccountDateAndAmountList[Index].Amount;
                if (LAmount > 0) {
                    BalanceChangeDebitAmount = BalanceChangeDebitAmount + LAmount;
                }
                else {
                    // Subtracting a negative amount keeps the credit total non-negative. A zero
                    // amount lands in this branch but changes nothing.
                    BalanceChangeCreditAmount = BalanceChangeCreditAmount - LAmount;
                }
            }
            // The totals are filled before this check, so the caller receives them even when the
            // condition is empty and true is returned.
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), BalanceChangeDebitAmount - BalanceChangeCreditAmount);
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountOpeningBalanceExpression : TAmountExpression {
        public TAccountOpeningBalanceExpression() : base(TaExpressionUnit.TExpressionType.etAccountOpeningBalance) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountOpeningBalanceExpression";
            FEditExpressionFormCaption = "Ingående balans-villkor";
            FEditExpressionFormAmountLabelCaption = "&Ingående balans:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Reports the account's opening balance through the out parameter and tests it.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccount Account, out Borland.Delphi.Currency OpeningBalanceAmount) {
            OpeningBalanceAmount = 0;
            // Only balance-type accounts have their financial-year opening balance read. For any
            // other account type the amount stays 0, and that zero is what gets tested.
            if (Account.GetAccountType() == AccountsManagerInterfaceUnit.TAccountType.atBalance) {
                OpeningBalanceAmount = Account.GetFinancialYearBalance(FinancialYearUniqueId).GetOpening();
            }
            // The out amount is already set here, so it reaches the caller even when an empty
            // condition returns true.
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), OpeningBalanceAmount);
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountClosingBalanceExpression : TAmountExpression {
        public TAccountClosingBalanceExpression() : base(TaExpressionUnit.TExpressionType.etAccountClosingBalance) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountClosingBalanceExpression";
            FEditExpressionFormCaption = "Utgående balans/saldo-villkor";
            FEditExpressionFormAmountLabelCaption = "&Utgående balans/saldo:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccount Account, out Borland.Delphi.Currency ClosingBalanceAmount) {
            // Unlike the opening-balance class, the closing balance is read for any account type.
            // It is fetched before the empty check, so the out value is set on both return paths.
            ClosingBalanceAmount = Account.GetFinancialYearBalance(FinancialYearUniqueId).GetClosing();
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), ClosingBalanceAmount);
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountOccurringBalanceExpression : TAmountExpression {
        /// <summary>
        /// Defaults to greater-than-or-equal rather than the interval used by the plain balance
        /// classes.
        /// </summary>
        public TAccountOccurringBalanceExpression() : base(TaExpressionUnit.TExpressionType.etAccountOccurringBalance) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountOccurringBalanceExpression";
            FEditExpressionFormCaption = "Förekommande saldo-villkor";
            FEditExpressionFormAmountLabelCaption = "&Förekommande saldo:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        }
        /// <summary>
        /// Walks the running balance, first the opening balance and then after each transaction.
        /// The companion occurrence-count expression chooses one of three strategies: accept at the
        /// first matching balance, reject at the first matching balance, or count separate
        /// stretches of matching balances.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccount Account, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, CountExpressionUnit.TAccountBalanceOccurrenceCountExpression AAccountBalanceOccurrenceCountExpression) {
            // Checked before anything is read, so an empty condition accepts the account whatever
            // the count expression says and without fetching the balance.
            if (!ContainsSomething()) {
                return true;
            }
            // Records whether the previous running balance matched, so consecutive matching
            // balances count as one occurrence.
            bool AInside = false;
            Borland.Delphi.Currency LSummaAmount;
            LSummaAmount = Account.GetFinancialYearBalance(FinancialYearUniqueId).GetOpening();
            // All transactions are used here - no division into periods.
            if (AAccountBalanceOccurrenceCountExpression.ExpressionIsGreatherThanOrEqualToOne()) {
                if (EvaluateInternal(AppData.GetDataProvider(), LSummaAmount)) {
                    return true;
                }
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    LSummaAmount = LSummaAmount + AccountDateAndAmountList[Index].Amount;
                    if (EvaluateInternal(AppData.GetDataProvider(), LSummaAmount)) {
                        return true;
                    }
                }
            }
            else if (AAccountBalanceOccurrenceCountExpression.ExpressionIsEqualToZero()) {
                // Zero occurrences required: any matching running balance, the opening one
                // included, rejects the account. Reaching the end of the list accepts it.
                if (EvaluateInternal(AppData.GetDataProvider(), LSummaAmount)) {
                    return false;
                }
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    LSummaAmount = LSummaAmount + AccountDateAndAmountList[Index].Amount;
                    if (EvaluateInternal(AppData.GetDataProvider(), LSummaAmount)) {
                        return false;
                    }
                }
                return true;
            }
            else {
                // General case: count entries into the matching range. Example with opening
                // balance 0, amounts 100, -50 and 200 and a condition of at least 100: the
                // balances 0, 100, 50 and 250 are out, in, out and in, giving OccurrenceCount 2.
                int OccurrenceCount = 0;
                if (EvaluateInternal(AppData.GetDataProvider(), LSummaAmount)) {
                    // A matching opening balance counts as the first occurrence and marks the
                    // running state as inside.
                    OccurrenceCount = 1;
                    AInside = true;
                }
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    LSummaAmount = LSummaAmount + AccountDateAndAmountList[Index].Amount;
                    if (EvaluateInternal(AppData.GetDataProvider(), LSummaAmount)) {
                        // Only a change from non-matching to matching is a new occurrence; staying
                        // inside adds nothing.
                        if (!AInside) {
                            OccurrenceCount++;
                        }
                        AInside = true;
                    }
                    else {
                        // Leaving the range re-arms counting, so the next matching balance starts
                        // a new occurrence.
                        AInside = false;
                    }
                }
                // The final count is judged by the count expression. If it rejects the count,
                // control falls through to the false below.
                if (AAccountBalanceOccurrenceCountExpression.Evaluate(OccurrenceCount)) {
                    return true;
                }
            }
            // Reached when the at-least-one scan found no match or the counted occurrences were
            // rejected.
            return false;
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountOccurringLedgerEntryExpression : TAmountExpression {
        /// <summary>
        /// Also defaults to greater-than-or-equal, like the occurring-balance condition.
        /// </summary>
        public TAccountOccurringLedgerEntryExpression() : base(TaExpressionUnit.TExpressionType.etAccountOccurringLedgerEntry) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountOccurringLedgerEntryExpression";
            FEditExpressionFormCaption = "Förekommande transaktion-villkor";
            FEditExpressionFormAmountLabelCaption = "&Förekommande transaktion:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        }
        /// <summary>
        /// Tests each transaction amount on its own, not a running balance. The results are
        /// combined with the companion count expression in the same three ways as
        /// TAccountOccurringBalanceExpression, and the opening balance plays no part.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccount Account, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, CountExpressionUnit.TAccountLedgerEntryOccurrenceCountExpression AAccountLedgerEntryOccurrenceCountExpression) {
            if (!ContainsSomething()) {
                return true;
            }
            bool Result = false;
            int OccurrenceCount = 0;
            // All transactions are used here - no division into periods.
            if (AAccountLedgerEntryOccurrenceCountExpression.ExpressionIsGreatherThanOrEqualToOne()) {
                // At least one needed: the first matching amount sets Result and ends the scan. An
                // empty list leaves Result false.
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    if (EvaluateInternal(AppData.GetDataProvider(), AccountDateAndAmountList[Index].Amount)) {
                        Result = true;
                        break;
                    }
                }
            }
            else if (AAccountLedgerEntryOccurrenceCountExpression.ExpressionIsEqualToZero()) {
                // Zero required: start from acceptance and withdraw it at the first matching
                // amount, so an empty list is accepted.
                Result = true;
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    if (EvaluateInternal(AppData.GetDataProvider(), AccountDateAndAmountList[Index].Amount)) {
                        Result = false;
                        break;
                    }
                }
            }
            else {
                // General case: every matching amount counts, even adjacent ones, unlike the
                // stretch counting of the balance class. Example: amounts 100, 200 and -50 with a
                // condition of at least 100 give a count of 2.
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    if (EvaluateInternal(AppData.GetDataProvider(), AccountDateAndAmountList[Index].Amount)) {
                        OccurrenceCount++;
                    }
                }
                // Result stays false unless the count expression accepts the counted number of
                // matching amounts.
                if (AAccountLedgerEntryOccurrenceCountExpression.Evaluate(OccurrenceCount)) {
                    Result = true;
                }
            }
            return Result;
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountPeriodBalanceChangeExpression : TAmountExpression {
        /// <summary>
        /// Same captions as TAccountBalanceChangeExpression; only the expression type and help
        /// topic tell them apart here.
        /// </summary>
        public TAccountPeriodBalanceChangeExpression() : base(TaExpressionUnit.TExpressionType.etAccountPeriodBalanceChange) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountPeriodBalanceChangeExpression";
            FEditExpressionFormCaption = "Förändringsvillkor";
            FEditExpressionFormAmountLabelCaption = "&Förändring:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Same debit and credit split as TAccountBalanceChangeExpression, but only transactions
        /// marked rpInside contribute. Example: 100 and -30 inside plus 500 before the period give
        /// debit 100, credit 30 and net 70.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, out Borland.Delphi.Currency PeriodBalanceChangeDebitAmount, out Borland.Delphi.Currency PeriodBalanceChangeCreditAmount) {
            PeriodBalanceChangeDebitAmount = 0;
            PeriodBalanceChangeCreditAmount = 0;
            // All transactions are used, but only transactions inside the selected period are included.
            for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                // Transactions outside the selected period are skipped entirely and touch neither
                // total.
                if (AccountDateAndAmountList[Index].RelativePeriod == TestUnit.TRelativePeriod.rpInside) {
                    Borland.Delphi.Currency LAmount;
                    LAmount = AccountDateAndAmountList[Index].Amount;
                    if (LAmount > 0) {
                        PeriodBalanceChangeDebitAmount = PeriodBalanceChangeDebitAmount + LAmount;
                    }
                    else {
                        PeriodBalanceChangeCreditAmount = PeriodBalanceChangeCreditAmount - LAmount;
                    }
                }
            }
            // Both totals are already set, so they reach the caller even when an empty condition
            // returns true.
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), PeriodBalanceChangeDebitAmount - PeriodBalanceChangeCreditAmount);
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountOpeningPeriodBalanceExpression : TAmountExpression {
        public TAccountOpeningPeriodBalanceExpression() : base(TaExpressionUnit.TExpressionType.etAccountOpeningPeriodBalance) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountOpeningPeriodBalanceExpression";
            FEditExpressionFormCaption = "Ingående periodsaldo-villkor";
            FEditExpressionFormAmountLabelCaption = "&Ingående periodsaldo:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Builds the balance at the start of the selected period: the financial-year opening
        /// balance plus every transaction before the period. Example: opening 1000, transactions
        /// 200 and -50 before the period and 300 inside give 1150.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccount Account, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, DateExpressionUnit.TAccountJournalEntryDateExpression AAccountJournalEntryDateExpression, out Borland.Delphi.Currency OpeningPeriodBalanceAmount) {
            Borland.Delphi.Currency LSummaAmount1 = 0;
            Borland.Delphi.Currency LSummaAmount2 = 0;
            // When the date expression does not allow period-balance conditions, both partial sums
            // stay 0, so the out amount is 0 and that zero is tested.
            if (AAccountJournalEntryDateExpression.AllowsOpeningPeriodBalanceAndClosingPeriodBalanceExpressions()) {
                LSummaAmount1 = Account.GetFinancialYearBalance(FinancialYearUniqueId).GetOpening();
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    // Only rpBefore counts; every other relative period falls to the default and
                    // is left out.
                    switch (AccountDateAndAmountList[Index].RelativePeriod) {
                        case TestUnit.TRelativePeriod.rpBefore:
                            LSummaAmount2 = LSummaAmount2 + AccountDateAndAmountList[Index].Amount;
                            break;
                        default:
                            break;
                    }
                }
            }
            // All transactions but only opening period balance.
            OpeningPeriodBalanceAmount = LSummaAmount1 + LSummaAmount2;
            // The out amount is assigned before this check, so callers get it even when the
            // condition is empty.
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), OpeningPeriodBalanceAmount);
        }
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    [Borland.Delphi.TUnitNameAttribute("AmountExpressionUnit")]
    public class TAccountClosingPeriodBalanceExpression : TAmountExpression {
        /// <summary>
        /// Mirrors the opening-period class; the two differ in type, texts and which relative
        /// periods Evaluate sums.
        /// </summary>
        public TAccountClosingPeriodBalanceExpression() : base(TaExpressionUnit.TExpressionType.etAccountClosingPeriodBalance) {
            FEditExpressionFormHelpTopicId = "Query_EditAccountClosingPeriodBalanceExpression";
            FEditExpressionFormCaption = "Utgående periodsaldo-villkor";
            FEditExpressionFormAmountLabelCaption = "&Utgående periodsaldo:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieInInterval;
        }
        /// <summary>
        /// Builds the balance at the end of the selected period: the opening balance plus
        /// transactions before, inside and between two periods. With the figures from the
        /// opening-period example, 1000 + 200 - 50 + 300 gives 1450.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, int FinancialYearUniqueId, AccountsManagerInterfaceUnit.IAccount Account, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, DateExpressionUnit.TAccountJournalEntryDateExpression AAccountJournalEntryDateExpression, out Borland.Delphi.Currency ClosingPeriodBalanceAmount) {
            Borland.Delphi.Currency LSummaAmount1 = 0;
            Borland.Delphi.Currency LSummaAmount2 = 0;
            // Same gate as the opening-period class: without permission from the date expression
            // the result is 0.
            if (AAccountJournalEntryDateExpression.AllowsOpeningPeriodBalanceAndClosingPeriodBalanceExpressions()) {
                LSummaAmount1 = Account.GetFinancialYearBalance(FinancialYearUniqueId).GetOpening();
                for (int Index = 0; Index <= (AccountDateAndAmountList.Count - 1); ++Index) {
                    switch (AccountDateAndAmountList[Index].RelativePeriod) {
                        case TestUnit.TRelativePeriod.rpBefore:
                        case TestUnit.TRelativePeriod.rpInside:
                        // Any relative period not listed here falls to the default and is excluded
                        // from the closing amount.
                        case TestUnit.TRelativePeriod.rpInBetweenTwoPeriods:
                            LSummaAmount2 = LSummaAmount2 + AccountDateAndAmountList[Index].Amount;
                            break;
                        default:
                            break;
                    }
                }
            }
            // All transactions but only closing period balance.
            ClosingPeriodBalanceAmount = LSummaAmount1 + LSummaAmount2;
            // The out amount is assigned before this check, so callers get it even when the
            // condition is empty.
            if (!ContainsSomething()) {
                return true;
            }
            return EvaluateInternal(AppData.GetDataProvider(), ClosingPeriodBalanceAmount);
        }
        /// <summary>
        /// Same four-field reset as every class in this unit.
        /// </summary>
        public void EmptyExpression() {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
}
