using BorlandLibrary.Vcl;
#region Using Directives

#endregion

namespace AccountStatementUnit {
    using System.Runtime.InteropServices;
    using BorlandLibrary.IO;
    using BorlandLibrary.Reflection;
    using Cyvevia.System;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using Jetring;
    using StdPrnFu;
    using PrnFu2;
    using SoftUtilsUnit;
    using SoftRegionXmlExportUnit;
    using SoftRegionXmlImportUnit;
    using UBAssignmentUnit;
    using ZPort;
    using TXDlg;
    using TXLCombo;
    using TxEdtNum;
    using TxEdtCur;
    using CurrHndl;
    using CurriesCollectionU;
    using Jet;
    using EntryDateEditUnit;
    using JzEnDeCode;
    using DbUnit;
    using AnsiSort;
    using QRFaktEnanaUnit;
    using ArrowSearchUnit;
    using InvoiceProvider;
    using LDeluxeParser;
    using EdtTest;
    using StdPayUnit;
    using DimReqForUBUnit;
    using TestUnit;
    using TXFonts;
    using AccCodeUnit;
    using AddrDefs;
    using AccErrorUnit;
    using AccBaseUnit;
    using BalCloseIndiv;
    using AccBalPrSu;
    using AccFInt;
    using AccFIntA;
    using AccYearAcc;
    using Acc_Acc;
    using Acc_AcIRo;
    using AccNum1;
    using AccdtShrd;
    using AccMulCl;
    using AccDefs;
    using AccNumCo;
    using AccPasEnd;
    using Acc_ATyp;
    using Acc_BAR;
    using Acc_Book;
    using Acc_Cl;
    using Acc_Con;
    using Acc_Dim;
    using Acc_Entr;
    using Acc_LtdC;
    using Acc_Kedit;
    using Acc_KT25;
    using Acc_Kt5;
    using Acc_MES4;
    using Acc_Mod;
    using Acc_MOMS;
    using Acc_MONA;
    using Acc_MSS;
    using Acc_Mult;
    using Acc_Opt;
    using Acc_Prot;
    using Acc_Ret;
    using Acc_Year;
    using Acc_AdvEn;
    using Acc_IRoE;
    using Acc_MOM1;
    using Acc_CCAC;
    using Acc_Curry;
    using Acc_HMT;
    using acc_EMong;
    using UBErrorUnit;
    using TxTableUnit;
    using ConvertToStdCurrUnit;
    using TxMacros;
    using CustomVisualRows;
    using MessagesUnit;
    using UBStandInForVatMedodUnit;
    using CountrySettingsUnit;
    using JournalEntry1;
    using JournalEntryUBStandInUnit;
    using AccountConst;
    using AccountEntryFilterBaseTypes;
    using AccountEntryFilterImporterIntf;
    using AccountRow;
    using StdCurrControlUnit;
    using AccountRow1;
    using AccountRowUBStandInUnit;
    using Account1;
    using Account2;
    using CursorControlUnit;
    using SoftRegionIntf;
    using RegionControlUnit;
    using SoftRegionIntfAg;
    using AccountsManagerStandInForInterfaceUnit;
    using JournalEntryStatementUnitV5;
    using YNDialog;
    using AccountEntryFilter;
    using ErrorTextUnit;
    using ChartOfAccountsFilterProcedures;
    using ChartOfAccountsFilterUnit;
    using AccountRowSelectUnit;
    using ExpressionEvaluatorObjUnit;
    using ExpressionTokenUnit;
    using ExpressionOperatorUnit;
    using ExpressionUnit;
    using ExceptionManagerInterfaceUnit;
    using EntryNum1;
    using CurrencyUnit1;
    using SoftExceptionUnit;
    using ActiCode;

    /// <summary>
    /// This is a report page that hands its header and body printing to one
    /// TAccountPrnPageHelpClass.
    /// </summary>
    internal class TAccountPrnPage : TaBaseReportUnit.TTaBaseReport {
        
        internal TAccountPrnPageHelpClass AccountPrnPageHelpClass;

        public TAccountPrnPage(TaStatementUnit.ITaNotifyApp AppData, [In] TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, SortedObjectListUnit.TSortedObjectList AAccountStatementResult, bool AShowPeriodReport, bool AShowOpeningPeriodBalanceAndClosingPeriodBalance, [In] string ReportName, [In] string ReportComment) : 
                base(AppData, ExecuteOptions, ReportName, ReportComment) {
            // The helper gets this page as its owner together with the result list and the two
            // display flags, and the page frees the helper in Destroy.
            AccountPrnPageHelpClass = new TAccountPrnPageHelpClass(this, AAccountStatementResult, AShowPeriodReport, AShowOpeningPeriodBalanceAndClosingPeriodBalance);
        }
        
        /// <summary>
        /// Disposed_ keeps the helper from being freed twice when Destroy is called more than once.
        /// </summary>
        public override void Destroy() {
            if (!Disposed_) {
                AccountPrnPageHelpClass.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        public override void Header(int aPage) {
            // The base header is printed before the helper adds its account header lines.
            base.Header(aPage);
            AccountPrnPageHelpClass.Header(aPage);
        }
        
        public override void Body() {
            // The helper prints the rows before the base body runs.
            AccountPrnPageHelpClass.Body();
            base.Body();
        }
        
        static TAccountPrnPage() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountStatementUnit.Units.AccountStatementUnit).TypeHandle);
        }
    }
}
