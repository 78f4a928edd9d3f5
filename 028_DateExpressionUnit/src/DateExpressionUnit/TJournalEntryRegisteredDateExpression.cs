/*
 * Implements a date condition on the date a journal entry was registered, not the entry date
 * itself. The constructor sets registered-date label captions and a help topic distinct from the
 * other journal entry expressions. Evaluate passes JournalEntryRegisteredDate to the inherited
 * EvaluateInternal, and EmptyExpression clears the condition.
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
    public class TJournalEntryRegisteredDateExpression : TDateExpression {
        public TJournalEntryRegisteredDateExpression() : 
            base(TExpressionType.etJournalEntryRegisteredDate) {
            this.FEditExpressionFormHelpTopicId = "Query_EditJournalEntryRegisteredDateExpression";
            this.FEditExpressionFormCaption = "Verifikations registreringsdatum-villkor";
            this.FEditExpressionFormDateLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryRegisterDateExprLabelCaption;
            this.FEditExpressionFormDayNumberLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryRegisterDateDayNumberExprLabelCaption;
            this.FEditExpressionFormPeriodLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cJournalEntryRegisterDatePeriodExprLabelCaption;
        }
        
        /// <summary>
        /// Tests JournalEntryRegisteredDate, so an entry dated in one period but registered in
        /// another is judged by its registration. EvaluateInternal's result is returned unchanged.
        /// </summary>
        public bool Evaluate(ITaNotifyApp AppData, TTaJournalEntry AJournalEntry, [DefaultParameterValue(false)] bool AOnlyApproveCurrentFinancialYearWhenNoExpression) {
            bool RetVal;
            RetVal = EvaluateInternal(AppData, AJournalEntry.JournalEntryRegisteredDate, AOnlyApproveCurrentFinancialYearWhenNoExpression);
            return RetVal;
        }
        
        /// <summary>
        /// Returns to no expression: both dates become today's date, and both day numbers and both
        /// periods become 1.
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
        /// Forces the unit class's static constructor to run, so the registered-date caption
        /// constants it supplies are ready.
        /// </summary>
        static TJournalEntryRegisteredDateExpression() {
            RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
        }
    }
}
