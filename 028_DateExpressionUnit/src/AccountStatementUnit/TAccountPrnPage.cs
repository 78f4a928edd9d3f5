/*
 * Builds a printable account statement page. The constructor passes the statement result and the
 * two display flags to a TAccountPrnPageHelpClass, which does the account-specific printing.
 * Header prints the inherited header before the helper's header, while Body lets the helper print
 * first and then runs the inherited body.
 */
#region Using Directives

#endregion

namespace AccountStatementUnit {
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using TestUnit;
    using CustomVisualRows;

    internal class TAccountPrnPage : TaBaseReportUnit.TTaBaseReport {
        
        /// <summary>
        /// Owned by this page: created in the constructor and freed in Destroy.
        /// </summary>
        internal TAccountPrnPageHelpClass AccountPrnPageHelpClass;

        public TAccountPrnPage(TaStatementUnit.ITaNotifyApp AppData, [In] TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, SortedObjectListUnit.TSortedObjectList AAccountStatementResult, bool AShowPeriodReport, bool AShowOpeningPeriodBalanceAndClosingPeriodBalance, [In] string ReportName, [In] string ReportComment) : 
                base(AppData, ExecuteOptions, ReportName, ReportComment) {
            AccountPrnPageHelpClass = new TAccountPrnPageHelpClass(this, AAccountStatementResult, AShowPeriodReport, AShowOpeningPeriodBalanceAndClosingPeriodBalance);
        }
        
        public override void Destroy() {
            // The Disposed_ guard makes a second Destroy call do nothing, so the helper is never
            // freed twice.
            if (!Disposed_) {
                AccountPrnPageHelpClass.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        public override void Header(int aPage) {
            base.Header(aPage);
            AccountPrnPageHelpClass.Header(aPage);
        }
        
        /// <summary>
        /// Helper content comes before base.Body, which is the reverse of the order used in Header.
        /// </summary>
        public override void Body() {
            AccountPrnPageHelpClass.Body();
            base.Body();
        }
        
        /// <summary>
        /// Forces the unit's class constructor to run before this type is first used.
        /// </summary>
        static TAccountPrnPage() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountStatementUnit.Units.AccountStatementUnit).TypeHandle);
        }
    }
}
