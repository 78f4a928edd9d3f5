using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using SysUtils = Borland.Vcl.Units.SysUtils;
using DelphiSystem = Borland.Delphi.Units.System;
using Forms = Borland.Vcl.Units.Forms;
using Controls = Borland.Vcl.Units.Controls;

namespace SieReaderPart2Unit
{
    public partial class TSieReader2 : System.IDisposable
    {
        /// <summary>
        /// Decides old or new chart only from the names of accounts 1910, 1510, 1010 and 1210.
        /// Returns Unknown when there is no account collection or no name matches.
        /// </summary>
        private static SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe
          GuessChartOfAccountsType([In] TSieReader2 Self)
        {
            SieModelPart2Unit.TAccount LAccount;
            SieModelPart2Unit.TAccount LAccount1;
            // Stays Unknown unless a name below matches.
            SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe
              Result = SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbUnknown;
            if (null != Self.FSieModel.AccountCollection)
            {
                LAccount = Self.FSieModel.AccountCollection.FindAccountById("1910");
                string s;
                if (null != LAccount)
                {
                    // Names are compared without spaces, points or hyphens and in upper case, so
                    // "Cash account" becomes "CASHACCOUNT" and matches the entry CashAccount.
                    s = SysUtils.UpperCase(Self.RemoveSpacesPointsAndHyphens(LAccount.AccountName), TLocaleOptions.loUserLocale);
                    // Both the name and the list are wrapped in line breaks, so only a whole list
                    // entry matches. "CASH" matches, but "PETTYCASH" does not match the entry
                    // Cash.
                    if (0 != DelphiSystem.Pos(string.Concat("\n", s, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Kassa,Cash,CashAccount,AccountsCash,AccountCash,ReadyMoney", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)))
                    {
                        Result = SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbNew;
                    }
                }
                // Checked after 1910, so either account alone is enough to suggest the new chart.
                LAccount1 = Self.FSieModel.AccountCollection.FindAccountById("1510");
                string s1;
                if (null != LAccount1)
                {
                    s1 = SysUtils.UpperCase(Self.RemoveSpacesPointsAndHyphens(LAccount1.AccountName), TLocaleOptions.loUserLocale);
                    // Any receivables name starting with "KUNDFO" also counts, even one not in the
                    // list.
                    if (0 != DelphiSystem.Pos(string.Concat("\n", s1, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Kundfordringar,Kundf,AccountsReceivablesTrade,AccountReceivablesTrade,AccReceivablesTrade,AccountsReceivableTrade,AccountReceivableTrade,AccReceivableTrade,AccountsReceivTrade,AccountReceivTrade,AccReceivTrade,AccountsRecTrade,AccountRecTrade,AccRecTrade,ReceivablesTrade,ReceivableTrade,ReceivTrade,RecTrade,AccountsReceivables,AccountReceivables,AccReceivables,AccountsReceivable,AccountReceivable,AccReceivable,AccountsReceiv,AccountReceiv,AccReceiv,AccountsRec,AccountRec,AccRec,Receivables,Receivable,Receiv,Rec,AccountsTradeDebtors,AccountsTradeDebt,AccountsTradeDeb,AccountTradeDebtors,AccountTradeDebt,AccountTradeDeb,TradeDebtors,TradeDebt,TradeDeb", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) || ((null != s1) && s1.StartsWith(SysUtils.UpperCase("Kundfo", TLocaleOptions.loUserLocale), StringComparison.Ordinal)))
                    {
                        Result = SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbNew;
                    }
                }
                // The old-chart checks must run after the new-chart checks, because they look at
                // the result those checks left.
                LAccount = Self.FSieModel.AccountCollection.FindAccountById("1010");
                if (null != LAccount)
                {
                    s = SysUtils.UpperCase(Self.RemoveSpacesPointsAndHyphens(LAccount.AccountName), TLocaleOptions.loUserLocale);
                    if (0 != DelphiSystem.Pos(string.Concat("\n", s, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Kassa,Cash,CashAccount,AccountsCash,AccountCash,ReadyMoney", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)))
                    {
                        // A cash name on 1010 gives Old, but gives Both when 1910 or 1510 already
                        // pointed to New.
                        if (SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbNew != Result)
                        {
                            Result = SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbOld;
                        }
                        else
                        {
                            Result = SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbBoth;
                        }
                    }
                }
                LAccount1 = Self.FSieModel.AccountCollection.FindAccountById("1210");
                if (null != LAccount1)
                {
                    s1 = SysUtils.UpperCase(Self.RemoveSpacesPointsAndHyphens(LAccount1.AccountName), TLocaleOptions.loUserLocale);
                    if (0 != DelphiSystem.Pos(string.Concat("\n", s1, "\n"), SysUtils.UpperCase(string.Concat("\n", SysUtils.StringReplace("Kundfordringar,Kundf,AccountsReceivablesTrade,AccountReceivablesTrade,AccReceivablesTrade,AccountsReceivableTrade,AccountReceivableTrade,AccReceivableTrade,AccountsReceivTrade,AccountReceivTrade,AccReceivTrade,AccountsRecTrade,AccountRecTrade,AccRecTrade,ReceivablesTrade,ReceivableTrade,ReceivTrade,RecTrade,AccountsReceivables,AccountReceivables,AccReceivables,AccountsReceivable,AccountReceivable,AccReceivable,AccountsReceiv,AccountReceiv,AccReceiv,AccountsRec,AccountRec,AccRec,Receivables,Receivable,Receiv,Rec,AccountsTradeDebtors,AccountsTradeDebt,AccountsTradeDeb,AccountTradeDebtors,AccountTradeDebt,AccountTradeDeb,TradeDebtors,TradeDebt,TradeDeb", ",", "\n", TReplaceFlags.rfReplaceAll), "\n"), TLocaleOptions.loUserLocale)) || ((null != s1) && s1.StartsWith(SysUtils.UpperCase("Kundfo", TLocaleOptions.loUserLocale), StringComparison.Ordinal)))
                    {
                        // Same rule as for 1010: gives Old, or Both if the current result is
                        // exactly New.
                        if (SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbNew != Result)
                        {
                            Result = SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbOld;
                        }
                        else
                        {
                            Result = SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbBoth;
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// True only when the record and the guess agree on New or agree on Old. Both and Unknown
        /// never count as a match.
        /// </summary>
        private static bool
          DoesChartOfAccountsTypeMatch(SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord AChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord,
             SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe AChartOfAccountsTypeItSeemsToBe)
        {
            int i;
            if (((SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrNew == AChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord) && (SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbNew == AChartOfAccountsTypeItSeemsToBe)) || ((SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord.coatatcoatrOld == AChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord) && (SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe.coatistbOld == AChartOfAccountsTypeItSeemsToBe)))
            {
                i = 1;
            }
            else
            {
                i = 0;
            }
            return (0 != i);
        }

        /// <summary>
        /// Shows the chart type dialog modally. Returns true only when the user confirms with OK,
        /// and only then does it change the model's chart type.
        /// </summary>
        private static bool
          AskForChartOfAccountsType([In] TSieReader2 Self,
             SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord AChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord,
             SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe AChartOfAccountsTypeItSeemsToBe)
        {
            bool Result = false;
            SieWaitFormUnit.TSieWaitForm iForm;
            SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord
              iAChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord;
            SieChartOfAccountsTypeFormUnit.TChartOfAccountsTypeItSeemsToBe
              iAChartOfAccountsTypeItSeemsToBe;
            string iHelpTopicIdForChartOfAccountsTypeForm;
            int i;
            iAChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord = AChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord;
            iAChartOfAccountsTypeItSeemsToBe = AChartOfAccountsTypeItSeemsToBe;
            iHelpTopicIdForChartOfAccountsTypeForm = Self.FHelpTopicIdForChartOfAccountsTypeForm;
            // The help button is offered only when it is enabled and a help topic id is set.
            if ((Self.FShowHelpButton) && !string.IsNullOrEmpty(Self.FHelpTopicIdForChartOfAccountsTypeForm))
            {
                i = 1;
            }
            else
            {
                i = 0;
            }
            SieChartOfAccountsTypeFormUnit.Units.SieChartOfAccountsTypeFormUnit.SieChartOfAccountsTypeForm = new SieChartOfAccountsTypeFormUnit.TSieChartOfAccountsTypeForm(null, iAChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord, iAChartOfAccountsTypeItSeemsToBe, iHelpTopicIdForChartOfAccountsTypeForm, (0 != i), Self.FUse16ColorIcons, SieChartOfAccountsTypeFormUnit.TSieChartOfAccountsTypeForm.cw.muffopimmPreferOtherIfUnknown);
            // The wait form is hidden so it cannot cover the modal dialog. ProcessMessages lets
            // the hide be painted before ShowModal blocks.
            if (Self.FSieWaitForm != null)
            {
                Self.FSieWaitForm.Hide();
                Forms.Application.ProcessMessages();
            }
            try
            {
                if (SieChartOfAccountsTypeFormUnit.Units.SieChartOfAccountsTypeFormUnit.SieChartOfAccountsTypeForm.ShowModal() == Controls.mrOk)
                {
                    Result = true;
                    SieChartOfAccountsTypeFormUnit.TChosenChartOfAccountsType iChosenChartOfAccountsType = SieChartOfAccountsTypeFormUnit.Units.SieChartOfAccountsTypeFormUnit.SieChartOfAccountsTypeForm.ChosenChartOfAccountsType;
                    // Any choice other than BAS96 or New is stored as Other.
                    switch (iChosenChartOfAccountsType)
                    {
                        case SieChartOfAccountsTypeFormUnit.TChosenChartOfAccountsType.ccoatOld:
                            Self.FSieModel.ChartOfAccountsType = SieModelPart2Unit.TChartOfAccountsType.coatBAS96;
                            break;
                        case SieChartOfAccountsTypeFormUnit.TChosenChartOfAccountsType.ccoatNew:
                            Self.FSieModel.ChartOfAccountsType = SieModelPart2Unit.TChartOfAccountsType.coatBAS2000;
                            break;
                        default:
                            Self.FSieModel.ChartOfAccountsType = SieModelPart2Unit.TChartOfAccountsType.coatOther;
                            break;
                    }
                }
            }
            finally
            {
                // The dialog is freed even if showing it or reading the choice throws.
                SieChartOfAccountsTypeFormUnit.Units.SieChartOfAccountsTypeFormUnit.SieChartOfAccountsTypeForm.Free();
            }
            // The wait form is shown again whether the user pressed OK or cancelled.
            if (Self.FSieWaitForm != null)
            {
                iForm = Self.FSieWaitForm;
                iForm.Show();
                iForm.Refresh();
            }
            return Result;
        }

        /// <summary>
        /// Checks whether a number appears in the list of allowed special account numbers. Numbers
        /// that are not integers, are empty or start with '$' always give false.
        /// </summary>
        private static bool
          IsAllowedSpecialAccountNumber([In] TSieReader2 Self, [In] string AAccountNumber, bool ADoesNotMatterIfItReturnsTrueForNonSpecialAccountNumbers)
        {
            bool Result = false;
            long i;
            string iAA = SysUtils.Trim(AAccountNumber);
            // At most 18 characters, so any all-digit value fits in Int64 and the parse below
            // cannot overflow.
            if (!string.IsNullOrEmpty(iAA) && (iAA[1 - 1] != '$') && (iAA.Length <= 18))
            {
                try
                {
                    i = SysUtils.StrToInt64(iAA);
                    // Without the flag, only numbers outside the ordinary range are looked up in
                    // the list: negative numbers, or lengths other than 3 to 9. For example, "12"
                    // and "1234567890" are looked up, but "1930" returns false.
                    if (ADoesNotMatterIfItReturnsTrueForNonSpecialAccountNumbers || (i < 0) || ((iAA.Length < 3) || (iAA.Length > 9)))
                    {
                        if (SieReaderMiscellaneousRoutinesUnit.Units.SieReaderMiscellaneousRoutinesUnit.IsIdInIdList(iAA, Self.FAllowedSpecialAccountNumbers, true))
                        {
                            Result = true;
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            return Result;
        }

        /// <summary>
        /// True when the trimmed value's length is within the configured bounds for special numbers
        /// and it consists only of digits. An ordinary number of 3 to 9 digits is excluded unless
        /// the flag is set.
        /// </summary>
        private static bool
          LooksLikeSpecialAccountNumber([In] TSieReader2 Self, [In] string AAccountNumber, bool ADoesNotMatterIfItReturnsTrueForNonSpecialAccountNumbers)
        {
            bool Result;
            int i, iLimit;
            long j;
            string iAA = SysUtils.Trim(AAccountNumber);
            // An empty or null value counts as length 0 and is judged against the minimum length.
            if (((iAA?.Length ?? 0) < Self.FAllowedSpecialAccountNumbersMinLength) || ((iAA?.Length ?? 0) > Self.FAllowedSpecialAccountNumbersMaxLength))
            {
                i = 0;
            }
            else
            {
                i = 1;
            }
            Result = (0 != i);
            if (Result)
            {
                // Without the flag, a value that parses as a non-negative number of 3 to 9
                // characters is an ordinary account number, so it is rejected.
                if ((!ADoesNotMatterIfItReturnsTrueForNonSpecialAccountNumbers) && !string.IsNullOrEmpty(iAA) && (iAA[1 - 1] != '$'))
                {
                    try
                    {
                        j = SysUtils.StrToInt64(iAA);
                        if ((j >= 0) && (iAA.Length >= 3) && (iAA.Length <= 9))
                        {
                            Result = false;
                        }
                    }
                    catch (System.Exception)
                    {
                    }
                }
                if (Result)
                {
                    // i is 1-based, so characters are read at i - 1. Any non-digit, including a
                    // leading '-', gives false. For example, "-12" fails even though it parses.
                    i = 1;
                    iLimit = iAA?.Length ?? 0;
                    if (i <= iLimit)
                    {
                        iLimit++;
                        do
                        {
                            if (0 == DelphiSystem.Pos(iAA[i - 1].ToString(), "0123456789"))
                            {
                                Result = false;
                                break;
                            }
                            else
                            {
                                i++;
                            }
                        } while (i != iLimit);
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Summary over all journal entry ids. Value 3 is the combination of 1 and 2.
        /// </summary>
        internal enum TAllJournalEntryIdsNumberValidity : byte
        {
            ajeinvAllAreValidNumbers = 0,
            ajeinvNonNumericalExists = 1,
            ajeinvEmptyExists = 2,
            ajeinvBothNonNumericalAndEmptyExists = 3
        };

        /// <summary>
        /// Result for a single id.
        /// </summary>
#if WIN32_UNIT_REPEAT // repeat of TSieReader2.JournalEntryIdChecks.cs's TNumberValidity
        internal enum TNumberValidity : byte
        {
            nvValidNumber = 0,
            nvNonNumerical = 1,
            nvEmpty = 2
        };
#endif
    }
}
