/*
 * Implements a date condition on the ledger entry of a relation's contra account. The constructor
 * sets its own expression type, help topic and form caption, but reuses the ledger entry label
 * captions. Evaluate passes the entry's LedgerEntryDate to the inherited EvaluateInternal.
 * EmptyExpression resets the condition to no expression.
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
    public class TContraAccountLedgerEntryDateExpression : TDateExpression {
        public TContraAccountLedgerEntryDateExpression() : 
            base(TExpressionType.etContraAccountLedgerEntryDate) {
            this.FEditExpressionFormHelpTopicId = "Query_EditContraAccountLedgerEntryDateExpression";
            this.FEditExpressionFormCaption = "Transaktionsdatumvillkor fö" +
                "r relations motkontos transaktion";
            this.FEditExpressionFormDateLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cLedgerEntryDateExprLabelCaption;
            this.FEditExpressionFormDayNumberLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cLedgerEntryDayNumberExprLabelCaption;
            this.FEditExpressionFormPeriodLabelCaption = DateExpressionUnit.Units.DateExpressionUnit.cLedgerEntryPeriodExprLabelCaption;
        }
        
        /// <summary>
        /// Reads LedgerEntryDate, the same property the other ledger-entry date expressions use.
        /// When no expression is set, the flag is passed on and decides whether only the current
        /// financial year is approved.
        /// </summary>
        public bool Evaluate(ITaNotifyApp AppData, TTaLedgerEntry ALedgerEntry, [DefaultParameterValue(false)] bool AOnlyApproveCurrentFinancialYearWhenNoExpression) {
            return EvaluateInternal(AppData, ALedgerEntry.LedgerEntryDate, AOnlyApproveCurrentFinancialYearWhenNoExpression);
        }
        
        /// <summary>
        /// Clears the operator to no expression, sets both dates to today, and sets the day numbers
        /// and periods to 1.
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
        /// Makes sure the unit class's static constructor has run before any caption constant is
        /// read in the instance constructor.
        /// </summary>
        static TContraAccountLedgerEntryDateExpression() {
            RuntimeHelpers.RunClassConstructor(typeof(DateExpressionUnit.Units.DateExpressionUnit).TypeHandle);
        }
    }
}
