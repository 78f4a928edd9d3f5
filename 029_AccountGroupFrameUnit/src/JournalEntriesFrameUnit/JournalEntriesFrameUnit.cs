/*
 * Shows the ledger entries of one journal entry in a list view, totals their debit and credit
 * amounts, and can print the same rows as a report. Assigning AccountsManager or a new
 * JournalEntryUniqueId runs Populate, which loads the journal entry, its journal and its ledger
 * entries from the manager. It fills TJournalEntryListItem rows, sums the amounts, sorts the rows
 * and raises the active-ledger-entry callback. The item-class hook set in the constructor makes
 * each added item a TJournalEntryListItem, and the casts in sorting, selection and printing rely
 * on it. Column widths are read from settings by Init and written back in Destroy when
 * KeyToRegistry is set.
 */
using Borland.Delphi;
namespace JournalEntriesFrameUnit
{
    [Borland.Delphi.TUnitNameAttribute("JournalEntriesFrameUnit")]
    public class TJournalEntriesFrame : Borland.Vcl.TFrame
    {
        public Borland.Vcl.TGroupBox JournalEntriesGroupBox;
        /// <summary>
        /// Uses the frame's own TListView subclass, which exposes set_OnCreateItemClass so the
        /// constructor can install CreateItemClass before any row is added.
        /// </summary>
        public JournalEntriesFrameUnit.TListView ListView;
        public Borland.Vcl.TPanel BottomPanel;
        public Borland.Vcl.TLabel SumDebitLabel;
        public Borland.Vcl.TLabel CreditLabel;
        public Borland.Vcl.TLabel SumDebitValueLabel;
        public Borland.Vcl.TLabel SumCreditValueLabel;
        public Borland.Vcl.TButton PreviewButton;
        /// <summary>
        /// Assigned only in the branch of Populate that loads data. It is passed to the report,
        /// which prints nothing in its body while this is null.
        /// </summary>
        internal AccountsManagerInterfaceUnit.IJournalEntry FJournalEntry;
        /// <summary>
        /// -1 means no journal entry; Populate loads rows only for values above -1.
        /// </summary>
        internal int FJournalEntryUniqueId;
        internal AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
        /// <summary>
        /// Holds a single callback, not a list of handlers; the event accessors below replace it
        /// rather than add to it.
        /// </summary>
        internal TActiveLedgerEntryChange FActiveLedgerEntryChange;
        /// <summary>
        /// The debit total sums the positive amounts. The credit total is kept as a positive
        /// magnitude, for example amounts -40 and -60 give 100.
        /// </summary>
        internal Borland.Delphi.Currency FSumDebitValue;
        internal Borland.Delphi.Currency FSumCreditValue;
        internal DataProviderInterfaceUnit.IDataProvider FDataProvider;
        /// <summary>
        /// When null or empty, Init and Destroy skip reading and writing column widths.
        /// </summary>
        internal string FKeyToRegistry;
        /// <summary>
        /// Hands the report the list view itself, so the report prints the rows in the list's
        /// current sorted order. The button is enabled only while a data provider is set, as
        /// SetDataProvider decides.
        /// </summary>
        public void PreviewButtonClick(object Sender)
        {
            JournalEntriesFrameUnit.TJournalEntriesFrameReport report = new JournalEntriesFrameUnit.TJournalEntriesFrameReport(FDataProvider, JournalEntriesGroupBox.Caption, SumDebitLabel.Caption, CreditLabel.Caption, FSumDebitValue, FSumCreditValue, FJournalEntry, ListView);
            ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(report);
        }

        /// <summary>
        /// Sorts rows by GetOrderNumberWithinJournalEntry in ascending order; for example, numbers
        /// 3 and 1 give Compare = 1, so the second item goes first. Equal numbers give 0. The casts
        /// hold because CreateItemClass makes every row a TJournalEntryListItem.
        /// </summary>
        public void ListViewCompare(object Sender, Borland.Vcl.TListItem Item1, Borland.Vcl.TListItem Item2, object Data, ref int Compare)
        {
            JournalEntriesFrameUnit.TJournalEntryListItem journalEntryListItem1 = (JournalEntriesFrameUnit.TJournalEntryListItem)Item1;
            JournalEntriesFrameUnit.TJournalEntryListItem journalEntryListItem2 = (JournalEntriesFrameUnit.TJournalEntryListItem)Item2;
            if (journalEntryListItem1.LedgerEntry.GetOrderNumberWithinJournalEntry() < journalEntryListItem2.LedgerEntry.GetOrderNumberWithinJournalEntry())
                Compare = -1;
            else if (journalEntryListItem1.LedgerEntry.GetOrderNumberWithinJournalEntry() > journalEntryListItem2.LedgerEntry.GetOrderNumberWithinJournalEntry())
                Compare = 1;
            else
                Compare = 0;
        }

        /// <summary>
        /// Returns null when ItemIndex is -1, that is, when no row is selected. Otherwise it
        /// returns the ledger entry of the focused row.
        /// </summary>
        internal AccountsManagerInterfaceUnit.ILedgerEntry GetActiveLedgerEntry()
        {
            AccountsManagerInterfaceUnit.ILedgerEntry result = null;
            if (ListView.ItemIndex >= 0)
                result = ((JournalEntriesFrameUnit.TJournalEntryListItem)ListView.ItemFocused).LedgerEntry;
            return result;
        }

        /// <summary>
        /// Repopulates only when the id changes, so assigning the current id again does not reload.
        /// Setting -1 clears the list through Populate's empty branch.
        /// </summary>
        internal void SetJournalEntryUniqueId(int Value)
        {
            if (FJournalEntryUniqueId != Value)
            {
                FJournalEntryUniqueId = Value;
                Populate();
            }

        }

        /// <summary>
        /// Same rule as the id setter: the list is rebuilt only on a change, and null leads
        /// Populate into its empty branch.
        /// </summary>
        internal void SetAccountsManager(AccountsManagerInterfaceUnit.IAccountsManager Value)
        {
            if (FAccountsManager != Value)
            {
                FAccountsManager = Value;
                Populate();
            }

        }

        /// <summary>
        /// Unlike the other setters, this one does not repopulate, because the data provider is
        /// used only by the preview report.
        /// </summary>
        internal void SetDataProvider(DataProviderInterfaceUnit.IDataProvider Value)
        {
            FDataProvider = Value;
            PreviewButton.Enabled = FDataProvider != null;
        }

        /// <summary>
        /// Called by the list view whenever it creates an item, so Items.Add in Populate returns a
        /// TJournalEntryListItem.
        /// </summary>
        protected internal void CreateItemClass(Borland.Vcl.TCustomListView Sender, ref Borland.Vcl.TListItem.MetaClass ItemClass)
        {
            ItemClass = JournalEntriesFrameUnit.TJournalEntryListItem.MetaClass.Instance;
        }

        /// <summary>
        /// Invoked at the end of every Populate, so a listener can re-read ActiveLedgerEntry after
        /// the rows were rebuilt.
        /// </summary>
        protected internal virtual void DoActiveLedgerEntryChange()
        {
            if (FActiveLedgerEntryChange != null)
                FActiveLedgerEntryChange(this);
        }

        /// <summary>
        /// Rebuilds the whole list from the accounts manager. It needs both a manager and an id
        /// above -1, and otherwise shows zero totals and the empty header.
        /// </summary>
        protected internal void Populate()
        {
            AccountsManagerInterfaceUnit.IAccountQuery query = default(AccountsManagerInterfaceUnit.IAccountQuery);
            AccountsManagerInterfaceUnit.IAccountList accountList = default(AccountsManagerInterfaceUnit.IAccountList);
            // Totals are reset before the branch, so after the empty branch the report also
            // receives zeros.
            FSumDebitValue = (Borland.Delphi.Currency)0.0;
            FSumCreditValue = (Borland.Delphi.Currency)0.0;
            // BeginUpdate and EndUpdate bracket all item changes, and the finally block ends the
            // update even when a manager call throws.
            ListView.Items.BeginUpdate();
            {
                try
                {
                    ListView.Items.Clear();
                    if (FAccountsManager != null && FJournalEntryUniqueId > -1)
                    {
                        AccountsManagerInterfaceUnit.IJournalEntryQuery journalEntryQuery = FAccountsManager.NewJournalEntryQuery();
                        journalEntryQuery.SetJournalEntryUniqueId(FJournalEntryUniqueId);
                        AccountsManagerInterfaceUnit.IJournalEntryList journalEntryList = FAccountsManager.GetJournalEntryList(journalEntryQuery);
                        // Only the first result, at index 0, is read from the list returned by the
                        // unique-id query.
                        FJournalEntry = journalEntryList.GetJournalEntry(0);
                        AccountsManagerInterfaceUnit.IJournalQuery journalQuery = FAccountsManager.NewJournalQuery();
                        // The journal is looked up only for the journal id shown in the group box
                        // caption.
                        journalQuery.SetJournalUniqueId(FJournalEntry.GetJournalUniqueId());
                        AccountsManagerInterfaceUnit.IJournalList journalList = FAccountsManager.GetJournalList(journalQuery);
                        AccountsManagerInterfaceUnit.ILedgerEntryQuery ledgerEntryquery = FAccountsManager.NewLedgerEntryQuery();
                        ledgerEntryquery.SetJournalEntryUniqueId(FJournalEntryUniqueId);
                        AccountsManagerInterfaceUnit.ILedgerEntryList ledgerEntryList = FAccountsManager.GetLedgerEntryList(ledgerEntryquery);
                        // Counted loop: endIndex is raised by one so the do-while stops after the
                        // last entry, and the if skips the loop when the list is empty. For a
                        // count of 3, endIndex goes from 2 to 3 and index takes the values 0, 1
                        // and 2.
                        int firstIndex = 0;
                        int endIndex = ledgerEntryList.GetCount() - 1;
                        int index = firstIndex;
                        if (endIndex >= index)
                        {
                            endIndex++;
                            do
                            {
                                // Runs one account query per ledger entry to find the account that
                                // the entry posts to; only the first account returned is used.
                                query = FAccountsManager.NewAccountQuery();
                                query.SetAccountUniqueId(ledgerEntryList.GetLedgerEntry(index).GetAccountUniqueId());
                                accountList = FAccountsManager.GetAccountList(query);
                                JournalEntriesFrameUnit.TJournalEntryListItem journalEntryListItem = (JournalEntriesFrameUnit.TJournalEntryListItem)ListView.Items.Add();
                                // Account is set before LedgerEntry. UpdateSubItems fills the
                                // columns only once both are set, so the sub-items are completed
                                // by the second assignment.
                                journalEntryListItem.Account = accountList.GetAccount(0);
                                journalEntryListItem.LedgerEntry = ledgerEntryList.GetLedgerEntry(index);
                                // Positive amounts add to debit; zero and negative amounts are
                                // subtracted into credit. For example, amounts 100, -40 and -60
                                // give debit 100 and credit 0 + 40 + 60 = 100, and a zero amount
                                // changes neither total.
                                if (ledgerEntryList.GetLedgerEntry(index).GetAmount() > (Borland.Delphi.Currency)0.0)
                                    FSumDebitValue = FSumDebitValue + ledgerEntryList.GetLedgerEntry(index).GetAmount();
                                else
                                    FSumCreditValue = FSumCreditValue - ledgerEntryList.GetLedgerEntry(index).GetAmount();
                                index = index + 1;
                            }
                            while (index != endIndex);
                        }

                        // Both totals are shown through TCyveviaFormatting.FormatNumber with two
                        // decimal places, the same format the rows use for their amount columns.
                        SumDebitValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double)FSumDebitValue, true, 2, 2, true, false);
                        SumCreditValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double)FSumCreditValue, true, 2, 2, true, false);
                        // The header comes from a resource format string filled with the journal
                        // id, the journal entry id and the entry text, padded with one space on
                        // each side. The report trims this padding again.
                        JournalEntriesGroupBox.Caption = " " + Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:JournalEntryListHeader"), new object[] { journalList.GetJournal(0).GetJournalId(), FJournalEntry.GetJournalEntryId(), FJournalEntry.GetJournalEntryText() }) + " ";
                        // Sorting happens once, after all rows are added, rather than on each Add.
                        ListView.CustomSort(null, 0);
                    }
                    else
                    {
                        // The empty state formats literal zeros with the same call, so the labels
                        // look the same as zero totals.
                        SumDebitValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(0.0, true, 2, 2, true, false);
                        SumCreditValueLabel.Caption = CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber(0.0, true, 2, 2, true, false);
                        JournalEntriesGroupBox.Caption = " " + Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:JournalEntryListHeaderEmpty") + " ";
                    }

                }

                finally
                {
                    ListView.Items.EndUpdate();
                }
            }
            // Raised after EndUpdate and on both branches, so listeners run once the list is
            // complete.
            DoActiveLedgerEntryChange();
        }

        /// <summary>
        /// The id is set to -1 before the first Populate, so the frame starts in the empty state.
        /// The item-class hook is installed before Populate, so any item later added is a
        /// TJournalEntryListItem.
        /// </summary>
        public TJournalEntriesFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            FJournalEntry = null;
            FJournalEntryUniqueId = -1;
            ListView.set_OnCreateItemClass(CreateItemClass);
            Populate();
        }

        /// <summary>
        /// Guarded by Disposed_, so repeated calls do nothing. Column widths are saved before
        /// base.Destroy, while the columns still exist, and only when a key is set and the
        /// component is not in design state. Column 2, for example, is written under the value name
        /// "JournalEntryStringGrid2".
        /// </summary>
        public override void Destroy()
        {
            int index, endIndex;
            if (!Disposed_)
            {
                if (!string.IsNullOrEmpty(FKeyToRegistry) && (Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
                {
                    JournalEntriesFrameUnit.TListView listView = ListView;
                    int firstIndex = 0;
                    endIndex = listView.Columns.Count - 1;
                    index = firstIndex;
                    if (endIndex >= index)
                    {
                        endIndex++;
                        do
                        {
                            CYVEVIASettingsUnit.TMEPSettings.GetInstance().WriteInteger(FKeyToRegistry, "JournalEntryStringGrid" + Borland.Vcl.Units.SysUtils.IntToStr(index), listView.Columns.get_Items(index).Width, false);
                            index++;
                        }
                        while (index != endIndex);
                    }

                }

                base.Destroy();
                Disposed_ = true;
            }

        }

        /// <summary>
        /// Loads saved widths for each column, using the current width as the default when no value
        /// is stored. KeyToRegistry must be set before this call, or nothing is read.
        /// </summary>
        public void Init()
        {
            int index, endIndex;
            JournalEntriesFrameUnit.TListView listView = ListView;
            if (!string.IsNullOrEmpty(FKeyToRegistry))
            {
                int firstIndex = 0;
                endIndex = listView.Columns.Count - 1;
                index = firstIndex;
                if (endIndex >= index)
                {
                    endIndex++;
                    do
                    {
                        listView.Columns.get_Items(index).Width = CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadInteger(FKeyToRegistry, "JournalEntryStringGrid" + Borland.Vcl.Units.SysUtils.IntToStr(index), listView.Columns.get_Items(index).Width, false);
                        index++;
                    }
                    while (index != endIndex);
                }

            }

        }
        /// <summary>
        /// Hidden from the designer; assigning a different manager rebuilds the list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager
        {
            get
            {
                return FAccountsManager;
            }

            set
            {
                SetAccountsManager(value);
            }
        }
        /// <summary>
        /// Hidden from the designer; assigning a different id rebuilds the list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int JournalEntryUniqueId
        {
            get
            {
                return FJournalEntryUniqueId;
            }

            set
            {
                SetJournalEntryUniqueId(value);
            }
        }
        /// <summary>
        /// Read-only view of the selected row's ledger entry, which is null when nothing is
        /// selected.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.ILedgerEntry ActiveLedgerEntry
        {
            get
            {
                return GetActiveLedgerEntry();
            }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TActiveLedgerEntryChange get_OnActiveLedgerEntryChange()
        {
            return FActiveLedgerEntryChange;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnActiveLedgerEntryChange(TActiveLedgerEntryChange Value)
        {
            FActiveLedgerEntryChange = Value;
        }
        /// <summary>
        /// Adding a handler replaces any existing one. Removing clears the field only if the given
        /// delegate is the one stored.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TActiveLedgerEntryChange OnActiveLedgerEntryChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnActiveLedgerEntryChange(value);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (FActiveLedgerEntryChange == value)
                    set_OnActiveLedgerEntryChange(null);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public DataProviderInterfaceUnit.IDataProvider DataProvider
        {
            get
            {
                return FDataProvider;
            }

            set
            {
                SetDataProvider(value);
            }
        }
        /// <summary>
        /// The setter only stores the key and does not load widths; Init must be called afterwards.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string KeyToRegistry
        {
            get
            {
                return FKeyToRegistry;
            }

            set
            {
                FKeyToRegistry = value;
            }
        }
    }

    [Borland.Delphi.TUnitNameAttribute("JournalEntriesFrameUnit")]
    public partial class TJournalEntryListItem : Borland.Vcl.TListItem
    {
        /// <summary>
        /// A list row that keeps the ledger entry and its account, so sorting, selection and the
        /// report can read typed data instead of caption text.
        /// </summary>
        internal AccountsManagerInterfaceUnit.ILedgerEntry FLedgerEntry;
        internal AccountsManagerInterfaceUnit.IAccount FAccount;
        /// <summary>
        /// The caption becomes the account's AccountId, read back through the Account property
        /// right after FAccount is assigned; the sub-items are then rebuilt.
        /// </summary>
        internal void SetAccount(AccountsManagerInterfaceUnit.IAccount Value)
        {
            if (FAccount != Value)
            {
                FAccount = Value;
                Caption = Account.AccountId;
                UpdateSubItems();
            }

        }

        /// <summary>
        /// Changing the ledger entry rebuilds the sub-items but leaves the caption unchanged.
        /// </summary>
        internal void SetLedgerEntry(AccountsManagerInterfaceUnit.ILedgerEntry Value)
        {
            if (FLedgerEntry != Value)
            {
                FLedgerEntry = Value;
                UpdateSubItems();
            }

        }

        /// <summary>
        /// Clears the sub-items, then adds four columns: account name, ledger entry text, debit and
        /// credit. At most one amount column is filled: an amount of -25.5 leaves debit blank and
        /// shows 25.50 as credit, and an amount of 0 leaves both blank.
        /// </summary>
        internal void UpdateSubItems()
        {
            SubItems.Clear();
            // While either the account or the ledger entry is still null, the row keeps no
            // sub-items.
            if (FAccount != null && FLedgerEntry != null)
            {
                SubItems.Add(FAccount.GetAccountName());
                SubItems.Add(FLedgerEntry.GetLedgerEntryText());
                SubItems.Add(Borland.Vcl.Units.StrUtils.IfThen(FLedgerEntry.GetAmount() > (Borland.Delphi.Currency)0.0, CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double)FLedgerEntry.GetAmount(), true, 2, 2, true, false), ""));
                SubItems.Add(Borland.Vcl.Units.StrUtils.IfThen(FLedgerEntry.GetAmount() < (Borland.Delphi.Currency)0.0, CyveviaFormattingUnit.TCyveviaFormatting.FormatNumber((double)-FLedgerEntry.GetAmount(), true, 2, 2, true, false), ""));
            }

        }
        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.IAccount Account
        {
            get
            {
                return FAccount;
            }

            set
            {
                SetAccount(value);
            }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.ILedgerEntry LedgerEntry
        {
            get
            {
                return FLedgerEntry;
            }

            set
            {
                SetLedgerEntry(value);
            }
        }

        public TJournalEntryListItem(Borland.Vcl.TListItems AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Redeclares the inherited OnCreateItemClass as get and set methods, which the frame uses to
    /// install its item class.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("JournalEntriesFrameUnit")]
    public class TListView : Borland.Vcl.TListView
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TLVCreateItemClassEvent get_OnCreateItemClass()
        {
            return base.OnCreateItemClass;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnCreateItemClass(Borland.Vcl.TLVCreateItemClassEvent Value)
        {
            base.OnCreateItemClass = Value;
        }

        public TListView(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
    }

    /// <summary>
    /// Prints the frame's journal entry as a page header, a date, a table of rows taken from the
    /// frame's list view, and a totals line. The captions and totals are the values captured when
    /// the report was built.
    /// </summary>
    internal class TJournalEntriesFrameReport : AlreVia.TCyveviaReport
    {
        internal string FCaption;

        internal string FSumDebit;

        internal string FSumCredit;

        internal Borland.Delphi.Currency FSumDebitValue;

        internal Borland.Delphi.Currency FSumCreditValue;

        internal AccountsManagerInterfaceUnit.IJournalEntry FJournalEntry;

        internal JournalEntriesFrameUnit.TListView FListView;

        /// <summary>
        /// Copies the captions, totals, journal entry and list view reference, and sets all four
        /// default user margins to 20.0.
        /// </summary>
        public TJournalEntriesFrameReport(DataProviderInterfaceUnit.IDataProvider DataProvider, string Caption, string SumDebit, string SumCredit, Borland.Delphi.Currency SumDebitValue, Borland.Delphi.Currency SumCreditValue, AccountsManagerInterfaceUnit.IJournalEntry JournalEntry, JournalEntriesFrameUnit.TListView ListView) : base(DataProvider, Caption)
        {
            FCaption = Caption;
            FSumDebit = SumDebit;
            FSumDebitValue = SumDebitValue;
            FSumCredit = SumCredit;
            FSumCreditValue = SumCreditValue;
            FJournalEntry = JournalEntry;
            FListView = ListView;
            DefaultUserTopMargin = 20.0;
            DefaultUserBottomMargin = 20.0;
            DefaultUserLeftMargin = 20.0;
            DefaultUserRightMargin = 20.0;
        }

        /// <summary>
        /// Prints the trimmed caption in style "H2". The rows that follow put the address fields
        /// "name", "ssn" and "financial-year" at the left, with the print date and time and the
        /// page number at the right margin. The date-time format object is freed in the finally
        /// block.
        /// </summary>
        public override void Header(int aPage)
        {
            FormatListUnit.TFormatDateTime formatDateTime = new FormatListUnit.TFormatDateTime(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:PrintTimeFormat"), FormatListUnit.TFormatDateTime.CreateNoId.NoId);
            {
                try
                {
                    LongTextPrint(Borland.Vcl.Units.SysUtils.Trim(FCaption), 0.0, GlueToRightMargin(), "H2");
                    NewRow();
                    TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("name"), 0.0, "BM", ReportTypesUnit.TTabAlignment.taLeft, false, -1.0, null);
                    DateTimePrint(GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight, formatDateTime, null);
                    NewRow();
                    TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("ssn"), 0.0, "BM", ReportTypesUnit.TTabAlignment.taLeft, false, -1.0, null);
                    PageNumberPrint("%P (%T)", GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight, null);
                    NewRow();
                    TextFieldPrint(new NaNorteRen.TNaCyveviaAddress("financial-year"), 0.0, "BM", ReportTypesUnit.TTabAlignment.taLeft, false, -1.0, null);
                    NewRow();
                }

                finally
                {
                    formatDateTime.Free();
                }
            }
        }

        /// <summary>
        /// Prints nothing when the journal entry or the list view is missing. Otherwise it prints
        /// the entry date and then a heading row with columns at x 0, 20 and 80. The debit and
        /// credit columns are right-aligned at the right margin minus 25 and at the right margin.
        /// </summary>
        public override void Body()
        {
            if (FJournalEntry == null || FListView == null)
                return;
            TextPrint(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:JournalEntryDateHeader"), 0.0, "BM", ReportTypesUnit.TTabAlignment.taLeft);
            NewRow();
            TextPrint(Borland.Vcl.Units.SysUtils.DateToStr(FJournalEntry.GetJournalEntryDate()), 0.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
            NewRow();
            NewRow();
            TextPrint(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:AccountIdHeader"), 0.0, "BM", ReportTypesUnit.TTabAlignment.taLeft);
            TextPrint(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:AccountNameHeader"), 20.0, "BM", ReportTypesUnit.TTabAlignment.taLeft);
            TextPrint(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:LedgerEntryTextHeader"), 80.0, "BM", ReportTypesUnit.TTabAlignment.taLeft);
            TextPrint(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:LedgerEntryDebitHeader"), GlueToRightMargin() - 25.0, "BM", ReportTypesUnit.TTabAlignment.taRight);
            TextPrint(Borland.Delphi.Units.System.LoadResString(typeof(JournalEntriesFrameUnit.Units.JournalEntriesFrameUnit), "JournalEntriesFrameUnit:LedgerEntryCreditHeader"), GlueToRightMargin(), "BM", ReportTypesUnit.TTabAlignment.taRight);
            NewRow();
            // The number format shared by every row and by the totals line has exactly two
            // decimals; it is freed at the end of Body.
            FormatListUnit.TFormatFloat formatFloat = new FormatListUnit.TFormatFloat("");
            formatFloat.MaxDec = 2;
            formatFloat.MinDec = 2;
            formatFloat.ShowThousandOptions = CyveviaFormattingUnit.TShowThousandOptions.stoDefault;
            int firstIndex = 0;
            // Walks the items in the list view's current order, using the same counted-loop
            // pattern as Populate.
            int endIndex = FListView.Items.Count - 1;
            int index = firstIndex;
            if (endIndex >= index)
            {
                endIndex++;
                do
                {
                    JournalEntriesFrameUnit.TJournalEntryListItem journalEntryListItem = (JournalEntriesFrameUnit.TJournalEntryListItem)FListView.Items[index];
                    // The account name is split for the band from 20 to 75, and the ledger text
                    // for the band from 80 to the right margin minus 50. The first piece of each
                    // goes on the main row, and the other pieces go on the continuation rows
                    // below.
                    MemoTextSplitUnit.TMemoLines accountNameLines = LongTextSplit(Borland.Vcl.Units.SysUtils.Trim(journalEntryListItem.Account.GetAccountName()), 20.0, 75.0, "NM", false);
                    MemoTextSplitUnit.TMemoLines ledgerEntryTextLines = LongTextSplit(Borland.Vcl.Units.SysUtils.Trim(journalEntryListItem.LedgerEntry.GetLedgerEntryText()), 80.0, GlueToRightMargin() - 50, "NM", false);
                    TextPrint(journalEntryListItem.Account.AccountId, 0.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                    // Prints the first piece only when a first line exists and its first element
                    // is a TMemoText; an empty name leaves the cell unprinted.
                    if (accountNameLines.Count > 0 && accountNameLines[0].Count > 0 && accountNameLines[0][0] is MemoTextSplitUnit.TMemoText)
                        TextPrint(Borland.Vcl.Units.SysUtils.Trim((accountNameLines[0][0] as MemoTextSplitUnit.TMemoText).Text), 20.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                    if (ledgerEntryTextLines.Count > 0 && ledgerEntryTextLines[0].Count > 0 && ledgerEntryTextLines[0][0] is MemoTextSplitUnit.TMemoText)
                        TextPrint(Borland.Vcl.Units.SysUtils.Trim((ledgerEntryTextLines[0][0] as MemoTextSplitUnit.TMemoText).Text), 80.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                    // Positive amounts go to the debit column. Anything else prints its negation
                    // in the credit column, so a zero amount shows 0.00 as credit here, while the
                    // list view leaves both cells blank.
                    if (journalEntryListItem.LedgerEntry.GetAmount() > (Borland.Delphi.Currency)0.0)
                    {
                        NumberPrint((double)journalEntryListItem.LedgerEntry.GetAmount(), GlueToRightMargin() - 25.0, "NM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
                        TextPrint("", GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight);
                    }
                    else
                    {
                        TextPrint("", GlueToRightMargin() - 25.0, "NM", ReportTypesUnit.TTabAlignment.taRight);
                        NumberPrint((double)-journalEntryListItem.LedgerEntry.GetAmount(), GlueToRightMargin(), "NM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
                    }

                    NewRow();
                    int lineCount = Borland.Vcl.Units.Math.Max(accountNameLines.Count, ledgerEntryTextLines.Count);
                    int firstLine = 1;
                    int endLine = lineCount - 1;
                    int line = firstLine;
                    if (endLine >= line)
                    {
                        endLine++;
                        do
                        {
                            TextPrint("", 0.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                            if (line < accountNameLines.Count)
                                TextPrint(Borland.Vcl.Units.SysUtils.Trim(accountNameLines[line].JustGetText()), 20.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                            else
                                TextPrint("", 20.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                            if (line < ledgerEntryTextLines.Count)
                                TextPrint(Borland.Vcl.Units.SysUtils.Trim(ledgerEntryTextLines[line].JustGetText()), 80.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                            else
                                TextPrint("", 80.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
                            NewRow();
                            line = line + 1;
                        }
                        while (line != endLine);
                    }

                    // FreeAndNil takes an object variable by reference, so each split is passed
                    // through an object local and cast back, which leaves the typed variable null.
                    object accountNameObject = accountNameLines;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref accountNameObject);
                    accountNameLines = accountNameObject as MemoTextSplitUnit.TMemoLines;
                    object ledgerEntryTextObject = ledgerEntryTextLines;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref ledgerEntryTextObject);
                    ledgerEntryTextLines = ledgerEntryTextObject as MemoTextSplitUnit.TMemoLines;
                    index = index + 1;
                }
                while (index != endIndex);
            }

            // The totals row leaves the first three cells blank and prints both sums in bold under
            // the debit and credit columns.
            TextPrint("", 0.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
            TextPrint("", 20.0, "NM", ReportTypesUnit.TTabAlignment.taLeft);
            TextPrint("", 90.0, "BM", ReportTypesUnit.TTabAlignment.taLeft);
            NumberPrint((double)FSumDebitValue, GlueToRightMargin() - 25.0, "BM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
            NumberPrint((double)FSumCreditValue, GlueToRightMargin(), "BM", ReportTypesUnit.TTabAlignment.taRight, formatFloat);
            NewRow();
            formatFloat.Free();
        }

        /// <summary>
        /// Adds nothing beyond the base report's footer.
        /// </summary>
        public override void Footer(int aPage)
        {
            base.Footer(aPage);
        }
    }
}
