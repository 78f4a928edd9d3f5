/*
 * Lays out a printed general ledger report on the TCyveviaReport base. Header prints the page
 * heading and column titles. Body describes a journal loop holding a nested ledger-entry loop,
 * followed by per-journal sums and a closing balance; fields are given as addresses rather than
 * values. ColPos supplies the right-hand offsets for debit, credit and text, and both Header and
 * Body call it, so titles and figures share the same right edges. ShowBalanceRowCol adds the
 * balance column and shifts the amount columns left. Execute builds one report and previews or
 * prints it, and FinalizationAfterPrint clears the provider's items afterwards.
 */
namespace GeneralLedgerReportUnit
{
    using Borland.Delphi;
    using FormatListUnit;
    using AlreVia;
    using NaNorteRen;
    using ReportTypesUnit;
    using CyveviaFormattingUnit;

    /// <remarks>
    /// KeyWords  GeneralLedgerReport
    /// </remarks>
    public class TGeneralLedgerReport : TCyveviaReport
    {
        /// <summary>
        /// Settings handed in by the caller; Header reads LastJournalEntryIdInQuery from it for the
        /// top-right line of the third heading row.
        /// </summary>
        internal AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings FSettings;
        /// <summary>
        /// Width step that ColPos multiplies to place the right-hand numeric columns; the
        /// constructor sets it to 25.
        /// </summary>
        internal int ColWidth;
        /// <summary>
        /// When true, a Saldo column is printed at the right margin and debit and credit each move
        /// one ColWidth further left; the constructor sets it to true.
        /// </summary>
        internal bool ShowBalanceRowCol;

        /// <summary>
        /// Returns how far left of the right margin a column's right edge sits, or for text how
        /// much room is kept free on the right. With ColWidth 25 and the balance column on: credit
        /// 25, debit 50, text 75, so the memo text stops one ColWidth left of the debit column's
        /// right edge. With it off: credit 0, debit 25, text 50. Any other kind returns 0, which is
        /// the right margin itself.
        /// </summary>
        internal int ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind aKind)
        {
            int Result = default;
            switch (aKind)
            {
                case AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebit:
                    if (ShowBalanceRowCol)
                        Result = ColWidth * 2;
                    else
                        Result = ColWidth;
                    break;
                case AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCredit:
                    if (ShowBalanceRowCol)
                        Result = ColWidth;
                    else
                        Result = 0;
                    break;
                case AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryText:
                    if (ShowBalanceRowCol)
                        Result = 75;
                    else
                        Result = 50;
                    break;
            }

            return Result;
        }

        //--- TGeneralLedgerReport ---

        public TGeneralLedgerReport(DataProviderInterfaceUnit.IDataProvider DataProvider, AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings Settings) :
                base(
            DataProvider, "")
        {
            FSettings = Settings;

            // Margins are set before any printing, giving 15 left and right and 10 top and bottom
            // in the base report's units.
            DefaultUserLeftMargin = 15.0;
            DefaultUserTopMargin = 10.0;
            DefaultUserRightMargin = 15.0;
            DefaultUserBottomMargin = 10.0;

            ColWidth = 25;
            ShowBalanceRowCol = true;
        }

        public override void Header(int aPage)
        {
            // The print-time format is created before the try so that the finally block always has
            // an object to free, even if a print call throws.
            TFormatDateTime Fmt =
                new TFormatDateTime("Utskriven: %C%Y-%M-%D, %TH:%TM", TFormatDateTime.TGmtOffSetMode.NoOffSet);
            try
            {
                // Each of the first three rows puts an address field at the left margin and a
                // right-aligned item glued to the right margin. The rows carry name with page
                // number, ssn with print time, and financial-year with the last journal entry id
                // in the query.
                TextFieldPrint(
                    new NaNorteRen.TNaCyveviaAddress("name"), 0.0, "BM",
                    TTabAlignment.ta_Left, false, -1);
                PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", TTabAlignment.ta_Right);

                NewRow();

                TextFieldPrint(
                    new NaNorteRen.TNaCyveviaAddress("ssn"), 0.0, "BM",
                    TTabAlignment.ta_Left, false, -1);
                DateTimePrint(
                    GlueToRightMargin(), "NM", TTabAlignment.ta_Right,
                    Fmt);

                NewRow();

                TextFieldPrint(
                    new NaNorteRen.TNaCyveviaAddress("financial-year"), 0.0, "BM",
                    TTabAlignment.ta_Left, false, -1);
                TextPrint(
                    "Ver. t.o.m. " + FSettings.LastJournalEntryIdInQuery,
                    GlueToRightMargin(), "NM", TTabAlignment.ta_Right);

                NewRow();

                // A NewRow with nothing printed since the previous one leaves an empty row before
                // the title.
                NewRow();

                TextPrint("Huvudbok", 0.0, "H1", TTabAlignment.ta_Left);

                NewRow();

                NewRow();

                // Column titles use the same x positions as Body: 0, 20 and 40 on the left, and
                // the ColPos offsets from the right margin for the amounts. Moving a column means
                // changing both places.
                TextPrint("Ver", 0.0, "BL", TTabAlignment.ta_Left);
                TextPrint("Datum", 20.0, "BL", TTabAlignment.ta_Left);
                TextPrint("Text", 40.0, "BL", TTabAlignment.ta_Left);
                TextPrint(
                    "Debet", GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebit), "BL",
                    TTabAlignment.ta_Right);
                TextPrint(
                    "Kredit", GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCredit), "BL",
                    TTabAlignment.ta_Right);
                // The Saldo title appears only with the balance column, matching Body's
                // conditional kLedgerEntryRowBalance field.
                if (ShowBalanceRowCol)
                    TextPrint(
                        "Saldo", GlueToRightMargin(), "BL",
                        TTabAlignment.ta_Right);

                NewRow();
            }
            finally
            {
                Fmt.Free();
            }
        }

        public override void Body()
        {
            // TwoDecimalFmt shows zero amounts. ZeroAllowedTwoDecimalFmt hides them and is used
            // only for the running row balance, so a zero balance prints blank. Both use two
            // decimals, a comma decimal separator and thousand grouping.
            FormatListUnit.TFormatFloat TwoDecimalFmt =
                new FormatListUnit.TFormatFloat(TShowZero.sz_Shown, TShowThousandOptions.sto_AlwaysShown, "", false
                    , TDecimalSeparator.sep_Comma, 2, 2);
            FormatListUnit.TFormatFloat ZeroAllowedTwoDecimalFmt =
                new FormatListUnit.TFormatFloat(TShowZero.sz_Hidden, TShowThousandOptions.sto_AlwaysShown, "", false
                    , TDecimalSeparator.sep_Comma, 2, 2);
            TFormatDateTime Fmt =
                new TFormatDateTime("%C%Y-%M-%D", TFormatDateTime.TGmtOffSetMode.NoOffSet);
            try
            {
                // The outer loop section is closed by the kLoopJournal LoopSectionEnd at the end
                // of the try, so everything in between repeats for each pass, sums and closing
                // balance included.
                LoopSectionBegin();
                // The no-page-break region opens inside the outer loop and closes just before its
                // end, so it spans one whole journal block, from its heading row to its closing
                // balance.
                NoPgBreakBegin();
                // Journal heading row: id at 0 and entry date at 20, followed by an empty row
                // before the entries.
                TextFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kJournalId), 0.0, "BL",
                    TTabAlignment.ta_Left, false, -1);
                TextFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kJournalEntryDate), 20.0, "BL",
                    TTabAlignment.ta_Left, false, -1);
                NewRow();
                NewRow();

                // The inner loop section is closed with the kLoopLedgerEntry address; each pass
                // prints one ledger entry row.
                LoopSectionBegin();
                TextFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryAccountId), 0.0, "NM",
                    TTabAlignment.ta_Left, false, -1);
                // The date column is filled from the kLedgerEntryDate address and
                // formatted with the date format Fmt.
                DateTimeFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDate), 20.0
                    , "NM", TTabAlignment.ta_Left, Fmt);
                // Debit and credit are right-aligned at the same ColPos offsets as their Header
                // titles, so the figures line up under Debet and Kredit.
                NumberFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebit),
                    GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebit), "NM",
                    TTabAlignment.ta_Right,
                    TwoDecimalFmt);
                NumberFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCredit)
                    , GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCredit), "NM",
                    TTabAlignment.ta_Right, TwoDecimalFmt);
                if (ShowBalanceRowCol)
                    NumberFieldPrint(
                        new AccountListReportAddressUnit.TAccountListReportAddress(
                            AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryRowBalance)
                        , GlueToRightMargin(), "NM",
                        TTabAlignment.ta_Right, ZeroAllowedTwoDecimalFmt);
                // The entry text spans from x 40 to the ColPos text limit, so it fills the space
                // left of the amount columns.
                MemoAddrPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryText), 40.0
                    , GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryText), "NM",
                    0, 12, true);
                LoopSectionEnd(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLoopLedgerEntry));

                // After the inner loop, the left columns of this row are printed empty and dash
                // rules are drawn under the debit and credit columns only.
                TextPrint("", 0.0, "NM", TTabAlignment.ta_Left);
                TextPrint("", 20.0, "NM", TTabAlignment.ta_Left);
                TextPrint("", 40.0, "NM", TTabAlignment.ta_Left);
                TextPrint(
                    "-------------------", GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebit)
                    , "NM", TTabAlignment.ta_Right);
                TextPrint(
                    "-------------------", GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCredit)
                    , "NM", TTabAlignment.ta_Right);
                NewRow();
                // The Summa row reads the debit and credit totals from their own sum addresses at
                // the amount columns; nothing is printed in the Saldo column here.
                TextPrint("Summa", 0.0, "NM", TTabAlignment.ta_Left);
                TextPrint("", 35.0, "NM", TTabAlignment.ta_Left);
                TextPrint("", 40.0, "NM", TTabAlignment.ta_Left);
                NumberFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebitSum)
                    , GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebit), "NM"
                    , TTabAlignment.ta_Right, TwoDecimalFmt);
                NumberFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCreditSum)
                    , GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCredit), "NM"
                    , TTabAlignment.ta_Right, TwoDecimalFmt);
                NewRow();

                //Print the journal entry balance
                TextPrint("Utgående saldo", 0, "BM", TTabAlignment.ta_Left);
                TextPrint("", 35, "BM", TTabAlignment.ta_Left);
                TextPrint("", 40, "BM", TTabAlignment.ta_Left);
                // The closing balance comes from separate debit-balance and credit-balance
                // addresses rather than being computed in this method.
                NumberFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebitBalance)
                    , GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryDebit), "BM"
                    , TTabAlignment.ta_Right, TwoDecimalFmt);
                NumberFieldPrint(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCreditBalance)
                    , GlueToRightMargin() - ColPos(AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLedgerEntryCredit), "BM"
                    , TTabAlignment.ta_Right, TwoDecimalFmt);

                // Three empty rows separate this journal block from the next one.
                NewRow();
                NewRow();
                NewRow();

                NoPgBreakEnd();
                LoopSectionEnd(
                    new AccountListReportAddressUnit.TAccountListReportAddress(
                        AccountListReportAddressUnit.TAccountListReportAddress.TKind.kLoopJournal));
            }
            finally
            {
                // All three formats are freed together in finally, whether or not printing threw.
                Fmt.Free();
                TwoDecimalFmt.Free();
                ZeroAllowedTwoDecimalFmt.Free();
            }
        }

        public override void Footer(int aPage)
        {
        }

        public override void FinalizationAfterPrint()
        {
            // The base finalization runs first, then ClearItems empties the data provider's items.
            base.FinalizationAfterPrint();
            FDataProvider.ClearItems();
        }

        //---

        public static void Execute(DataProviderInterfaceUnit.IDataProvider DataProvider, AccountListReportDataProviderItemUnit.TAccountListReportDataProviderItem.TSettings Settings, bool Preview, [System.Runtime.InteropServices.DefaultParameterValue(1)] int NumberOfPrintOuts)
        {
            TCyveviaReport r;
            r = new TGeneralLedgerReport(DataProvider, Settings);

            // Preview shows the report once. Otherwise the same report instance is printed
            // NumberOfPrintOuts times (default 1), so a count of 0 or less prints nothing.
            if (Preview)
                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(r);
            else
                for (int i = 0, stop = NumberOfPrintOuts - 1; i <= stop; i++)
                    ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(r, null);
        }
    }
}
