/*
 * Implements a date condition on a journal entry's own date. It shares the journal entry label
 * captions with the account journal entry variant but keeps the base's day-number setting.
 * Evaluate sends JournalEntryDate to the inherited EvaluateInternal, and EmptyExpression returns
 * the condition to its no-expression state.
 */
using TaExpressionUnit;
using TaStatementUnit;
using JournalEntryTestUnit;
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
    public class TJournalEntryDateExpression : TDateExpression {
        public TJournalEntryDateExpression() : 
            base(TExpressionType.etJournalEntryDate) {
            this.FEditExpressionFormHelpTopicId = "Query_EditJournalEntryDateExpression";
            this.FEditExpressionFormCaption = "Verifikationsdatumvillkor";
            this.FEditExpressionFormDateLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryDateExprLabelCaption;
            this.FEditExpressionFormDayNumberLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryDayNumberExprLabelCaption;
            this.FEditExpressionFormPeriodLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryPeriodExprLabelCaption;
        }
        
        /// <summary>
        /// Only the entry's JournalEntryDate is tested. The optional flag is passed through
        /// unchanged to control the result when no expression is set.
        /// </summary>
        public bool Evaluate(ITaNotifyApp AppData, TTaJournalEntry AJournalEntry, [DefaultParameterValue(false)] bool AOnlyApproveCurrentFinancialYearWhenNoExpression) {
            return EvaluateInternal(AppData, AJournalEntry.JournalEntryDate, AOnlyApproveCurrentFinancialYearWhenNoExpression);
        }
        
        /// <summary>
        /// Reset values: operator none, both dates today, and the day numbers and periods all 1.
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
        /// <summary>
        /// Runs the unit class's static constructor first, so the label caption constants used
        /// above are initialized.
        /// </summary>
        static TJournalEntryDateExpression() {
            RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
        }
    }
}
