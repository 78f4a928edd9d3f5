/*
 * Declares account selection states and a parameterless callback for selection changes.
 */
using System.Windows.Controls;

namespace WeltaTix.Dialogs.SelectAccountsDlg
{
    public enum SelectState
    {
        NotSet,
        Selected,
        Removed,
        /// <summary>
        /// Shares the value zero with NotSet, so the two always compare equal.
        /// </summary>
        Unselected = NotSet // the name SelectAccountsViewModel uses
    }

    public delegate void SelectionChanged();

}
