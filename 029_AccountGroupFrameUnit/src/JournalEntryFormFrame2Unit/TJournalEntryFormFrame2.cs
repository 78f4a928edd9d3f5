/*
 * Shows and edits the header of one journal entry: its id, the journal it belongs to, its date,
 * the company name and its text. Init must run first, because it stores the main frame, and almost
 * every other method casts that stored object to TJournalEntryFormMainFrame to reach journals,
 * financial years and the accounts manager. The Init2 overloads then fill the journal combo box.
 * The date is checked in three places: the edit's error handler, its post-exit handler, which
 * share a flag so only one message shows, and Validate before saving a new entry. Picking another
 * journal asks the main frame for the next entry id.
 */
namespace JournalEntryFormFrame2Unit
{
    using AccountsManagerInterfaceUnit;
    using AccountsManagerUIStrings.Units;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using JournalEntryFormMainFrameUnit;
    using JournalSettingsFormUnit;
    using CYVEVIAMessagesUnit;
    using MvModelUnit;
    using MvModelViewControlsUnit;
    using MvViewUnit;
    using System.ComponentModel;
    using System.Configuration.Assemblies;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("JournalEntryFormFrame2Unit")]
    public class TJournalEntryFormFrame2 : TFrame
    {
        public TLabel JournalEntryIdLabel;
        public TStrMvEdit JournalEntryIdStrMvEdit;
        public TLabel JournalIdLabel;
        public TStrMvComboBox JournalIdStrMvComboBox;
        public TButton EditJournalsButton;
        public TLabel JournalEntryDateLabel;
        public TDateMvEdit JournalEntryDateMvEdit;
        public TLabel CompanyLabel;
        public TEdit CompanyNameEdit;
        public TLabel JournalEntryTextLabel;
        public TStrMvEdit JournalEntryTextStrMvEdit;
        /// <summary>
        /// Init gives this view the main frame's model manager, and StopEditing passes straight
        /// through to it.
        /// </summary>
        public TView View;
        /// <summary>
        /// The error handler sets this so the post-exit handler that follows skips its own check
        /// and shows no second message. The post-exit handler clears it again every time.
        /// </summary>
        internal bool FDateErrorMessageHasBeenShownInErrorProcedure;
        /// <summary>
        /// The constructor sets this to true. When it is false, Validate still rejects a zero date
        /// but skips the financial-year range check.
        /// </summary>
        internal bool FDoValidateDate;
        /// <summary>
        /// Stored as object and cast at each use. It stays null until Init runs, so the methods
        /// that reach the main frame through it cannot be used before then.
        /// </summary>
        internal object FMainFrame;

        // Methods
        public TJournalEntryFormFrame2(Component AOwner) : base(AOwner)
        {
            this.FDoValidateDate = true;
        }

        /// <summary>
        /// Moves the date into the last financial year only if it lies outside it, and otherwise
        /// leaves it alone. Example: if the date is before the year's begin date and today falls
        /// inside the year, the date becomes today. If today is also outside the year, the date
        /// becomes the year's end date. The text is always emptied, while the entry id and the
        /// journal selection are left as they are.
        /// </summary>
        public void Clear(object MainFrame)
        {
            // Asks for one year and reads item 0 of the returned list for both bounds.
            IFinancialYearList lastXFinancialYearList = ((TJournalEntryFormMainFrame)this.FMainFrame).AccountsManager.GetLastXFinancialYearList(1);
            Borland.Delphi.TDateTime date = this.JournalEntryDateMvEdit.Value;
            if ((date < lastXFinancialYearList.GetFinancialYear(0).GetBeginDate()) || (date > lastXFinancialYearList.GetFinancialYear(0).GetEndDate()))
            {
                Borland.Delphi.TDateTime today = SysUtils.Date();
                if ((today >= lastXFinancialYearList.GetFinancialYear(0).GetBeginDate()) && (today <= lastXFinancialYearList.GetFinancialYear(0).GetEndDate()))
                {
                    this.JournalEntryDateMvEdit.Value = today;
                }
                else
                {
                    this.JournalEntryDateMvEdit.Value = lastXFinancialYearList.GetFinancialYear(0).GetEndDate();
                }
            }
            this.JournalEntryTextStrMvEdit.Value = "";
        }

        /// <summary>
        /// After the journal settings dialog closes, the journals are reloaded and the combo box is
        /// rebuilt, with the earlier choice kept where possible.
        /// </summary>
        public void EditJournalsButtonClick(object Sender)
        {
            TJournalSettingsForm.ShowDlg(((TJournalEntryFormMainFrame)this.FMainFrame).AccountsManager);
            int journalUniqueId = 0;
            string markIfExistsJournalId;
            // The old selection must be read before UpdateJournals, because ItemIndex points into
            // the list as it was before the reload. If there are no journals or nothing is
            // selected, it passes -1 and an empty text, and the rebuild falls back to the first
            // journal.
            if ((((TJournalEntryFormMainFrame)this.FMainFrame).Journals.GetCount() != 0) && (this.JournalIdStrMvComboBox.ItemIndex != -1))
            {
                journalUniqueId = ((TJournalEntryFormMainFrame)this.FMainFrame).Journals.GetJournal(this.JournalIdStrMvComboBox.ItemIndex).GetUniqueId();
                markIfExistsJournalId = this.JournalIdStrMvComboBox.Value;
            }
            else
            {
                journalUniqueId = -1;
                markIfExistsJournalId = "";
            }
            ((TJournalEntryFormMainFrame)this.FMainFrame).UpdateJournals();
            this.PopulateJournalComboBox(journalUniqueId, markIfExistsJournalId);
            this.JournalIdStrMvComboBox.SetFocus();
        }

        /// <summary>
        /// The text edit is not affected, so the text stays editable while the other fields are
        /// locked.
        /// </summary>
        public void EnableControls(bool Enable)
        {
            this.JournalEntryIdStrMvEdit.Enabled = Enable;
            this.JournalIdStrMvComboBox.Enabled = Enable;
            this.EditJournalsButton.Enabled = Enable;
            this.JournalEntryDateMvEdit.Enabled = Enable;
        }

        [return: TDate]
        internal Borland.Delphi.TDateTime GetJournalEntryDate()
        {
            return this.JournalEntryDateMvEdit.Value;
        }

        internal string GetJournalEntryId()
        {
            return this.JournalEntryIdStrMvEdit.Value;
        }

        internal string GetJournalEntryText()
        {
            return this.JournalEntryTextStrMvEdit.Value;
        }

        /// <summary>
        /// Assumes the combo items are in the same order as Journals, which PopulateJournalComboBox
        /// keeps by adding them in list order.
        /// </summary>
        internal string GetJournalId()
        {
            return ((TJournalEntryFormMainFrame)this.FMainFrame).Journals.GetJournal(this.JournalIdStrMvComboBox.ItemIndex).GetJournalId();
        }

        internal int GetJournalUniqueId()
        {
            return ((TJournalEntryFormMainFrame)this.FMainFrame).Journals.GetJournal(this.JournalIdStrMvComboBox.ItemIndex).GetUniqueId();
        }

        /// <summary>
        /// Sets TabStop to false so the frame itself is skipped when tabbing, while its controls
        /// are not.
        /// </summary>
        public void Init(object MainFrame)
        {
            this.View.ModelManager = ((TJournalEntryFormMainFrame)MainFrame).ModelManager;
            this.FMainFrame = (TJournalEntryFormMainFrame)MainFrame;
            this.FDateErrorMessageHasBeenShownInErrorProcedure = false;
            this.TabStop = false;
        }

        /// <summary>
        /// Selects a journal by unique id. If none matches, it tries an empty journal id and then
        /// keeps the first item.
        /// </summary>
        public void Init2(int JournalUniqueId)
        {
            this.PopulateJournalComboBox(JournalUniqueId, "");
        }

        /// <summary>
        /// Selects a journal by its id text only, because -1 turns off the unique-id search.
        /// </summary>
        public void Init2([In] string JournalId)
        {
            this.PopulateJournalComboBox(-1, JournalId);
        }

        /// <summary>
        /// Shows the invalid-date message, marks it as shown and puts focus back on the date edit.
        /// </summary>
        public void JournalEntryDateMvEditError(object Sender, TDateMd Md)
        {
            TMEPMessages.ErrMsg(TErrMsgKind.INF_MSG, 0x9db, Borland.Delphi.Units.System._(typeof(AccountsManagerUIStrings), "AccountsManagerUIStrings:JournalEntryDateNotValidStr"), "", "");
            this.FDateErrorMessageHasBeenShownInErrorProcedure = true;
            this.JournalEntryDateMvEdit.SetFocus();
        }

        /// <summary>
        /// Runs after the user leaves the date edit, unless the error handler already showed a
        /// message for this exit.
        /// </summary>
        public void JournalEntryDateMvEditPostExit(object Sender)
        {
            if (!this.FDateErrorMessageHasBeenShownInErrorProcedure)
            {
                // A value of zero is taken as "no date entered". Focus returns to the edit so the
                // user must correct it.
                if (this.JournalEntryDateMvEdit.Value == 0.0)
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.INF_MSG, 0x9db, Borland.Delphi.Units.System._(typeof(AccountsManagerUIStrings), "AccountsManagerUIStrings:JournalEntryDateNotValidStr"), "", "");
                    this.JournalEntryDateMvEdit.SetFocus();
                }
                else if (((TJournalEntryFormMainFrame)this.FMainFrame).AccountsManager.GetPeriodUniqueIdByDate(this.JournalEntryDateMvEdit.Value, false) == -1)
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.INF_MSG, 0x9de, Borland.Delphi.Units.System._(typeof(AccountsManagerUIStrings), "AccountsManagerUIStrings:JournalEntryDateInNoFinancialYear"), "", "");
                }
            }
            this.FDateErrorMessageHasBeenShownInErrorProcedure = false;
        }

        public void JournalEntryTextStrMvEditExit(object Sender)
        {
            ((TJournalEntryFormMainFrame)this.FMainFrame).JournalEntryStrValueChanged(Sender);
        }

        /// <summary>
        /// Each change of journal fetches a fresh entry id from the main frame, so the id follows
        /// the journal that is now chosen.
        /// </summary>
        public void JournalIdStrMvComboBoxChange(object Sender)
        {
            this.JournalEntryIdStrMvEdit.Value = ((TJournalEntryFormMainFrame)this.FMainFrame).GetNextNewJournalEntryId();
            ((TJournalEntryFormMainFrame)this.FMainFrame).PlaceCursorAsWhenNewJournalEntry();
        }

        /// <summary>
        /// Rebuilds the items in Journals order and selects the first one by default. It then looks
        /// for the unique id and, only if that fails, for the id text. Example: with journals A
        /// (unique id 5) and B (unique id 7), passing 7 selects index 1. Passing 9 with the text
        /// "A" selects index 0 through the text search. With no match at all, index 0 stays
        /// selected, and an empty list leaves the box with no items.
        /// </summary>
        internal void PopulateJournalComboBox(int MarkIfExistsJournalUniqueId = -1, [In] string MarkIfExistsJournalId = "")
        {
            IJournalList journals = ((TJournalEntryFormMainFrame)this.FMainFrame).Journals;
            this.JournalIdStrMvComboBox.Items.Clear();
            for (int i = 0; i <= (journals.GetCount() - 1); i++)
            {
                this.JournalIdStrMvComboBox.Items.Add(journals.GetJournal(i).GetJournalId());
            }
            if (journals.GetCount() != 0)
            {
                this.JournalIdStrMvComboBox.ItemIndex = 0;
            }
            bool journalFound = false;
            if (MarkIfExistsJournalUniqueId != -1)
            {
                int lastIndex = journals.GetCount() - 1;
                for (int j = 0; j <= lastIndex; j++)
                {
                    if (journals.GetJournal(j).GetUniqueId() == MarkIfExistsJournalUniqueId)
                    {
                        this.JournalIdStrMvComboBox.ItemIndex = j;
                        journalFound = true;
                        break;
                    }
                }
            }
            if (!journalFound)
            {
                int lastIndex = journals.GetCount() - 1;
                for (int j = 0; j <= lastIndex; j++)
                {
                    // The C# string == comparison is ordinal, so the match is case-sensitive.
                    if (journals.GetJournal(j).GetJournalId() == MarkIfExistsJournalId)
                    {
                        this.JournalIdStrMvComboBox.ItemIndex = j;
                        break;
                    }
                }
            }
        }

        internal void SetCompanyName([In] string Value)
        {
            this.CompanyNameEdit.Text = Value;
        }

        internal void SetJournalEntryDate([In, TDate] Borland.Delphi.TDateTime Value)
        {
            this.JournalEntryDateMvEdit.Value = Value;
        }

        public void StopEditing()
        {
            this.View.StopEditing();
        }

        public void UpdateFrame(object MainFrame, int JournalEntryUniqueId)
        {
        }

        /// <summary>
        /// Checks the date only when the main frame's entry has unique id -1, which this code
        /// treats as not yet saved, so existing entries always pass. The range here is the main
        /// frame's Year, not the latest financial year that Clear uses or the period lookup that
        /// the post-exit handler uses.
        /// </summary>
        public bool Validate()
        {
            if (((TJournalEntryFormMainFrame)this.FMainFrame).JournalEntry.GetUniqueId() == -1)
            {
                if (this.JournalEntryDateMvEdit.Value == 0.0)
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.INF_MSG, 0x9db, Borland.Delphi.Units.System._(typeof(AccountsManagerUIStrings), "AccountsManagerUIStrings:JournalEntryDateNotValidStr"), "", "");
                    return false;
                }
                if (this.FDoValidateDate && ((this.JournalEntryDateMvEdit.Value < ((TJournalEntryFormMainFrame)this.FMainFrame).Year.GetBeginDate()) || (this.JournalEntryDateMvEdit.Value > ((TJournalEntryFormMainFrame)this.FMainFrame).Year.GetEndDate())))
                {
                    TMEPMessages.ErrMsg(TErrMsgKind.INF_MSG, 0x9de, Borland.Delphi.Units.System._(typeof(AccountsManagerUIStrings), "AccountsManagerUIStrings:JournalEntryDateNotInLastFinancialYear"), "", "");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Public wrappers over the Get and Set methods. Browsable(false) hides them from the
        /// designer.
        /// </summary>
        [Browsable(false), TDate]
        public Borland.Delphi.TDateTime JournalEntryDate
        {
            [return: TDate]
            get
            {
                return this.GetJournalEntryDate();
            }
            [param: In, TDate]
            set
            {
                this.SetJournalEntryDate(value);
            }
        }

        [Browsable(false)]
        public bool DoValidateDate
        {
            get
            {
                return this.FDoValidateDate;
            }
            set
            {
                this.FDoValidateDate = value;
            }
        }

        [Browsable(false)]
        public string JournalEntryId
        {
            get
            {
                return this.GetJournalEntryId();
            }
        }

        [Browsable(false)]
        public string JournalEntryText
        {
            get
            {
                return this.GetJournalEntryText();
            }
        }

        /// <summary>
        /// Both read the Journals entry at the combo's current index, through GetJournalId and
        /// GetJournalUniqueId.
        /// </summary>
        [Browsable(false)]
        public string JournalId
        {
            get
            {
                return this.GetJournalId();
            }
        }

        [Browsable(false)]
        public int JournalUniqueId
        {
            get
            {
                return this.GetJournalUniqueId();
            }
        }

        /// <summary>
        /// Write-only. Its value goes into the plain company edit, which is not bound to the model.
        /// </summary>
        [Browsable(false)]
        public string CompanyName
        {
            [param: In]
            set
            {
                this.SetCompanyName(value);
            }
        }
    }
}
