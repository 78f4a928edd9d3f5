/*
 * Evaluates two amount conditions on an account over the current financial year. Each condition is
 * paired with a journal-entry date condition and an occurrence-count condition. The balance
 * variant starts from the year's opening balance, adds each list entry's amount in list order and
 * tests every running balance. The ledger-entry variant tests each entry's own amount instead.
 * Both pick one of three modes from the count expression: at least one match, no match at all, or
 * a counted total handed to the count expression's Evaluate. An empty condition always passes, and
 * a null entry list behaves like an empty one.
 */
using Borland.Delphi;
using Borland.Vcl;
namespace AmountExpressionUnit
{
    /// <summary>
    /// Balance condition: the inherited amount test EvaluateInternal is applied to the account's
    /// running balance, not to single transactions.
    /// </summary>
    public class TAccountOccurringPeriodBalanceExpression : TAmountExpression
    {
        public TAccountOccurringPeriodBalanceExpression()
            : base(TaExpressionUnit.TExpressionType.etAccountOccurringPeriodBalance)
        {
            FEditExpressionFormHelpTopicId = "Query_EditAccountOccurringBalanceExpression";
            FEditExpressionFormCaption = "Förekommande saldo-villkor";
            FEditExpressionFormAmountLabelCaption = "&Förekommande saldo:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        }
        /// <summary>
        /// Returns whether the account meets the condition in the current financial year. The
        /// opening balance is given the year's begin date so the date expression can filter it like
        /// any entry, and the date expression is always called with false as its third argument.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, AccountsManagerInterfaceUnit.IAccount Account, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, DateExpressionUnit.TAccountJournalEntryDateExpression AAccountJournalEntryDateExpression, CountExpressionUnit.TAccountPeriodBalanceOccurrenceCountExpression AAccountPeriodBalanceOccurrenceCountExpression)
        {
            bool Result;
            // With no amount condition set, every account passes, whatever the count and date
            // expressions hold.
            if (!ContainsSomething())
            {
                Result = true;
            }
            else
            {
                Result = false;
                int AccountPeriodBalanceOccurrenceCount;
                int i;
                bool TestedPeriodBalanceHasOccured;
                AccountPeriodBalanceOccurrenceCount = 0;
                TestedPeriodBalanceHasOccured = false;
                // The opening balance is the first balance tested, and each later balance is this
                // plus all list amounts summed so far.
                Borland.Delphi.Currency AccountPeriodBalance = Account.GetFinancialYearBalance(AppData.GetCurrentFinancialYearUniqueId()).GetOpening();
                // At-least-one mode: the method stops at the first balance, opening or running,
                // that meets both the amount and the date condition.
                if (AAccountPeriodBalanceOccurrenceCountExpression.ExpressionIsGreatherThanOrEqualToOne())
                {
                    if ((EvaluateInternal(AppData.GetDataProvider(), AccountPeriodBalance)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AppData.GetCurrentFinancialYear().GetBeginDate(), false)))
                    {
                        Result = true;
                    }
                    else if (AccountDateAndAmountList != null)
                    {
                        {
                            i = 0;
                            int _stop = (AccountDateAndAmountList.Count - 1);
                            for (;
                                i <= _stop;
                                i++)
                            {
                                // Amounts are added in list order, so the balances tested, and
                                // thus the result, depend on that order.
                                AccountPeriodBalance = (AccountPeriodBalance + AccountDateAndAmountList[i].Amount);
                                if ((EvaluateInternal(AppData.GetDataProvider(), AccountPeriodBalance)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AccountDateAndAmountList[i].JournalEntryDate, false)))
                                {
                                    Result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Zero mode is the negation of the at-least-one mode: false as soon as the
                    // opening or any running balance matches, true otherwise, including for a null
                    // or empty list.
                    if (AAccountPeriodBalanceOccurrenceCountExpression.ExpressionIsEqualToZero())
                    {
                        if ((EvaluateInternal(AppData.GetDataProvider(), AccountPeriodBalance)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AppData.GetCurrentFinancialYear().GetBeginDate(), false)))
                        {
                            Result = false;
                        }
                        else
                        {
                            Result = true;
                            if (AccountDateAndAmountList != null)
                            {
                                {
                                    i = 0;
                                    int _stop = (AccountDateAndAmountList.Count - 1);
                                    for (;
                                        i <= _stop;
                                        i++)
                                    {
                                        AccountPeriodBalance = (AccountPeriodBalance + AccountDateAndAmountList[i].Amount);
                                        if ((EvaluateInternal(AppData.GetDataProvider(), AccountPeriodBalance)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AccountDateAndAmountList[i].JournalEntryDate, false)))
                                        {
                                            Result = false;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Counting mode: a match on the opening balance is the first occurrence
                        // and opens a run.
                        if ((EvaluateInternal(AppData.GetDataProvider(), AccountPeriodBalance)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AppData.GetCurrentFinancialYear().GetBeginDate(), false)))
                        {
                            AccountPeriodBalanceOccurrenceCount = 1;
                            TestedPeriodBalanceHasOccured = true;
                        }
                        if (AccountDateAndAmountList != null)
                        {
                            {
                                i = 0;
                                int _stop = (AccountDateAndAmountList.Count - 1);
                                for (;
                                    i <= _stop;
                                    i++)
                                {
                                    AccountPeriodBalance = (AccountPeriodBalance + AccountDateAndAmountList[i].Amount);
                                    // Consecutive matching balances form one occurrence. For
                                    // example, with opening 100, entries +50, -200 and +300,
                                    // condition >= 100 and all dates passing, the balances are
                                    // 100, 150, -50 and 250, which gives a count of 2, not 3.
                                    if ((EvaluateInternal(AppData.GetDataProvider(), AccountPeriodBalance)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AccountDateAndAmountList[i].JournalEntryDate, false)))
                                    {
                                        if (!TestedPeriodBalanceHasOccured)
                                        {
                                            AccountPeriodBalanceOccurrenceCount = (AccountPeriodBalanceOccurrenceCount + 1);
                                            TestedPeriodBalanceHasOccured = true;
                                        }
                                    }
                                    else
                                    {
                                        // A balance that fails either condition ends the current
                                        // run, so the next match is counted as a new occurrence.
                                        TestedPeriodBalanceHasOccured = false;
                                    }
                                }
                            }
                        }
                        // Result stays false unless the count expression accepts the counted
                        // occurrences; a count of 0 is also passed here when nothing matched or
                        // the list is null.
                        if (AAccountPeriodBalanceOccurrenceCountExpression.Evaluate(AccountPeriodBalanceOccurrenceCount))
                        {
                            Result = true;
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Resets the condition to compare the plain amount with no operator and clears both stored
        /// amounts.
        /// </summary>
        public void EmptyExpression()
        {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    ;
    /// <summary>
    /// Transaction condition: each entry's own amount is tested, with no opening balance and no
    /// running sum.
    /// </summary>
    public class TAccountOccurringPeriodLedgerEntryExpression : TAmountExpression
    {
        public TAccountOccurringPeriodLedgerEntryExpression()
            : base(TaExpressionUnit.TExpressionType.etAccountOccurringPeriodLedgerEntry)
        {
            FEditExpressionFormHelpTopicId = "Query_EditAccountOccurringLedgerEntryExpression";
            FEditExpressionFormCaption = "Förekommande transaktion-villkor";
            FEditExpressionFormAmountLabelCaption = "&Förekommande transaktion:";
            FEditExpressionFormWhatItIsMessageStr = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStrAmount;
            FDefaultOperator = TaExpressionUnit.TOperatorInExpression.oieGreatherThanOrEqualTo;
        }
        /// <summary>
        /// Returns whether the account's entries in the list meet the condition. As in the balance
        /// variant, the date expression filters each entry by its journal entry date and is called
        /// with false.
        /// </summary>
        public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, AccountsManagerInterfaceUnit.IAccount Account, TestUnit.TAccountDateAndAmountList AccountDateAndAmountList, DateExpressionUnit.TAccountJournalEntryDateExpression AAccountJournalEntryDateExpression, CountExpressionUnit.TAccountPeriodLedgerEntryOccurrenceCountExpression AAccountPeriodLedgerEntryOccurrenceCountExpression)
        {
            bool Result;
            if (!ContainsSomething())
            {
                Result = true;
            }
            else
            {
                Result = false;
                int i;
                int AccountPeriodLedgerEntryOccurrenceCount = 0;
                // At-least-one mode: true at the first entry that meets both the amount and the
                // date condition; false for a null or empty list.
                if (AAccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionIsGreatherThanOrEqualToOne())
                {
                    if (AccountDateAndAmountList != null)
                    {
                        {
                            i = 0;
                            int _stop = (AccountDateAndAmountList.Count - 1);
                            for (;
                                i <= _stop;
                                i++)
                            {
                                if ((EvaluateInternal(AppData.GetDataProvider(), AccountDateAndAmountList[i].Amount)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AccountDateAndAmountList[i].JournalEntryDate, false)))
                                {
                                    Result = true;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Zero mode: true unless some entry meets both conditions, so a null or empty
                    // list passes.
                    if (AAccountPeriodLedgerEntryOccurrenceCountExpression.ExpressionIsEqualToZero())
                    {
                        Result = true;
                        if (AccountDateAndAmountList != null)
                        {
                            {
                                i = 0;
                                int _stop = (AccountDateAndAmountList.Count - 1);
                                for (;
                                    i <= _stop;
                                    i++)
                                {
                                    if ((EvaluateInternal(AppData.GetDataProvider(), AccountDateAndAmountList[i].Amount)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AccountDateAndAmountList[i].JournalEntryDate, false)))
                                    {
                                        Result = false;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (AccountDateAndAmountList != null)
                        {
                            {
                                i = 0;
                                int _stop = (AccountDateAndAmountList.Count - 1);
                                for (;
                                    i <= _stop;
                                    i++)
                                {
                                    // Unlike the balance variant, every matching entry counts,
                                    // even adjacent ones. For example, amounts 50, 150 and 200
                                    // with >= 100 give a count of 2.
                                    if ((EvaluateInternal(AppData.GetDataProvider(), AccountDateAndAmountList[i].Amount)) && (AAccountJournalEntryDateExpression.Evaluate(AppData, AccountDateAndAmountList[i].JournalEntryDate, false)))
                                    {
                                        AccountPeriodLedgerEntryOccurrenceCount = (AccountPeriodLedgerEntryOccurrenceCount + 1);
                                    }
                                }
                            }
                        }
                        // The total, which may be 0, is judged by the count expression; Result
                        // stays false if it is rejected.
                        if (AAccountPeriodLedgerEntryOccurrenceCountExpression.Evaluate(AccountPeriodLedgerEntryOccurrenceCount))
                        {
                            Result = true;
                        }
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Same reset as the balance variant: plain amount, no operator, both stored amounts
        /// cleared.
        /// </summary>
        public void EmptyExpression()
        {
            FAmountDebitCreditChoice = TaExpressionUnit.TAmountDebitCreditChoice.adccAmount;
            FOperator = TaExpressionUnit.TOperatorInExpression.oieNoExpression;
            FAmount1.Clear();
            FAmount2.Clear();
        }
    }
    ;
}
;
