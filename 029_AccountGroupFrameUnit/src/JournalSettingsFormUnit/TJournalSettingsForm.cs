/*
 * A modal dialog lists journals and lets the user add or delete them. ShowDlg calls Init, which
 * stores the accounts manager and calls FillListBox. After each add or delete, FillListBox reloads
 * FList and the list box in the same order, so ListBox.ItemIndex also indexes FList. The idle
 * handler enables Delete only while an item is selected.
 */
using System;
using System.ComponentModel;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Dialogs;
using CYVEVIAMessagesUnit;
using AccountsManagerInterfaceUnit;
using HelpSystemUnit;

namespace JournalSettingsFormUnit
{

public class TJournalSettingsForm : TForm
{
public TListBox ListBox;
public TLabel JournalIdLabel;
public TButton AddButton;
public TButton DeleteButton;
public TButton CloseButton;
public TApplicationEvents ApplicationEvents;
public TButton HelpButton;
internal IAccountsManager FAM;
internal IJournalList FList;

/// <summary>
/// Ids are trimmed and uppercased, must be at most 10 characters, and are rejected as duplicates
/// when GetUniqueIdByJournalId returns anything other than -1.
/// </summary>
public void AddButtonClick(object Sender)
{
String s = "";
if (InputQuery(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AddSerieHeaderStr, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AddSeriePromptStr, ref s))
{
    s = UpperCase(Trim(s), TLocaleOptions.loUserLocale);
    if (s?.Length > 10)
    {
        TMEPMessages.ErrMsg(TErrMsgKind.MessageKind, 2520, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AddSerieTooLongId, "", "");
    }
    else
    {
        if (FAM.GetUniqueIdByJournalId(s, false) != -1)
        {
            TMEPMessages.ErrMsg(TErrMsgKind.MessageKind, 2521, Format(AccountsManagerUIStrings.Units.AccountsManagerUIStrings.AddSerieExistsStr, new Object[]{s}), "", "");
        }
        else
        {
            IJournal j = FAM.NewJournal(s);
            FAM.AddOrModifyJournal(j);
            FillListBox();
        }
    }
}
}

public void ApplicationEventsIdle(object Sender, ref bool Done)
{
DeleteButton.Enabled = ListBox.ItemIndex >= 0;
}

/// <summary>
/// Deletes only journals with no entries. It relies on ItemIndex being &gt;= 0, which the idle
/// handler ensures by disabling the button otherwise.
/// </summary>
public void DeleteButtonClick(object Sender)
{
IJournalEntryQuery q = FAM.NewJournalEntryQuery();
q.SetJournalUniqueId(FList.GetJournal(ListBox.ItemIndex).GetUniqueId());
if (FAM.GetJournalEntryList(q).GetCount() == 0)
{
    FAM.DeleteJournal(FList.GetJournal(ListBox.ItemIndex));
    FillListBox();
}
else
{
    TMEPMessages.ErrMsg(TErrMsgKind.MessageKind, 2522, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.DeleteSerieJournalExistsStr, "", "");
}
}

public void HelpButtonClick(object Sender)
{
THelpSystem.ShowHelp("JournalSettings_DLG");
}

/// <summary>
/// F1 with no modifier keys opens the same help page as the Help button.
/// </summary>
public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
{
if ((Key == (ushort)System.Windows.Forms.Keys.F1) && (Shift == default(TShiftState)))
{
    HelpButtonClick(Sender);
}
}

internal void Init(IAccountsManager AccountsManager)
{
FAM = AccountsManager;
FillListBox();
}
/// <summary>
/// Keeps the scroll position and selection across reloads. A selection past the end is clamped to
/// the last item, for example 5 with 3 items becomes 2, and no selection becomes 0 when items
/// exist.
/// </summary>
internal void FillListBox()
{
int x = ListBox.ItemIndex;
int i = ListBox.TopIndex;
FList = FAM.GetJournalList(FAM.NewJournalQuery());
ListBox.Items.Clear();
for (int stop = FList.GetCount() - 1, I = 0; I <= stop; I++)
{
    ListBox.Items.Add(FList.GetJournal(I).GetJournalId());
}
ListBox.TopIndex = i;
ListBox.ItemIndex = Borland.Vcl.Units.Math.MinIntValue(new int[] {x, ListBox.Items.Count - 1});
if ((ListBox.ItemIndex < 0) && (ListBox.Items.Count > 0))
{
    ListBox.ItemIndex = 0;
}
}
public static void ShowDlg(IAccountsManager AccountsManager)
{
using (TJournalSettingsForm F = new TJournalSettingsForm(null))
{
    F.Init(AccountsManager);
    F.ShowModal();
}
}
public TJournalSettingsForm(Component AOwner)
  : base(AOwner)
{
}
}

}
