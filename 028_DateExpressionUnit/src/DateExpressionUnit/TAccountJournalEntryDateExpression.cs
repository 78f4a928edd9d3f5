/*
 * Implements a date condition that tests the dates of journal entries, handling one entry, a bare
 * date, or a whole list of account dates and amounts. The constructor sets the expression type and
 * the edit form's help topic, caption and label texts, and turns off the day-number choice. Every
 * Evaluate overload hands a single date to the inherited EvaluateInternal. The list overload does
 * not filter: it writes a relative period into each item. EmptyExpression resets the condition to
 * its no-expression state, and AllowsOpeningPeriodBalanceAndClosingPeriodBalanceExpressions
 * decides from the operator, and sometimes the period settings, whether the condition fits with
 * period balance expressions.
 */
using TaExpressionUnit;
using TaStatementUnit;
using TestUnit;
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.Units;
using DateExpressionUnit.Units;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DateExpressionUnit {
    [TUnitName("DateExpressionUnit")]
    public class TAccountJournalEntryDateExpression : TDateExpression {
        public TAccountJournalEntryDateExpression() : 
            base(TExpressionType.etAccountJournalEntryDate) {
            // The day-number availability flag is cleared and the condition starts in plain date
            // mode, unlike the sibling date expressions, which keep the base defaults.
            this.FDateExpressionTypeDayNumberAvailable = false;
            this.FDateExpressionType = TDateExpressionType.detDate;
            this.FEditExpressionFormHelpTopicId = "Query_EditAccountJournalEntryDateExpression";
            this.FEditExpressionFormCaption = "Verifikationsdatumvillkor";
            this.FEditExpressionFormDateLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryDateExprLabelCaption;
            this.FEditExpressionFormDayNumberLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryDayNumberExprLabelCaption;
            this.FEditExpressionFormPeriodLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryPeriodExprLabelCaption;
        }
        
        /// <summary>
        /// With no condition set, every item is marked rpInside and the method returns true, even
        /// for an empty list. With a condition, each item's JournalEntryDate is evaluated and the
        /// resulting relative period is stored on that item.
        /// </summary>
        public bool Evaluate(ITaNotifyApp AppData, TAccountDateAndAmountList AccountDateAndAmountList) {
            int I;
            TRelativePeriod LRelativePeriod;
            if (!ContainsSomething()) {
                int loopFrom4 = 0;
                int loopTo2 = (AccountDateAndAmountList.Count - 1);
                for (I = loopFrom4; (I <= loopTo2); I++) {
                    AccountDateAndAmountList[I].RelativePeriod = TRelativePeriod.rpInside;
                }
                return true;
            }
            else {
                int loopFrom5 = 0;
                int loopTo3 = (AccountDateAndAmountList.Count - 1);
                for (I = loopFrom5; (I <= loopTo3); I++) {
                    // The financial-year flag is always passed as false here, and
                    // EvaluateInternal's boolean result is discarded; only the out relative period
                    // is used.
                    EvaluateInternal(AppData, AccountDateAndAmountList[I].JournalEntryDate, false, out LRelativePeriod);
                    AccountDateAndAmountList[I].RelativePeriod = LRelativePeriod;
                }
                // With a condition set, the result depends only on whether the list has items: an
                // empty list gives false, and any non-empty list gives true whatever periods were
                // assigned.
                return (AccountDateAndAmountList.Count > 0);
            }
        }
        
        /// <summary>
        /// Reads the date through GetJournalEntryDate on the interface, then evaluates it exactly
        /// as the bare-date overload does.
        /// </summary>
        public bool Evaluate(ITaNotifyApp AppData, IJournalEntry AJournalEntry, [DefaultParameterValue(false)] bool AOnlyApproveCurrentFinancialYearWhenNoExpression) {
            return EvaluateInternal(AppData, AJournalEntry.GetJournalEntryDate(), AOnlyApproveCurrentFinancialYearWhenNoExpression);
        }
        
        public bool Evaluate(ITaNotifyApp AppData, [TDate] TDateTime ADate, [DefaultParameterValue(false)] bool AOnlyApproveCurrentFinancialYearWhenNoExpression) {
            return EvaluateInternal(AppData, ADate, AOnlyApproveCurrentFinancialYearWhenNoExpression);
        }
        
        /// <summary>
        /// Resets to no expression, with both dates set to today's date and both day numbers and
        /// both periods set to 1.
        /// </summary>
        public void EmptyExpression() {
            FOperator = TOperatorInExpression.oieNoExpression;
            FDate1 = SysUtils.Date();
            FDate2 = SysUtils.Date();
            FDayNumber1 = 1;
            FDayNumber2 = 1;
            FPeriod1 = 1;
            FPeriod2 = 1;
        }
        
        public bool AllowsOpeningPeriodBalanceAndClosingPeriodBalanceExpressions() {
            bool RetVal;
            // Plain comparison operators, interval, and no expression are always accepted.
            RetVal = (((((((FOperator == TOperatorInExpression.oieNoExpression) 
                        || (FOperator == TOperatorInExpression.oieEqualTo)) 
                        || (FOperator == TOperatorInExpression.oieGreatherThan)) 
                        || (FOperator == TOperatorInExpression.oieGreatherThanOrEqualTo)) 
                        || (FOperator == TOperatorInExpression.oieLessThan)) 
                        || (FOperator == TOperatorInExpression.oieLessThanOrEqualTo)) 
                        || (FOperator == TOperatorInExpression.oieInInterval));
            // Negated operators are accepted only in period mode when the first period is 1. For
            // example, oieNotEqualTo in detPeriod mode with FPeriod1 = 1 gives true, with FPeriod1
            // = 2 gives false, and in detDate mode gives false.
            if ((RetVal == false)) {
                RetVal = (((FOperator == TOperatorInExpression.oieNotEqualTo) 
                            || (FOperator == TOperatorInExpression.oieNotInInterval)) 
                            && ((FDateExpressionType == TDateExpressionType.detPeriod) 
                            && (FPeriod1 == 1)));
            }
            return RetVal;
        }
        /// <summary>
        /// Forces the static constructor of the unit class holding the caption constants to run
        /// before this type is used.
        /// </summary>
        static TAccountJournalEntryDateExpression() {
            RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
        }
    }
}
