/*
 * Finds or creates accounts and works out the next journal entry id, asking the user through
 * dialogs where needed. GetAccountCreateIfNotExists wraps an optional plain callback in THelpObj
 * so it fits the object-method callback that GetAccountCreateIfNotExistsEx expects. That method
 * looks the account up, builds account info from the chart of accounts, asks a dialog to confirm,
 * and then adds the account. The GetNextNewJournalEntryId overloads resolve a journal's unique id
 * and pass it to Local_GetNextNewJournalEntryId. That helper either increments the journal's last
 * entry id, keeping its leading zeros, or asks the user through TFirstJournalEntryIdForm. The
 * shared RunningUnitTest flag makes both paths skip every dialog and error message.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
using CYVEVIAMessagesUnit;
using AccountsManagerInterfaceUnit;
using AccountsManagerUIInterfaceUnit;
using AccountInfoFormUnit;
using FirstJournalEntryIdFormUnit;

namespace AMUIUtilitiesUnit
{

/// <summary>
/// Adapts a TShowAccountInfoForm callback into the instance method DoProc, so it can be passed
/// where a TShowAccountInfoFormObj is expected; FProc must be set before DoProc is called.
/// </summary>
internal class THelpObj
{
public AccountsManagerUITypes.TShowAccountInfoForm FProc;
public bool DoProc(TAccountInfoObject AccountInfo, [In] IAccountsManager AM, bool AllowAccountIdModification, ref AccountsManagerInterfaceUnit.IAccount NewAccount)
{
return FProc(AccountInfo, AM, AllowAccountIdModification, ref NewAccount);
}


/// <summary>
/// Does nothing; GetAccountCreateIfNotExists calls it in a finally block once the adapter is no
/// longer needed.
/// </summary>
public void Free()
{
}

}
public class TAMUIUtilities
{
internal static bool FRunningUnitTest = false;
/// <summary>
/// When ShowJournalField is false, it fetches every entry of the journal in that year, cancelled or
/// not, sorted by entry id, so the last item holds the highest id.
/// </summary>
internal static String Local_GetNextNewJournalEntryId(int FinancialYearUniqueId, int JournalUniqueId, ref string JournalId, IAccountsManager AM, out bool UserPressedCancel, bool ShowJournalField)
{
string Result = "";
IJournalEntryList List;
if (!ShowJournalField)
{
    IJournalEntryQuery q = AM.NewJournalEntryQuery();
    q.SetFinancialYearUniqueId(FinancialYearUniqueId);
    q.SetJournalUniqueId(JournalUniqueId);
    q.SetCancelled(TExtendedBoolean.ebBoth);
    q.SetSortOrder(TJournalEntrySortOrder.jesoJournalEntryId);
    List = AM.GetJournalEntryList(q);
}
else
{
    // List stays null here, and the || on the next condition short-circuits, so GetCount is never
    // called on it.
    List = null;
}
if ((ShowJournalField) || (List.GetCount() == 0))
{
    // Under unit tests the fixed text "Dlg" stands in for the user's answer from the form.
    if (RunningUnitTest)
    {
        UserPressedCancel = false;
        Result = "Dlg";
    }
    else
    {
        Result = FirstJournalEntryIdFormUnit.TFirstJournalEntryIdForm.ShowDlg(ref JournalId, out UserPressedCancel, ShowJournalField);
    }
}
else
{
    UserPressedCancel = false;
    String s = List.GetJournalEntry(List.GetCount() - 1).GetJournalEntryOriginalId();
    // An id that is not a whole number makes StrToInt64 throw, and the result becomes "", with no
    // dialog shown.
    try
    {
        Result = IntToStr(StrToInt64(s) + 1);
    }
    catch (System.Exception)
    {
        Result = "";
    }
    if (Result != "")
    {
        // This restores leading zeros lost by the integer increment. For s = "0099" the result is
        // "100"; s[0] is '0' and length 3 < 4, so it becomes "0100" and the loop stops. For "0999"
        // it gives "1000" with no padding.
        int i = 1;
        while ((s.Substring(i - 1, 1) == "0") && (Result.Length < s.Length))
        {
            Result = "0" + Result;
            i++;
        }
    }
}
return Result;
}

/// <summary>
/// With a callback it routes through THelpObj; with null it passes null, so the Ex version falls
/// back to TAccountInfoForm.
/// </summary>
public static AccountsManagerInterfaceUnit.IAccount GetAccountCreateIfNotExists([In] string AccountId, [In] IAccountsManager AccountsManager, [In] AccountsManagerUIInterfaceUnit.IChartOfAccounts ChartOfAccounts, bool AllowAccountIdModification = true, AccountsManagerUITypes.TShowAccountInfoForm ShowDlg = null)
{
AccountsManagerInterfaceUnit.IAccount Result = null;
if (ShowDlg != null)
{
    THelpObj HelpObj = new THelpObj();
    try
    {
        HelpObj.FProc = ShowDlg;
        Result = GetAccountCreateIfNotExistsEx(AccountId, AccountsManager, ChartOfAccounts, AllowAccountIdModification, HelpObj.DoProc);
    }
    finally
    {
        HelpObj.Free();
    }
}
else
{
    Result = GetAccountCreateIfNotExistsEx(AccountId, AccountsManager, ChartOfAccounts, AllowAccountIdModification, null);
}
return Result;
}

/// <summary>
/// Returns null if AccountsManager is null, and returns an existing account as it is, without
/// showing any dialog.
/// </summary>
public static AccountsManagerInterfaceUnit.IAccount GetAccountCreateIfNotExistsEx([In] string AccountId, [In] IAccountsManager AccountsManager, [In] IChartOfAccounts ChartOfAccounts, bool AllowAccountIdModification = true, AccountsManagerUITypes.TShowAccountInfoFormObj ShowDlg = null)
{
AccountsManagerInterfaceUnit.IAccount Result;
if (AccountsManager == null)
{
    Result = null;
}
else
{
    TAccountInfoObject AI;
    Result = AccountsManager.GetAccount(AccountId);
    if (Result == null)
    {
        if (ChartOfAccounts != null)
        {
            AI = ChartOfAccounts.GetAccountInfo(AccountId, false);
        }
        else
        {
            AI = null;
        }
        // With no chart entry, it builds a fresh info object holding the id, and takes type and
        // internal flag from the chart when one is given.
        if (AI == null)
        {
            AI = new TAccountInfoObject();
            AI.AccountId = AccountId;
            if (ChartOfAccounts != null)
            {
                AI.AccountType = ChartOfAccounts.GetAccountType(AccountId);
                AI.Internal = ChartOfAccounts.GetAccountInternal(AccountId);
            }
        }
        // Unit tests skip the dialog and always create the account. A custom callback can also set
        // Result through ref, in which case the null check below skips creation.
        if (RunningUnitTest || ((ShowDlg != null && ShowDlg(AI, AccountsManager, AllowAccountIdModification, ref Result)) || (ShowDlg == null && AccountInfoFormUnit.TAccountInfoForm.ShowDlg(AI, AccountsManager, AllowAccountIdModification))))
        {
            try
            {
                if (Result == null)
                {
                    // The new account takes its values from AI as it stands after the dialog
                    // returns.
                    Result = AccountsManager.NewAccount();
                    Result.AccountId = AI.AccountId;
                    Result.SetAccountName(AI.AccountName);
                    Result.SetAccountType(AI.AccountType);
                    Result.SetInternal(AI.Internal);
                    AccountsManager.AddOrModifyAccount(Result);
                }
            }
            catch (System.Exception E)
            {
                // Any failure while creating yields null; the error message is shown only outside
                // unit tests.
                Result = null;
                if (!RunningUnitTest)
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.ErrorKind, 2500, Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.ErrorAddingAccountStr, new Object[]{E.Message}), "", "");
                }
            }
        }
        // Disposed on every path where the account was missing, including when the dialog was
        // cancelled.
        AI.Dispose();
    }
}
return Result;
}

/// <summary>
/// Always sets the id. Name, type and internal flag come from the chart's account info when
/// present. Otherwise type and internal come from the chart lookups and the name from
/// DefaultAccountName. With a null chart, only the id is set.
/// </summary>
public static void InitAccountFromCOA([In] AccountsManagerInterfaceUnit.IAccount Account, [In] string AccountId, [In] IChartOfAccounts ChartOfAccounts, string DefaultAccountName = "")
{
Account.AccountId = AccountId;
if (ChartOfAccounts != null)
{
    TAccountInfoObject Object = ChartOfAccounts.GetAccountInfo(AccountId, false);
    if (Object != null)
    {
        Account.SetAccountName(Object.AccountName);
        Account.SetAccountType(Object.AccountType);
        Account.SetInternal(Object.Internal);
        Object.Dispose();
    }
    else
    {
        Account.SetAccountType(ChartOfAccounts.GetAccountType(AccountId));
        Account.SetInternal(ChartOfAccounts.GetAccountInternal(AccountId));
        Account.SetAccountName(DefaultAccountName);
    }
}
}

public static string GetNextNewJournalEntryId(int FinancialYearUniqueId, int JournalUniqueId, IAccountsManager AM)
{
string Result;
bool bJunk;
// Discards the cancel flag and applies no journal filter.
Result = GetNextNewJournalEntryId(FinancialYearUniqueId, JournalUniqueId, AM, out bJunk, null);
return Result;
}

public static string GetNextNewJournalEntryId(int FinancialYearUniqueId, int JournalUniqueId, IAccountsManager AM, out bool UserPressedCancel, Borland.Vcl.TStringList FilterJournalIds = null)
{
IJournalQuery q = AM.NewJournalQuery();
q.SetJournalUniqueId(JournalUniqueId);
IJournalList L = AM.GetJournalList(q);
if (FilterJournalIds != null)
{
    // Iterates backwards so deleting an item never shifts indices that are still to be visited.
    for (int stop = L.GetCount() - 1, I = stop; I >= 0; I += -1)
    {
        if (FilterJournalIds.IndexOf(L.GetJournal(I).GetJournalId()) >= 0)
        {
            L.Delete(I);
        }
    }
}
string JournalId;
if (L.GetCount() != 0)
{
    JournalId = L.GetJournal(0).GetJournalId();
}
else
{
    JournalId = EmptyStr;
}
string Result2;
// Always passes false, so the dialog appears only when the journal has no entries, and JournalId
// then serves only for the label.
Result2 = Local_GetNextNewJournalEntryId(FinancialYearUniqueId, JournalUniqueId, ref JournalId, AM, out UserPressedCancel, false);
return Result2;
}

/// <summary>
/// Resolves the journal by JournalId. If it is not found, it falls back to the first journal left
/// after filtering and writes that id back through ref.
/// </summary>
public static string GetNextNewJournalEntryId(int FinancialYearUniqueId, ref string JournalId, IAccountsManager AM, out bool UserPressedCancel, Borland.Vcl.TStringList FilterJournalIds = null)
{
string Result;
int JournalUniqueId;
IJournalQuery q = AM.NewJournalQuery();
q.SetJournalId(JournalId);
IJournalList L = AM.GetJournalList(q);
if (L.GetCount() != 0)
{
    JournalUniqueId = L.GetJournal(0).GetUniqueId();
}
else
{
    L = AM.GetJournalList(AM.NewJournalQuery());
    if (FilterJournalIds != null)
    {
        for (int stop = L.GetCount() - 1, I = stop; I >= 0; I += -1)
        {
            if (FilterJournalIds.IndexOf(L.GetJournal(I).GetJournalId()) >= 0)
            {
                L.Delete(I);
            }
        }
    }
    if (L.GetCount() != 0)
    {
        JournalUniqueId = L.GetJournal(0).GetUniqueId();
        JournalId = L.GetJournal(0).GetJournalId();
    }
    else
    {
        // No journal at all gives -1, which makes the dialog show the journal field so the user
        // can enter one; it is returned uppercased through JournalId.
        JournalUniqueId = -1;
    }
}
Result = Local_GetNextNewJournalEntryId(FinancialYearUniqueId, JournalUniqueId, ref JournalId, AM, out UserPressedCancel, JournalUniqueId == -1);
return Result;
}

[System.ComponentModel.Browsable(false)]
public static bool RunningUnitTest
{
    get
    {
        return FRunningUnitTest;
    }
    set
    {
        FRunningUnitTest = value;
    }
}
}

}
