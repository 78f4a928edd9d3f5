/*
 * A modal dialog asks for the first journal entry id and, optionally, a journal id. ShowDlg
 * creates the form and calls Init, which saves the label's caption template and fills the fields.
 * The OK button closes the form only when Validate accepts a digits-only entry. ShowDlg returns
 * the trimmed entry, or "1" with the cancel flag set when the user cancels.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using static Borland.Vcl.Units.SysUtils;
using CYVEVIAMessagesUnit;

namespace FirstJournalEntryIdFormUnit
{

public class TFirstJournalEntryIdForm : TForm
{
public TButton OkButton;
public TButton CancelButton;
public TPanel JournalEntryIdPanel;
public TLabel GiveJournalEntryIdLabel;
public TEdit JournalEntryIdEdit;
public TPanel JournalIdPanel;
public TLabel Label1;
public TEdit JournalIdEdit;

internal const char DefaultJournalEntryId = '1';
internal string FOriginalLabelCaption;
/// <summary>
/// Keys below 32 are control keys such as backspace and pass through; any other non-digit is
/// replaced by '\0', which drops the keystroke.
/// </summary>
public void JournalEntryIdEditKeyPress(object Sender, ref char Key)
{
char c;
if (Key >= 32)
{
    c = Key;
    if (!(((c >= '0') && (c <= '9'))))
    {
        Key = '\0';
    }
}
}

public void OkButtonClick(object Sender)
{
if (Validate())
{
    ModalResult = TModalResult.MrOk;
}
}

/// <summary>
/// Fills the template's placeholder with the trimmed journal id, or with a pair of quotes when it
/// is empty, while the journal panel is hidden; it uses an empty string while the panel is shown.
/// It needs FOriginalLabelCaption from Init.
/// </summary>
internal void UpdateLabel()
{
String j;
if (!(JournalIdPanel.Visible))
{
    j = Trim(JournalIdEdit.Text);
    if (j == EmptyStr)
    {
        j = "\"\"";
    }
}
else
{
    j = "";
}
GiveJournalEntryIdLabel.Caption = Format(FOriginalLabelCaption, new Object[]{j});
}
/// <summary>
/// Fails on empty text or on any non-digit; for example " 12a" trims to "12a" and fails at 'a',
/// which shows message 2554.
/// </summary>
internal bool Validate()
{
bool Result;
String s = Trim(JournalEntryIdEdit.Text);
Result = s?.Length > 0;
for (int stop = s?.Length ?? 0, I = 1; I <= stop; I++)
{
    char c;
    c = s.Substring(I - 1, 1)[0];
    if (!(((c >= '0') && (c <= '9'))))
    {
        Result = false;
        break;
    }
}
if (!(Result))
{
    TMEPMessages.ErrMsg(TErrMsgKind.MessageKind, 2554, AccountsManagerUIStrings.Units.AccountsManagerUIStrings.NonNumericalJournalEntryId, "", "");
}
return Result;
}

internal void Init([In] string JournalId, bool ShowJournalField)
{
// Saved before UpdateLabel overwrites the caption, so a second Init would take the already
// formatted caption as its template.
FOriginalLabelCaption = GiveJournalEntryIdLabel.Caption;
JournalIdEdit.Text = JournalId;
JournalEntryIdEdit.Text = '1'.ToString();
if (!(ShowJournalField))
{
    JournalIdPanel.Visible = false;
    // Shrinks the form by the hidden panel's height so no empty gap remains.
    this.Height -= JournalIdPanel.Height;
}
UpdateLabel();
}
public static string ShowDlg(ref string JournalId, bool ShowJournalField)
{
string Result;
bool bJunk;
Result = ShowDlg(ref JournalId, out bJunk, ShowJournalField);
return Result;
}

/// <summary>
/// The journal id is written back only when its field was shown, trimmed and uppercased with the
/// user locale.
/// </summary>
public static string ShowDlg(ref string JournalId, out bool UserPressedCancel, bool ShowJournalField)
{
string Result;
using (TFirstJournalEntryIdForm TheForm = new TFirstJournalEntryIdForm(null))
{
    TheForm.Init(JournalId, ShowJournalField);
    if (TheForm.ShowModal() == TModalResult.MrOk)
    {
        UserPressedCancel = false;
        Result = Trim(TheForm.JournalEntryIdEdit.Text);
        if (ShowJournalField)
        {
            JournalId = UpperCase(Trim(TheForm.JournalIdEdit.Text), TLocaleOptions.loUserLocale);
        }
    }
    else
    {
        UserPressedCancel = true;
        Result = '1'.ToString();
    }
}
return Result;
}
public TFirstJournalEntryIdForm(Component AOwner)
  : base(AOwner)
{
}
}

}
