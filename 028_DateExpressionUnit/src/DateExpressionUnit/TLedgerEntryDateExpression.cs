/*
 * Implements a date condition on a ledger entry's date, used to test one ledger entry at a time.
 * The constructor fills in the expression type, help topic, caption and the ledger entry label
 * captions. Evaluate passes LedgerEntryDate to the inherited EvaluateInternal. EmptyExpression
 * resets the condition.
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
    public class TLedgerEntryDateExpression : TDateExpression {
        public TLedgerEntryDateExpression() : 
            base(TExpressionType.etLedgerEntryDate) {
            this.FEditExpressionFormHelpTopicId = "Query_EditLedgerEntryDateExpression";
            this.FEditExpressionFormCaption = "Transaktionsdatumvillkor";
            this.FEditExpressionFormDateLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cLedgerEntryDateExprLabelCaption;
            this.FEditExpressionFormDayNumberLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cLedgerEntryDayNumberExprLabelCaption;
            this.FEditExpressionFormPeriodLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cLedgerEntryPeriodExprLabelCaption;
        }
        
        /// <summary>
        /// Evaluates the entry's LedgerEntryDate. The optional flag, false by default, only matters
        /// when no expression is set.
        /// </summary>
        public bool Evaluate(ITaNotifyApp AppData, TTaLedgerEntry ALedgerEntry, [DefaultParameterValue(false)] bool AOnlyApproveCurrentFinancialYearWhenNoExpression) {
            return EvaluateInternal(AppData, ALedgerEntry.LedgerEntryDate, AOnlyApproveCurrentFinancialYearWhenNoExpression);
        }
        
        /// <summary>
        /// Operator none, today's date in both date slots, and 1 for both day numbers and both
        /// periods.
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
        /// Runs the unit class's static constructor before first use, so the caption constants read
        /// by the instance constructor are set.
        /// </summary>
        static TLedgerEntryDateExpression() {
            RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
        }
    }
}
