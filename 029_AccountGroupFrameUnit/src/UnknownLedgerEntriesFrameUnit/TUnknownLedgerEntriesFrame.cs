/*
 * Shows, for one account in one period, the unknown ledger entries total as either a debit or a
 * credit amount, plus an HTML-formatted description of how the calculated end balance is reached.
 * Each of the four property setters stores its value and immediately calls CheckValues.
 * CheckValues asks GetPeriodValues to query the accounts manager for the balance and the period.
 * If an input is still unset (no manager or an ID of -1) or no rows come back, the description is
 * cleared and both amounts show zero. Init reruns CheckValues, so callers can assign the
 * properties in any order and then refresh once.
 */
using AccountsManagerInterfaceUnit;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataProviderInterfaceUnit;
using CyveviaFormattingUnit;
using CYVEVIAUiUtilsUnit;
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace UnknownLedgerEntriesFrameUnit
{
    [TUnitName("UnknownLedgerEntriesFrameUnit")]
    public class TUnknownLedgerEntriesFrame : TFrame
    {
        public TGroupBox UnknownLedgerEntriesGroupBox;
        public TPanel BottomPanel;
        public TLabel SumDebitLabel;
        public TLabel CreditLabel;
        public TLabel SumDebitValueLabel;
        public TLabel SumCreditValueLabel;
        public TRichEdit CalculationDescriptionRichEdit;
        internal IAccountsManager FAccountsManager;
        internal IDataProvider FDataProvider;
        /// <summary>
        /// -1 marks the period as unset, and GetPeriodValues refuses to query while it is.
        /// </summary>
        internal Int32 FPeriodUniqueId;
        internal Int32 FAccountUniqueId;

        /// <summary>
        /// Every setter stores its value and then recomputes, so assigning all four properties runs
        /// up to four lookups; the early ones fall through to the zero display.
        /// </summary>
        internal void SetAccountsManager([In] IAccountsManager Value)
        {
            FAccountsManager = Value;
            CheckValues();
        }

        internal void SetAccountUniqueId([In] Int32 Value)
        {
            FAccountUniqueId = Value;
            CheckValues();
        }

        internal void SetDataProvider([In] IDataProvider Value)
        {
            FDataProvider = Value;
            CheckValues();
        }

        internal void SetPeriodUniqueId([In] Int32 Value)
        {
            FPeriodUniqueId = Value;
            CheckValues();
        }

        /// <summary>
        /// Returns true only when a balance row exists for the period and account and the period
        /// itself is found; the first entry of each list is used. On false, every out value stays
        /// at its default.
        /// </summary>
        internal Boolean GetPeriodValues(out TDateTime PeriodEndDate, out Currency PeriodIB, out Currency SumLedgers, out Currency SumUnknownLedgers)
        {
            Boolean Result = false;
            PeriodEndDate = default(TDateTime);
            PeriodIB = default(Currency);
            SumLedgers = default(Currency);
            SumUnknownLedgers = default(Currency);
            // The AccountsManager property just returns FAccountsManager, so a null manager skips
            // every query.
            if ((AccountsManager != null) && (FPeriodUniqueId != -1) && (FAccountUniqueId != -1))
            {
                IBalanceQuery BalanceQuery = AccountsManager.NewBalanceQuery();
                BalanceQuery.SetPeriodUniqueId(FPeriodUniqueId);
                BalanceQuery.SetAccountUniqueId(FAccountUniqueId);
                IBalanceList BalanceList = AccountsManager.GetBalanceList(BalanceQuery);
                if (BalanceList.GetCount() > 0)
                {
                    // The period is looked up only after a balance exists, so a missing balance
                    // stops before the second query.
                    IPeriodQuery PeriodQuery = AccountsManager.NewPeriodQuery();
                    PeriodQuery.SetPeriodUniqueId(FPeriodUniqueId);
                    IPeriodList PeriodList = AccountsManager.GetPeriodList(PeriodQuery);
                    if (PeriodList.GetCount() > 0)
                    {
                        IPeriod Period = PeriodList.GetPeriod(0);
                        PeriodEndDate = Period.GetEndDate();
                        IBalance Balance = BalanceList.GetBalance(0);
                        PeriodIB = Balance.GetOpening();
                        SumLedgers = Balance.GetLedgerEntries();
                        SumUnknownLedgers = Balance.GetUnknownLedgerEntries();
                        Result = true;
                    }
                }
            }
            return Result;
        }

        internal void CheckValues()
        {
            TDateTime PeriodEndDate;
            Currency PeriodIB;
            Currency SumLedgers;
            Currency SumUnknownLedgers;
            Currency SumDebit = (Currency)0;
            Currency SumCredit = (Currency)0;
            if (GetPeriodValues(out PeriodEndDate, out PeriodIB, out SumLedgers, out SumUnknownLedgers))
            {
                // Example: opening balance 1000, ledger entries 200 and unknown entries -150 give
                // a calculated end balance of 1050.
                Currency CalculatedEndBalance = PeriodIB+SumLedgers+SumUnknownLedgers;
                String Description = UnknownLedgerEntriesFrameUnit.Units.UnknownLedgerEntriesFrameUnit.CalculationDescription;
                // The arguments are positional, so their order must match the placeholders in the
                // CalculationDescription resource string.
                Description = SysUtils.Format(Description, new object[] { SysUtils.DateToStr(PeriodEndDate), PeriodIB, CalculatedEndBalance, SumLedgers, SumUnknownLedgers });
                TMEPUiUtils.SetRichEditFromHtml(CalculationDescriptionRichEdit,Description);
                // A positive unknown total is shown as debit. Zero or a negative total goes to
                // credit as its absolute value: -150.25 shows credit 150.25 and debit 0, and 0
                // shows 0 on both.
                if (SumUnknownLedgers > (Currency)0)
                {
                    SumDebit = SumUnknownLedgers;
                }
                else
                {
                    SumCredit = (Currency)System.Math.Abs((Double)SumUnknownLedgers);
                }
                SumDebitValueLabel.Caption = TCyveviaFormatting.FormatNumber((Double)SumDebit, true, 2, 2, true, false);
                SumCreditValueLabel.Caption = TCyveviaFormatting.FormatNumber((Double)SumCredit, true, 2, 2, true, false);
            }
            else
            {
                // The description is cleared only at run time, which leaves the designer's content
                // alone. Both labels still show the zero amounts.
                if (TComponentHelper.get_ComponentState(this).HasFlag(TComponentState.csDesigning)==false)TMEPUiUtils.SetRichEditFromHtml(CalculationDescriptionRichEdit, "");
                SumDebitValueLabel.Caption = TCyveviaFormatting.FormatNumber((Double)SumDebit, true, 2, 2, true, false);
                SumCreditValueLabel.Caption = TCyveviaFormatting.FormatNumber((Double)SumCredit, true, 2, 2, true, false);
            }

        }

        public TUnknownLedgerEntriesFrame(Component AOwner)
          : base(AOwner)
        {
            FAccountsManager = null;
            FDataProvider = null;
            // Both IDs start at -1, so no query runs until real IDs are assigned.
            FPeriodUniqueId = -1;
            FAccountUniqueId = -1;
        }

        public override void Destroy()
        {
            // Disposed_ stops the base teardown from running a second time.
            if (!Disposed_)
            {
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// An explicit refresh for callers that set everything first or whose underlying data has
        /// changed.
        /// </summary>
        public void Init()
        {
            CheckValues();
        }

        [Browsable(false)]
        public IAccountsManager AccountsManager { get { return FAccountsManager; } [param: In]set { SetAccountsManager(value); } }

        [Browsable(false)]
        public IDataProvider DataProvider { get { return FDataProvider; } [param: In]set { SetDataProvider(value); } }
        [Browsable(false)]
        public Int32 PeriodUniqueId { get { return FPeriodUniqueId; } [param: In]set { SetPeriodUniqueId(value); } }
        [Browsable(false)]
        public Int32 AccountUniqueId { get { return FAccountUniqueId; } [param: In]set { SetAccountUniqueId(value); } }
    }
}
