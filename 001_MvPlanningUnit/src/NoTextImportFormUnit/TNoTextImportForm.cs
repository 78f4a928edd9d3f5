/*
 * Implements a dialog that imports account numbers, account names and closing balances for up to
 * ten financial years from a delimited text file. Loading the file guesses the field and decimal
 * separators, drops blank and short rows, and pre-assigns the first columns. The result is shown
 * in a virtual list view whose column headers pick what each column imports. On import, financial
 * years are topped up if needed, and a chain of progress-dialog processes is queued and run. These
 * processes reset old balances, write accounts, write balances and restore years with no column.
 * Account-manager observers are stopped for the whole run.
 */
using System;

namespace NoTextImportFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("NoTextImportFormUnit")]
    public partial class TNoTextImportForm : Borland.Vcl.TForm
        {
        public Borland.Vcl.TOpenDialog OpenDialog;
        public Borland.Vcl.TPanel EmbeddedHelpPanel;
        public Borland.Vcl.TLabel EmbeddedHelpLabel;
        public Borland.Vcl.TBevel EmbeddedHelpBevel;
        public Borland.Vcl.TLabel EmbeddedHelpHeaderLabel;
        public Borland.Vcl.TPanel EmbeddedHelpImagePanel;
        public Borland.Vcl.TImage EmbeddedHelpImage;
        public Borland.Vcl.TLabel Label6;
        public Borland.Vcl.TPanel Panel2;
        public Borland.Vcl.TButton ImportButton;
        public Borland.Vcl.TButton CancelButton;
        public Borland.Vcl.TBevel Bevel1;
        public Borland.Vcl.TPanel Panel1;
        public Borland.Vcl.TListView ListView;
        public Borland.Vcl.TPanel Panel5;
        public Borland.Vcl.TLabel Label10;
        public Borland.Vcl.TLabel Label4;
        public Borland.Vcl.TSpeedButton OpenButton;
        public Borland.Vcl.TLabel Label5;
        public Borland.Vcl.TLabel Label7;
        public Borland.Vcl.TEdit FileNameEdit;
        public Borland.Vcl.TCheckBox OemCheckBox;
        public Borland.Vcl.TComboBox FieldSeparatorComboBox;
        public Borland.Vcl.TLabel OtherFieldSeparatorLabel;
        public Borland.Vcl.TImageList AdjustLineHeightImageList;
        public Borland.Vcl.TEdit OtherFieldSeparatorEdit;
        public Borland.Vcl.TButton AccountGroupingButton;
        public Borland.Vcl.TSpeedButton ShowWarningsButton;
        public Borland.Vcl.TRadioButton KommaRadioButton;
        public Borland.Vcl.TRadioButton PunktumRadioButton;
        public Borland.Vcl.TLabel Label1;
        public Borland.Vcl.TPopupMenu ImportColumnMenu;
        public Borland.Vcl.TPanel SkipFirstPanel;
        public Borland.Vcl.TEdit SkipFirstEdit;
        public Borland.Vcl.TUpDown SkipFirstUpDown;
        /// <summary>
        /// Parsed file content: one entry per kept line. An indexer with one argument gives a
        /// line's field count, and one with two arguments gives a field. Every list, warning and
        /// import step reads rows from here by position.
        /// </summary>
        internal SeparatedStringList.TSeparatedStringList FData;
        internal BaseAppStorageUnit.TBaseAppStorageUnit FAppStorageUnit;
        internal  AccountsManagerInterfaceUnit.IAccountsManager FAccountsManager;
        internal AccountsManagerInterfaceUnit.IFinancialYearList FFinancialYears;
        internal AccountsManagerInterfaceUnit.IAccountQuery FAccountQuery;
        internal AccountsManagerInterfaceUnit.IAccountList FAccountList;
        internal AccountsManagerInterfaceUnit.IBalanceQuery FBalanceQuery;
        internal AccountsManagerInterfaceUnit.IBalanceList FBalanceList;
        /// <summary>
        /// Journal-entry information captured before the import runs and written back after it. It
        /// is only used when at least one year column is chosen.
        /// </summary>
        internal Borland.Vcl.TList FJournalInfoList;
        /// <summary>
        /// Raw text of lines removed while loading because they had too few fields. It is shown in
        /// the warnings dialog.
        /// </summary>
        internal Borland.Vcl.TStringList FDeletedRows;
        /// <summary>
        /// Validation messages gathered by SetImportColumnKind. LoadFromFile clears it, but each
        /// later column assignment only appends to it.
        /// </summary>
        internal Borland.Vcl.TStringList FWarningMessages;
        /// <summary>
        /// Account numbers, after leading zeros are removed, that occur more than once in the
        /// account column.
        /// </summary>
        internal Borland.Vcl.TStringList FDuplicateAccounts;
        /// <summary>
        /// True while LoadFromFile runs, and from the moment a file is picked until loading starts.
        /// While it is set, changes to the skip-count spinner do not reload the file, and columns
        /// are not auto-fitted one by one.
        /// </summary>
        internal bool FIsLoadingFile;
        /// <summary>
        /// Set when a new file is chosen and cleared after the first warning notice. The notice
        /// pops up once per file, not on every reload.
        /// </summary>
        internal bool FShowWarningMsgDlg;
        /// <summary>
        /// Decimal separator assumed inside the file. TryStrToCurr uses it, and RadioButtonClick
        /// sets it from the comma and period radio buttons.
        /// </summary>
        internal char FDecimalSeparatorInFile;
        internal ProgressDialog.TProgressDialog FProgressDialog;
        internal System.Int32 FNumOfBalanceAccounts;
        /// <summary>
        /// Reentrancy counter. It is non-zero while SkipFirstUpDownChangingEx writes the new value
        /// into the edit, so SkipFirstEditChange does not push that value back into the spinner.
        /// </summary>
        internal System.Int32 FSkipFirstUpDownUpdating;

        #region own methods

        public void AccountGroupingButtonClick(System.Object Sender)
        {
}
        
        /// <summary>
        /// Reloads only when the custom separator is non-blank. A reload with a blank edit would
        /// fall back to tab in GetFieldSeparator.
        /// </summary>
        public void OtherFieldSeparatorEditChange(System.Object Sender)
        {
            if (! System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(OtherFieldSeparatorEdit.Text)))
                LoadFromFile(false, true);
        }
        
        /// <summary>
        /// Lets the user pick a file, starting in the folder of the current name or in the default
        /// import folder. On OK it resets the skip count and reloads with separator detection and
        /// automatic row skipping.
        /// </summary>
        public void OpenButtonClick(System.Object Sender)
        {
            if (! System.String.IsNullOrEmpty(FileNameEdit.Text))
                OpenDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileNameEdit.Text);
            else
                OpenDialog.InitialDir = RePaths.Units.RePaths.GetSIEPath(true);
            OpenDialog.FileName = FileNameEdit.Text;
            if (OpenDialog.Execute())
            {
                // The warning notice should appear for this new file. FIsLoadingFile is raised
                // before the spinner reset so the reset does not start a second load.
                FShowWarningMsgDlg = true;
                FIsLoadingFile = true;
                SkipFirstUpDown.Position = 0;
                FileNameEdit.Text = OpenDialog.FileName;
                LoadFromFile(true, true);
            }
        }
        
        /// <summary>
        /// Checks the column choices and makes sure enough financial years exist. It then asks
        /// before overwriting balances, queues the progress processes in run order and executes
        /// them. ModalResult becomes OK only when the progress dialog succeeds, and every early
        /// return leaves the dialog open.
        /// </summary>
        public void ImportButtonClick(System.Object Sender)
        {
            Borland.Vcl.TStringList MissingDataYears;
            TImportColumnKind ColumnKind;
            ProgressDialog.TProcess Process;

            // Nothing has changed yet, so a missing account column aborts with no side effects.
            if (! IsColumnChoosen(TImportColumnKind.icAccountNo))
                throw new ETextImportException("Kolonne for kontonr må angis!");
            int numberOfPeriods = 0;
            int startPeriod = 0;
            int firstYear = 0;
            MissingDataYears = null;
            // Walks year kinds from oldest to newest. The first chosen one fixes startPeriod and
            // firstYear. Every unchosen year after it, meaning newer than the oldest chosen year,
            // goes into MissingDataYears so its balances can be restored later instead of left
            // reset. numberOfPeriods counts the chosen year columns.
            for (ColumnKind = TImportColumnKind.icAmountPreviousYear9; ColumnKind > TImportColumnKind.icAccountName; ColumnKind--)
            {
                int YearIndex;
                YearIndex = NoTextImportFormUnit.Units.NoTextImportFormUnit.ImportColumnYearIndex[(int)ColumnKind];
                if (IsColumnChoosen(ColumnKind))
                {
                    // startPeriod is the ordinal of the oldest chosen year kind minus two. It is
                    // the number of financial years that must exist to reach back that far, and it
                    // grows by one for each year further back.
                    if (startPeriod == 0)
                        startPeriod = (int)ColumnKind - 2;
                    if (firstYear == 0)
                        firstYear = YearIndex;
                    numberOfPeriods++;
                } else
                if (firstYear > 0)
                {
                    if (MissingDataYears == null)
                    {
                        MissingDataYears = new Borland.Vcl.TStringList();
                    };
                    MissingDataYears.Add(Borland.Vcl.Units.SysUtils.IntToStr(YearIndex));
                };
            }
            // The finally block re-applies every column kind even after an early return. Year
            // captions come from the financial-year list, which the dialog below may have
            // extended.
            try
            {
                // Keeps offering the financial-year dialog until at least startPeriod years exist.
                // Closing that dialog negatively aborts. If years are still missing, a warning
                // follows: Cancel aborts and OK loops again. Example: startPeriod 3 and one
                // existing year asks the user to add two periods, with the plural "r." ending.
                while (startPeriod > ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).FinancialYears.Count)
                {
                    System.String S;
                    S = System.String.Concat("Du må ", Borland.Vcl.Units.StrUtils.IfThen((((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).FinancialYears.Count == 0), "opprette ", "legge til "), NumberToText((startPeriod - ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).FinancialYears.Count)), " regnskapsperiode", Borland.Vcl.Units.StrUtils.IfThen((startPeriod > 1), "r.", "."));
                    if (! UpdateFinancialYearFormUnit.TUpdateFinancialYearForm.ShowDlg(((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).FinancialYears, false, false, S))
                        return;
                    if (startPeriod > ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).FinancialYears.Count)
                    {
                        System.String ErrMessage;
                        ErrMessage = Borland.Vcl.Units.SysUtils.Format(Borland.Vcl.Units.StrUtils.IfThen((startPeriod > 1), "For få perioder ble registrert. Du må registere %s regnskapsperioder", "For få perioder ble registrert. Du må registere %s regnskapsperiode"), new System.Object[] {NumberToText(startPeriod)});
                        if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(ErrMessage, Borland.Vcl.TMsgDlgType.mtWarning, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbOK, Borland.Vcl.TMsgDlgBtn.mbCancel}, 0) == (int)Borland.Vcl.TModalResult.mrCancel)
                            return;
                    };
                };
            } finally
            {
                int i;
                for (i = 0; i < ListView.Columns.Count; i++)
                    SetImportColumnKind(((TImportColumn)ListView.Columns[i]), ((TImportColumn)ListView.Columns[i]).Kind);
            };
            // Loads the most recent years, as many as the larger of startPeriod and the existing
            // count. ImportColumnYearIndex then maps each column kind to a position in this list.
            FFinancialYears = FAccountsManager.GetLastXFinancialYearList(Borland.Vcl.Units.Math.Max(startPeriod, ((AuditStorageUnit.TAuditStorageUnit)FAppStorageUnit).FinancialYears.Count));
            // Asks once, at the first chosen year that already has balances. Yes stops the scan
            // and continues. Any other answer returns before anything is queued.
            for (ColumnKind = TImportColumnKind.icAmountThisYear; ColumnKind <= TImportColumnKind.icAmountPreviousYear9; ColumnKind++)
            {
                if (IsColumnChoosen(ColumnKind))
                {
                    int YearIndex;
                    YearIndex = NoTextImportFormUnit.Units.NoTextImportFormUnit.ImportColumnYearIndex[(int)ColumnKind];
                    if (FAccountsManager.AnyBalancesExist(FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId(), false))
                    {
                        System.UInt16 DialogResult;
                        DialogResult = AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(Borland.Vcl.Units.StrUtils.IfThen((numberOfPeriods == 1), "Året er allerede opprettet. Vil du erstatte saldobalansen for den valgte perioden?", "Året er allerede opprettet. Vil du erstatte saldobalansen for de valgte periodene?"), Borland.Vcl.TMsgDlgType.mtConfirmation, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbYes, Borland.Vcl.TMsgDlgBtn.mbCancel}, 0);
                        if ((DialogResult == (int)Borland.Vcl.TModalResult.mrNo) || (DialogResult == (int)Borland.Vcl.TModalResult.mrCancel))
                            return;
                        else
                        break;
                    }
                };
            }
            // With existing accounts, queues one reset process per chosen year, oldest first. Each
            // process zeroes the closing balance of every account in FAccountList for its year
            // before new values are written.
            if (FAccountList.GetCount()>0)
            {
                for (ColumnKind = TImportColumnKind.icAmountPreviousYear9; ColumnKind > TImportColumnKind.icAccountName; ColumnKind--)
                {
                    if (IsColumnChoosen(ColumnKind))
                    {
                        int YearIndex;
                        YearIndex = NoTextImportFormUnit.Units.NoTextImportFormUnit.ImportColumnYearIndex[(int)ColumnKind];
                        // The process carries the column kind and year index.
                        // ResetBalancesProgress reads them back by casting Sender.
                        Process = FProgressDialog.Processes.Add(TImportProcess.um.cbk);
                        Process.Count = FAccountList.GetCount();
                        Process.Text = System.String.Concat("Nullstiller saldobalanse for ", Borland.Vcl.Units.SysUtils.FormatDateTime("yyyy", FFinancialYears.GetFinancialYear(YearIndex).GetBeginDate()), "...");
                        Process.OnProgress += ResetBalancesProgress;
                        ((TImportProcess)Process).Kind = ColumnKind;
                        ((TImportProcess)Process).YearIndex = YearIndex;
                    };
                }
            };
            // Account import is queued after the resets and before any balance import. Its
            // finished handler refreshes FAccountList, so accounts created here are known to later
            // steps.
            Process = FProgressDialog.Processes.Add();
            Process.Count = FData.Count;
            Process.Text = "Importerer kontoer...";
            Process.OnProgress += ImportAccountsProgress;
            Process.OnFinished += ImportAccountsFinished;
            // For each year, oldest first: a chosen column gets a balance-import process over all
            // file rows. A year recorded in MissingDataYears instead gets a single-step process
            // that restores balances gathered now, before any reset has run.
            for (ColumnKind = TImportColumnKind.icAmountPreviousYear9; ColumnKind > TImportColumnKind.icAccountName; ColumnKind--)
            {
                System.Int32 YearIndex;
                YearIndex = NoTextImportFormUnit.Units.NoTextImportFormUnit.ImportColumnYearIndex[(int)ColumnKind];
                if (IsColumnChoosen(ColumnKind))
                {
                    Process = FProgressDialog.Processes.Add(TImportProcess.um.cbk);
                    Process.Count = FData.Count;
                    Process.Text = System.String.Concat("Importerer saldobalanse for ", Borland.Vcl.Units.SysUtils.FormatDateTime("yyyy", FFinancialYears.GetFinancialYear(YearIndex).GetBeginDate()), "...");
                    Process.OnProgress += ImportBalancesProgress;
                    ((TImportProcess)Process).Kind = ColumnKind;
                    ((TImportProcess)Process).YearIndex = YearIndex;
                } else
                if ((MissingDataYears != null) && (MissingDataYears.IndexOf(Borland.Vcl.Units.SysUtils.IntToStr(YearIndex)) > -1))
                {
                    Process = FProgressDialog.Processes.Add(TBalanceFixProcess.un.cbl);
                    Process.Count = 1;
                    ((TBalanceFixProcess)Process).GetBalancesToRestore(FAccountsManager, FAccountList);
                    Process.Text = "...";
                    Process.OnProgress += ((TBalanceFixProcess)Process).RestoreSomeBalancesFix;
                    ((TBalanceFixProcess)Process).YearUniqueId = FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId();
                };
            }
            // Observers stay stopped during the whole run. The outer finally restarts them on
            // every path, including exceptions.
            FAccountsManager.StopObservers();
            try
            {
                // Journal-entry info is captured only when a year is imported. The matching
                // restore in the inner finally uses the same condition.
                if (numberOfPeriods> 0)
                    FJournalInfoList = PreserveBKJournalInfoUnit.TPreserveInfo.GetCurrentJournalEntryInfo(PreserveBKJournalInfoUnit.TPreserveInfo.up.cbn, FAccountsManager, FAccountsManager.AddJournalEntryOriginIfNotExistsGetUniqueId("Re", "Ralrenor Revisjon"), true, false);
                try
                {
                    FProgressDialog.Text = "Klargjør for import...";
                    // Import metadata is saved, and the dialog closes with OK, only when the
                    // progress dialog reports success.
                    if (FProgressDialog.Execute())
                    {
                        SaveImportDate(this);
                        SaveImportApplicationName(this, "Tekstimport");
                        SaveImportFileName(this, Borland.Vcl.Units.SysUtils.ExtractFileName(FileNameEdit.Text));
                        ModalResult = Borland.Vcl.TModalResult.mrOk;
                    }
                } finally
                {
                    if (numberOfPeriods> 0)
                        PreserveBKJournalInfoUnit.TPreserveInfo.SetCurrentJournalEntryInfo(PreserveBKJournalInfoUnit.TPreserveInfo.up.cbn, FAccountsManager, FJournalInfoList);
                }
            } finally
            {
                // MissingDataYears is null when no gap year was found.
                if (MissingDataYears != null)
                    MissingDataYears.Free();
                FAccountsManager.StartObservers();
            };
        }
        
        public void HelpButtonClick(System.Object Sender)
        {
        }
        
        /// <summary>
        /// Item 4 is the "other" choice. It shows the custom-separator edit and focuses it, and a
        /// reload happens once that edit has content. Every other choice reloads right away.
        /// </summary>
        public void FieldSeparatorComboBoxChange(System.Object Sender)
        {
            OtherFieldSeparatorLabel.Visible = FieldSeparatorComboBox.ItemIndex == 4;
            OtherFieldSeparatorEdit.Visible = OtherFieldSeparatorLabel.Visible;
            if (FieldSeparatorComboBox.ItemIndex == 4)
                OtherFieldSeparatorEdit.SetFocus();
            else
                LoadFromFile(false, true);
        }
        
        public void FormKeyDown(System.Object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift)
        {
            // Key 112 is the F1 virtual-key code. Help opens only when no modifier key is held.
            if ((Key == 112) && (Shift == 0))
                HelpButtonClick(Sender);
        }
        
        public void OemCheckBoxClick(System.Object Sender)
            {
            LoadFromFile(false, true);
            }
        
        /// <summary>
        /// Leaving the custom-separator edit blank switches back to the first separator choice,
        /// which is semicolon, and reloads through the change handler.
        /// </summary>
        public void OtherFieldSeparatorEditExit(System.Object Sender)
        {
            if (System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(OtherFieldSeparatorEdit.Text)))
            {
                FieldSeparatorComboBox.ItemIndex = 0;
                FieldSeparatorComboBoxChange(null);
            }
        }
        
        /// <summary>
        /// Frees the lists the constructor created. The progress dialog is owned by the form and
        /// goes with it.
        /// </summary>
        public void FormDestroy(System.Object Sender)
        {
            FData.Free();
            FDeletedRows.Free();
            FWarningMessages.Free();
            FDuplicateAccounts.Free();
        }
        
        /// <summary>
        /// Fills one virtual list row on demand from FData. Account numbers are shown without
        /// leading zeros. Amounts are parsed with the file's decimal separator and reformatted with
        /// "%n"; unparsable amounts show as zero. Other cells are trimmed. Rows with fewer fields
        /// show blanks through GetCellText.
        /// </summary>
        public void ListViewData(System.Object Sender, Borland.Vcl.TListItem Item)
        {
            int i;
            TImportColumn c;
            System.Int32 Row;

            Row = Item.Index;
            // Column 0 fills the caption. Later columns need SubItems padded to index i-1, because
            // SubItems starts empty for each item.
            for (i = 0; i < ListView.Columns.Count; i++)
            {
                c = ((TImportColumn) ListView.Columns[i]);
                System.String s;
                if ((c).Kind == TImportColumnKind.icAccountNo)
                    s = RemoveLeadingZeros(GetCellText(this, Row, i));
                else 
                if ((c).Kind >= TImportColumnKind.icAmountThisYear)
                {
                    Borland.Delphi.Currency Value;
                    if (TryStrToCurr(GetCellText(this, Row, i), out Value))
                        s = Borland.Vcl.Units.SysUtils.Format("%n", new System.Object[] {Value});
                    else
                        s = Borland.Vcl.Units.SysUtils.Format("%n", new System.Object[] {0.0});
                } else
                    s = Borland.Vcl.Units.SysUtils.Trim(GetCellText(this, Row, i));
                if (i == 0)
                    (Item).Caption = s;
                else
                {
                    while ((Item).SubItems.Count < i)
                        (Item).SubItems.Add("");
(Item).SubItems[i - 1] =s;
                };
            }
        }
        
        public void IgnoreEmptyValuesCheckBoxClick(System.Object Sender)
            {
            LoadFromFile(false, true);
            }
        
        public void FormCreate(System.Object Sender)
        {
        }
        
        /// <summary>
        /// Builds a popup with one entry per column kind, ticks the column's current kind and opens
        /// it under the clicked header. Choosing an entry calls SetImportColumnKind through
        /// ImportColumnMenuItemClick.
        /// </summary>
        public void ListViewColumnClick(System.Object Sender, Borland.Vcl.TListColumn Column)
        {
            TImportColumnMenuItem m;

            ImportColumnMenu.Items.Clear();
            {
                TImportColumnKind TempEnum;
                for (TempEnum = TImportColumnKind.icNoImport; TempEnum <= TImportColumnKind.icAmountPreviousYear9; TempEnum++)
                {
                    m = new TImportColumnMenuItem(ImportColumnMenu);
                    (m).Caption = GetColumnText(TempEnum);
                    (m).Column = ((TImportColumn) Column);
                    (m).Kind = TempEnum;
                    (m).Checked = (((TImportColumn) Column).Kind == TempEnum);
                    (m).OnClick = ImportColumnMenuItemClick;
                    this.ImportColumnMenu.Items.Add(m);
                }
            };
            Borland.Vcl.TPoint P;
            // The menu's x position is the list view's left edge plus the widths of all columns
            // before the clicked one. Its y position is the top edge plus the header height, read
            // from the header window's rectangle.
            P = ListView.ClientToScreen(Borland.Vcl.Units.Types.Point(0, 0));
            int i;
            for (i = 0; i < Column.Index; i++)
                P.X = P.X + ListView.Columns[i].Width;
            Borland.Vcl.TRect R;
            Borland.Vcl.Units.Windows.GetWindowRect(Borland.Vcl.Units.CommCtrl.ListView_GetHeader(ListView.Handle), out R);
            P.Y = P.Y + (R.Bottom - R.Top);
            ImportColumnMenu.Popup((P).X, (P).Y);
        }
        
        /// <summary>
        /// Joins, in this order, the validation messages, the duplicate-account section and the
        /// skipped-line section, each line ending in CRLF, and shows them in one warning box.
        /// </summary>
        public void ShowWarningsButtonClick(System.Object Sender)
        {
            int i;
            System.String S = "";
            for (i = 0; i < FWarningMessages.Count; i++)
                S = System.String.Concat(S, FWarningMessages[i], "\r\n");
            if (FDuplicateAccounts.Count > 0)
            {
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
                    S = System.String.Concat(S, "\r\n", "Følgende kontoer finnes flere ganger i filen, og siste verdi vil overskrive første hvis importen gjennomføres:", "\r\n");
                else
                    S = System.String.Concat(S, "\r\n", "Følgende kontoer finnes flere ganger i filen, og siste verdi vil overskrive første hvis importen gjennomføres:", "\r\n");
                for (i = 0; i < FDuplicateAccounts.Count; i++)
                    S = System.String.Concat(S, FDuplicateAccounts[i], "\r\n");
            };
            // Only the section heading depends on FDeletedRows being non-empty. The loop after it
            // adds nothing when the list is empty.
            if (FDeletedRows.Count > 0)
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"))
                    S = System.String.Concat(S, "\r\n", "Følgende linjer ble utelatt fordi de hadde færre enn 3 kolonner: ", "\r\n");
                else
                    S = System.String.Concat(S, "\r\n", "Følgende række blev udeladt fordi de havde færre end 3 kolonner: ", "\r\n");
            for (i = 0; i < FDeletedRows.Count; i++)
                S = System.String.Concat(S, FDeletedRows[i], "\r\n");
            AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(S, Borland.Vcl.TMsgDlgType.mtWarning, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbOK}, 0);
        }
        
        public void FormShow(System.Object Sender)
        {
            Width = 550;
        }
        
        /// <summary>
        /// Shows the 1-based line number of the selected row as the hint. It counts rows after
        /// skipping and deletion, not lines of the original file.
        /// </summary>
        public void ListViewSelectItem(System.Object Sender, Borland.Vcl.TListItem Item, System.Boolean Selected)
        {
            if (Item != null)
                ListView.Hint = System.String.Concat("Linje nummer: ", Borland.Vcl.Units.SysUtils.IntToStr(Item.Index + 1));
        }
        
        /// <summary>
        /// Syncs FDecimalSeparatorInFile with the radio buttons. The list is repainted so amount
        /// cells are re-parsed with the new separator.
        /// </summary>
        public void RadioButtonClick(System.Object Sender)
        {
            if (KommaRadioButton.Checked)
                FDecimalSeparatorInFile = ',';
            else
                FDecimalSeparatorInFile = '.';
            ListView.Invalidate();
        }
        
        /// <summary>
        /// Allows only backspace (8) and the digits '0'–'9' (48–57). Any other key is cancelled by
        /// setting it to '\0'.
        /// </summary>
        public void SkipFirstEditKeyPress(System.Object Sender, ref System.Char Key)
        {
            switch ((int)Key)
            {
                case 8:
                break;
                default: if ((Key< 48)||(Key>= 58))
                    Key = '\0';
                    break;
            };
        }
        
        /// <summary>
        /// Normalises the text on exit. Non-numeric input becomes 0, and the edit is rewritten from
        /// the spinner position, so values outside the spinner's range are clamped.
        /// </summary>
        public void SkipFirstEditExit(System.Object Sender)
        {
            SkipFirstUpDown.Position = ((System.Int16)Borland.Vcl.Units.SysUtils.StrToIntDef(SkipFirstEdit.Text, 0));
            SkipFirstEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(SkipFirstUpDown.Position);
        }
        
        /// <summary>
        /// Ignores changes made by SkipFirstUpDownChangingEx. Other edits move the spinner, and an
        /// empty edit counts as 0.
        /// </summary>
        public void SkipFirstEditChange(System.Object Sender)
        {
            if (FSkipFirstUpDownUpdating == 0)
                if (System.String.IsNullOrEmpty(SkipFirstEdit.Text))
                    SkipFirstUpDown.Position = 0;
                else
                    SkipFirstUpDown.Position = ((System.Int16)Borland.Vcl.Units.SysUtils.StrToIntDef(SkipFirstEdit.Text, 0));
        }
        
        /// <summary>
        /// Mirrors the new spinner value into the edit under the reentrancy guard. Outside a load,
        /// it reloads without auto-skipping short rows, so changing the skip count does not delete
        /// more rows on its own. Negative values are not mirrored.
        /// </summary>
        public void SkipFirstUpDownChangingEx(System.Object Sender, ref System.Boolean AllowChange, System.Int16 NewValue, Borland.Vcl.TUpDownDirection Direction)
        {
            ++FSkipFirstUpDownUpdating;
            try
            {
                if (NewValue >= 0)
                {
                    SkipFirstEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(NewValue);
                    if (! FIsLoadingFile)
                        LoadFromFile(false, false);
                };
            } finally
            {
                --FSkipFirstUpDownUpdating;
            }
        }
        
        /// <summary>
        /// Up (38) and Down (40) arrows step the spinner by one. The key is then cleared so the
        /// edit does not handle it again.
        /// </summary>
        public void SkipFirstEditKeyDown(System.Object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift)
        {
            if (Key == 38)
            {
                SkipFirstUpDown.Position = ((System.Int16)(SkipFirstUpDown.Position + 1));
                Key = 0;
            };
            if (Key == 40)
            {
                SkipFirstUpDown.Position = ((System.Int16)(SkipFirstUpDown.Position - 1));
                Key = 0;
            }
        }


        #endregion

        #region own methods

        /// <summary>
        /// Accounts whose number starts with '3' to '9' are result accounts. Empty numbers and
        /// those starting with another character get the enum's default value. Example: "3000"
        /// gives atResult, "1500" gives the default.
        /// </summary>
        internal AccountsManagerInterfaceUnit.TAccountType GetAccountType(System.String AccountId)
        {
            AccountsManagerInterfaceUnit.TAccountType Result = default(AccountsManagerInterfaceUnit.TAccountType);
            char ch;

            if (((AccountId!=null)? AccountId.Length:0) > 0)
            {
                ch = AccountId[0];
                if ((ch >= '3') && (ch <= '9'))
                    Result = AccountsManagerInterfaceUnit.TAccountType.atResult;
            }
            return Result;
        }
        
        /// <summary>
        /// Returns the first list column set to Kind, or -1. IsColumnChoosen and the data getters
        /// rely on -1 meaning "not assigned".
        /// </summary>
        internal System.Int32 GetColumnIndex(TImportColumnKind Kind)
        {
            System.Int32 i;

            for (i = 0; i < ListView.Columns.Count; i++)
            {
                if (((TImportColumn) ListView.Columns[i]).Kind == Kind)
                    return i;
            }
            return -1;
        }
        
        /// <summary>
        /// Year kinds are labelled with a calendar year: the start year of FinancialYears[0] minus
        /// the kind's offset from icAmountThisYear. If that result is 1899 or earlier, the current
        /// year minus the offset is used instead. With no financial years, the labels are relative
        /// ("Periode -2" for offset 2).
        /// </summary>
        internal System.String GetColumnText(TImportColumnKind Kind)
        {
            System.String Result = default(System.String);
            System.Int32 Offset, Year;
            
            CYVEVIADateUnit.TCyveviaDate TCurrentDate = default(CYVEVIADateUnit.TCyveviaDate);
            switch (Kind)
            {
                case TImportColumnKind.icNoImport:
                Result = "(Ikke importer)";
                break;
                case TImportColumnKind.icAccountNo:
                Result = "Kontonr";
                break;
                case TImportColumnKind.icAccountName:
                Result = "Kontonavn";
                break;
            };
            if (Kind >= TImportColumnKind.icAmountThisYear)
            {
                Offset = (int)Kind - (int)TImportColumnKind.icAmountThisYear;
                if (((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).FinancialYears.Count > 0)
                {
                    Year = Borland.Vcl.Units.DateUtils.YearOf(((AuditStorageUnit.TAuditStorageUnit) FAppStorageUnit).FinancialYears[0].GetStartDate()) - Offset;
                    TCurrentDate = new CYVEVIADateUnit.TCyveviaDate();
                    TCurrentDate.CurrentDate();
                    if (Year <= 1899)
                        Year = TCurrentDate.Year - Offset;
                    Result = Borland.Vcl.Units.SysUtils.IntToStr(Year);
                } else
                if (Kind == TImportColumnKind.icAmountThisYear)
                    Result = "Inneværende periode";
                else
                    Result = System.String.Concat("Periode -", Borland.Vcl.Units.SysUtils.IntToStr(Offset));
            };
            return Result;
        }
        
        /// <summary>
        /// Returns 0 for non-amount kinds and for blank cells. An unparsable amount throws, with a
        /// message that suggests a header line when the row is 0. A kind with no column throws as
        /// well. SetImportColumnKind relies on these throws to reject an amount column.
        /// </summary>
        internal Borland.Delphi.Currency GetDataAsCurrency(System.Int32 Row, TImportColumnKind Kind)
        {
            Borland.Delphi.Currency Result = default(Borland.Delphi.Currency);
            System.Int32 Col;
            System.String S;

            if (Kind >= TImportColumnKind.icAmountThisYear)
            {
                Col = GetColumnIndex(Kind);
                if (Col >= 0)
                {
                    S = FData[Row, Col];
                    if (System.String.IsNullOrEmpty(Borland.Vcl.Units.SysUtils.Trim(S)))
                        Result = default(Borland.Delphi.Currency);
                    else 
                    if (! TryStrToCurr(S, out Result))
                    {
                        if (Row == 0)
                            throw ETextImportException.CreateFmt(ETextImportException.ul.cbj, "Verdien '%s' på første linje er ikke et gyldig tall. Hvis dette er en overskriftslinje, så husk å juster for det.", new System.Object[] {FData[Row, Col]});
                        else
                            throw ETextImportException.CreateFmt(ETextImportException.ul.cbj, "Verdien '%s' på linje %d er ikke et gyldig tall.", new System.Object[] {FData[Row, Col], Row + 1});
                    }
                } else
                throw ETextImportException.CreateFmt(ETextImportException.ul.cbj, "Kolonne ikke funnet (%s)", new System.Object[] {GetColumnText(Kind)});
            };
            return Result;
        }
        
        /// <summary>
        /// Returns an empty string when no column has the kind, so a missing name column imports
        /// blank names.
        /// </summary>
        internal System.String GetDataAsString(System.Int32 Row, TImportColumnKind Kind)
        {
            System.String Result;
            System.Int32 Col;

            Result = "";
            Col = GetColumnIndex(Kind);
            if (Col >= 0)
                Result = FData[Row, Col];
            return Result;
        }

        /// <summary>
        /// Maps the combo index to a character, in the same order DetectFieldSeparator uses. For
        /// "other" it takes the first character of the edit, or tab when the edit is empty. Index 0
        /// and any unmatched index give ';'.
        /// </summary>
        internal System.Char GetFieldSeparator()
            {
            System.Char Result;

            switch (FieldSeparatorComboBox.ItemIndex)
            {
                case 1:
                Result = ',';
                break;
                case 2:
                Result = ':';
                break;
                case 3:
                Result = '\t';
                break;
                case 4:
                Result = Borland.Vcl.Units.StrUtils.IfThen(! System.String.IsNullOrEmpty(OtherFieldSeparatorEdit.Text), OtherFieldSeparatorEdit.Text, "\t")[0];
                break;
                default: Result = ';';
                    break;
            };
            return Result;
        }
        
        /// <summary>
        /// Runs after the account step. The account list is reloaded so new accounts are found.
        /// Setting the balance query's year to -1 makes the next balance step reload its list.
        /// </summary>
        internal void ImportAccountsFinished(System.Object Sender)
            {
            FAccountList = FAccountsManager.GetAccountList(FAccountQuery);
            FBalanceQuery.SetFinancialYearUniqueId(-1);
        }
        
        /// <summary>
        /// Per file row: the account number is stripped of leading zeros and skipped if invalid.
        /// The account is created if absent, and it is saved only when the name or the
        /// number-derived type differs.
        /// </summary>
        internal void ImportAccountsProgress(System.Object Sender, System.Int32 Index, ref System.Boolean Continue)
        {
            System.String TAccountId;
            System.String AccountName;
            AccountsManagerInterfaceUnit.TAccountType TAccountType;
            AccountsManagerInterfaceUnit.IAccount Account;

            TAccountId = RemoveLeadingZeros(GetDataAsString(Index, TImportColumnKind.icAccountNo));
            if (FAccountsManager.AccountIdIsValid(TAccountId))
            {
                AccountName = GetDataAsString(Index, TImportColumnKind.icAccountName);
                TAccountType = GetAccountType(TAccountId);
                Account = FAccountsManager.GetAccount(TAccountId);
                if (Account == null)
                {
                    Account = FAccountsManager.NewAccount();
                    Account.AccountId = TAccountId;
                };
                if (((AccountName ?? "") != (Account.GetAccountName() ?? "")) || (TAccountType != Account.GetAccountType()))
                {
                    Account.SetAccountName(AccountName);
                    Account.SetAccountType(TAccountType);
                    FAccountsManager.AddOrModifyAccount(Account);
                }
            }
        }
        
        /// <summary>
        /// Per existing account: zeroes the closing balance for the process's year. Accounts with
        /// no balance row for that year are left alone.
        /// </summary>
        internal void ResetBalancesProgress(System.Object Sender, System.Int32 Index, ref System.Boolean Continue)
        {
            TImportColumnKind Kind;
            System.Int32 YearIndex;
            AccountsManagerInterfaceUnit.IAccount Account;
            AccountsManagerInterfaceUnit.IBalance Balance;
            
            Account = FAccountList.GetAccount(Index);
            Kind = ((TImportProcess) Sender).Kind;
            YearIndex = ((TImportProcess) Sender).YearIndex;
            // FBalanceQuery and FBalanceList act as a one-year cache. They are reloaded only when
            // the process's year differs from the year last loaded.
            if (FBalanceQuery.GetFinancialYearUniqueId() != FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId())
            {
                FBalanceQuery.SetFinancialYearUniqueId(FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId());
                FBalanceList = FAccountsManager.GetBalanceList(FBalanceQuery);
            };
            Balance = FBalanceList.GetFinancialYearBalance(Account.GetUniqueId(), FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId());
            if (Balance != null)
            {
                Balance.SetClosing(default(Borland.Delphi.Currency));
                FAccountsManager.AddOrModifyBalance(Balance);
            }
        }

        /// <summary>
        /// Per file row: writes the parsed amount as the closing balance of an existing, valid
        /// account for the process's year. A parse failure throws out of the progress step. An
        /// account with no balance record for that year is skipped.
        /// </summary>
        internal void ImportBalancesProgress(System.Object Sender, System.Int32 Index, ref System.Boolean Continue)
        {
            System.String TAccountId;
            TImportColumnKind Kind;
            System.Int32 YearIndex;
            AccountsManagerInterfaceUnit.IAccount Account;
            AccountsManagerInterfaceUnit.IBalance Balance;
            Borland.Delphi.Currency Value;

            TAccountId = RemoveLeadingZeros(GetDataAsString(Index, TImportColumnKind.icAccountNo));
            if (FAccountsManager.AccountIdIsValid(TAccountId))
            {
                Kind = ((TImportProcess) Sender).Kind;
                YearIndex = ((TImportProcess) Sender).YearIndex;
                Account = FAccountsManager.GetAccount(TAccountId);
                if (Account != null)
                {
                    Value = GetDataAsCurrency(Index, Kind);
                    if (FBalanceQuery.GetFinancialYearUniqueId() != FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId())
                    {
                        FBalanceQuery.SetFinancialYearUniqueId(FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId());
                        FBalanceList = FAccountsManager.GetBalanceList(FBalanceQuery);
                    };
                    Balance = FBalanceList.GetFinancialYearBalance(Account.GetUniqueId(), FFinancialYears.GetFinancialYear(YearIndex).GetUniqueId());
                    if (Balance != null)
                    {
                        Balance.SetClosing(Value);
                        FAccountsManager.AddOrModifyBalance(Balance);
                    }
                }
            }
        }
        
        internal void ImportColumnMenuItemClick(System.Object Sender)
        {
            TImportColumnMenuItem M;
            
            M = ((TImportColumnMenuItem) Sender);
            SetImportColumnKind(M.Column, M.Kind);
        }
        
        /// <summary>
        /// A kind counts as chosen when some column carries it, using the same first-match search
        /// as GetColumnIndex.
        /// </summary>
        internal System.Boolean IsColumnChoosen(TImportColumnKind Kind)
            {
            return (GetColumnIndex(Kind)>= 0);
            }
        
        /// <summary>
        /// True if any of the ten year kinds, from this year back to nine years back, is assigned
        /// to a column.
        /// </summary>
        internal System.Boolean IsAtLeastOneYearColumnChoosen()
        {
            return (GetColumnIndex(TImportColumnKind.icAmountThisYear)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear1)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear2)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear3)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear4)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear5)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear6)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear7)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear8)>= 0) || (GetColumnIndex(TImportColumnKind.icAmountPreviousYear9)>= 0);
        }
        
        /// <summary>
        /// Reloads FData from the named file and rebuilds the list columns. Nothing happens if the
        /// file does not exist. The finally block always clears FIsLoadingFile, auto-fits the
        /// columns, ends the list updates and restores the cursor, even on the early returns.
        /// </summary>
        internal void LoadFromFile(System.Boolean DetectSeparator, [System.Runtime.InteropServices.DefaultParameterValue(true)] System.Boolean AutoSkipRows)
        {
            FIsLoadingFile = true;
            if (Borland.Vcl.Units.SysUtils.FileExists(FileNameEdit.Text))
            {
                int i;
                TImportColumn c;
                int Count, SkipCount;
                TImportColumnKind ckind;
                System.String S;
                int ColCount;
                Count = 0;
                ColCount = 0;
                FDeletedRows.Clear();
                FWarningMessages.Clear();
                FDuplicateAccounts.Clear();
                ListView.Items.BeginUpdate();
                (ListView.Columns).BeginUpdate();
                ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PushScreenCursor(Borland.Vcl.TCursor.crHourGlass);
                try
                {
                    // Manually skipped leading lines are deleted from FData, so all later row
                    // indexes count from the first line after them.
                    FData.LoadFromFile(FileNameEdit.Text);
                    SkipCount = Borland.Vcl.Units.Math.Min(Borland.Vcl.Units.SysUtils.StrToIntDef(SkipFirstEdit.Text, 0), FData.Count);
                    for (i = 0; i < SkipCount; i++)
                        FData.Delete(0);
                    ListView.Items.Count = FData.Count;
                    ColCount = 0;
                    if (FData.Count > 0)
                    {
                        // The separator is detected only for a freshly chosen file. Reloads keep
                        // the user's combo choice.
                        if (DetectSeparator)
                            DetectFieldSeparator(this);
                        if (GetFieldSeparator().ToString() != "")
                        {
                            FData.Separator = GetFieldSeparator().ToString();
                            ColCount = 0;
                            i = 0;
                            while (i < FData.Count)
                            {
                                // Each line is trimmed, and empty lines are removed. Lines with
                                // more than two fields set ColCount to the widest line. Shorter
                                // lines are removed and logged when AutoSkipRows is set or when
                                // they sit past index 4. With AutoSkipRows off, short lines among
                                // the first five stay.
                                FData.set_Lines(i, TrimLine(FData.get_Lines(i)));
                                S = FData.get_Lines(i);
                                if (! System.String.IsNullOrEmpty(S))
                                {
                                    Count = FData[i];
                                    if (Count > 2)
                                        ColCount = Borland.Vcl.Units.Math.Max(ColCount, Count);
                                    else
                                    if (AutoSkipRows || (i > 4))
                                    {
                                        FData.Delete(i);
                                        FDeletedRows.Add(S);
                                        // A deleted first line is counted into the skip spinner,
                                        // so the displayed skip count grows by one. FIsLoadingFile
                                        // stops this change from starting another load.
                                        if (i == 0)
                                            SkipFirstUpDown.Position = ((System.Int16)(SkipFirstUpDown.Position + 1));
                                        // The index is not advanced, because the next line has
                                        // moved into position i.
                                        continue;
                                    };
                                    ++i;
                                } else
                                FData.Delete(i);
                            }
                        }
                        // Count holds the field count of the last non-empty line looked at. A
                        // value of 1 means the separator split nothing. In that case the form is
                        // reset and the load stops with an error before any column is built.
                        if (Count == 1)
                        {
                            FileNameEdit.Text = "";
                            SkipFirstUpDown.Position = 0;
                            FieldSeparatorComboBox.ItemIndex = 0;
                            ShowWarningsButton.Visible = false;
                            AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Importfilen har feil format. Importrutinen finner ingen gyldig feltseparator.\r\n\r\nImportfilen må genereres på nytt fra regnskapssystemet, og der må du angi en gyldig feltseparator, for eksempel semikolon.", Borland.Vcl.TMsgDlgType.mtError, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbOK}, 0);
                            return;
                        };
                        // Rebuilds one column per field of the widest line, all set to no import.
                        ListView.Columns.Clear();
                        for (i = 0; i < ColCount; i++)
                            SetImportColumnKind(new TImportColumn(ListView.Columns), TImportColumnKind.icNoImport);
                        // Gives the account-number kind, the name kind and then the kind just
                        // before icAmountPreviousYear1, in that order, each to the first
                        // still-unassigned column that accepts it. Amount kinds throw on any
                        // non-numeric cell, so a rejected column is left unassigned and the next
                        // one is tried.
                        for (ckind = TImportColumnKind.icAccountNo; ckind < TImportColumnKind.icAmountPreviousYear1; ckind++)
                        {
                            for (i = 0; i < ListView.Columns.Count; i++)
                            {
                                c = ((TImportColumn) ListView.Columns[i]);
                                if ((c).Kind == TImportColumnKind.icNoImport)
                                {
                                    try
                                    {
                                        SetImportColumnKind(c, ckind);
                                        break;
                                    }
                                    catch (System.Exception)
                                    {
                                    }
                                };
                            }
                        }
                        // The warnings button shows if anything was skipped, flagged or
                        // duplicated. The notice that points to it is shown at most once per
                        // chosen file.
                        ShowWarningsButton.Visible = (FDeletedRows.Count > 0) || (FWarningMessages.Count > 0) || (FDuplicateAccounts.Count > 0);
                        if (ShowWarningsButton.Visible && FShowWarningMsgDlg)
                        {
                            FShowWarningMsgDlg = false;
                            AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Det finnes advarsler. Trykk på på knappen med rødt utropstegn for å se disse.", Borland.Vcl.TMsgDlgType.mtWarning, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbOK}, 0);
                        }
                    } else
                    {
                        AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg("Filen du prøver å importere er tom og kan derfor ikke importeres.", Borland.Vcl.TMsgDlgType.mtError, new Borland.Vcl.TMsgDlgBtn[] {Borland.Vcl.TMsgDlgBtn.mbOK}, 0);
                        return;
                    };
                    // Runs only on the success path, after the columns exist, because it reads the
                    // this-year column.
                    DetectDecimalSeparator(this);
                } finally
                {
                    FIsLoadingFile = false;
                    // Count is above 1 only when the field split worked. It then copies the
                    // detected decimal separator from the radio buttons into
                    // FDecimalSeparatorInFile.
                    if (Count > 1)
                        RadioButtonClick(null);
                    for (i = 0; i < ListView.Columns.Count; i++)
                        ((TImportColumn) ListView.Columns[i]).AutoFit();
                    (ListView.Columns).EndUpdate();
                    ListView.Items.EndUpdate();
                    ScreenCursorStackUnit.Units.ScreenCursorStackUnit.PopScreenCursor();
                };
            }
        }
        
        /// <summary>
        /// Trims the value and then removes every leading '0'. Example: " 00120 " gives "120", and
        /// "000" gives an empty string.
        /// </summary>
        internal System.String RemoveLeadingZeros([System.Runtime.InteropServices.In] System.String S)
        {
            System.String Result;

            Result = Borland.Vcl.Units.SysUtils.Trim(S);
            while (((Result!=null)? Result.Length:0) > 0 && (Result[0] == '0'))
                Result = Result.Substring(1);
            return Result;
        }
        
        /// <summary>
        /// Sets a column's caption and kind and validates its cells. Account columns collect
        /// invalid-number warnings and duplicates. Name columns warn on blank names. Amount columns
        /// must parse on every row and are right-aligned. On any exception, the column reverts to
        /// no import and the exception is re-thrown. Afterwards, Import is enabled only if data
        /// exists and account, name and at least one year are assigned.
        /// </summary>
        internal void SetImportColumnKind(TImportColumn Column, TImportColumnKind Kind)
        {
            int i, j;
            System.String S,T,U;
            Borland.Vcl.TStringList FAccountIdList = null;
            
            try
            {
                Column.Caption = GetColumnText(Kind);
                Column.Kind = Kind;
                Column.Alignment = Borland.Vcl.TAlignment.taLeftJustify;
                j = Column.Index;
                if (Column.Kind == TImportColumnKind.icAccountNo)
                {
                    try
                    {
                        FAccountIdList = new Borland.Vcl.TStringList();
                        for (i = 0; i < FData.Count; i++)
                        {
                            S = FData.get_Lines(i);
                            if (! System.String.IsNullOrEmpty(S))
                            {
                                // Validity and length are checked on the raw field. Duplicates are
                                // matched on the zero-stripped number, so "0100" and "100" count
                                // as the same account.
                                T = RemoveLeadingZeros(FData[i, j]);
                                if (! FAccountsManager.AccountIdIsValid(FData[i, j]) || !FAccountsManager.AccountIdHasValidLength(FData[i, j]))
                                    if (i == 0)
                                        FWarningMessages.Append(System.String.Concat("Linje 0:\r\nVerdien \"", FData[i, j], "\"", " på første linje er ikke et gyldig kontonr.", "\r\n", "\r\n", "Hvis dette er en overskriftslinje må det justeres for antall linjer som skal ignoreres.", "\r\n"));
                                    else
                                    FWarningMessages.Append(System.String.Concat("Linje ",Borland.Vcl.Units.SysUtils.IntToStr(i + 1),":",Borland.Vcl.Units.StrUtils.IfThen((i > 9), "\t", "\t\t"),"Verdien ","\"",FData[i, j], "\" er ikke et gyldig kontonr. Den vil derfor ikke importeres."));
                                else
                                if (FAccountIdList.IndexOf(T) == -1)
                                    FAccountIdList.Add(T);
                                else
                                FDuplicateAccounts.Add(T);
                            }
                        }
                    } finally
                    {
                        // The id list exists only to detect duplicates within this one pass.
                        FAccountIdList.Free();
                    }
                } else
                if (Column.Kind == TImportColumnKind.icAccountName)
                {
                    // A name made only of zeros also counts as blank, because the value goes
                    // through RemoveLeadingZeros before the check.
                    for (i = 0; i < FData.Count; i++)
                    {
                        S = FData.get_Lines(i);
                        if (! System.String.IsNullOrEmpty(S))
                        {
                            U = RemoveLeadingZeros(FData[i, j]);
                            if (System.String.IsNullOrEmpty(U))
                                FWarningMessages.Append(System.String.Concat("Linje ",Borland.Vcl.Units.SysUtils.IntToStr(i + 1),":",Borland.Vcl.Units.StrUtils.IfThen((i > 9), "\t", "\t\t"),"Kontonavn er blank, og linjen vil derfor ikke importeres."));
                        };
                    }
                } else
                if (Column.Kind >= TImportColumnKind.icAmountThisYear)
                {
                    // The return value is ignored. The call runs only so that an unparsable cell
                    // throws and the assignment is rejected.
                    for (i = 0; i < FData.Count; i++)
                        GetDataAsCurrency(i, Kind);
                    Column.Alignment = Borland.Vcl.TAlignment.taRightJustify;
                };
                // During a load, columns are auto-fitted together in LoadFromFile's finally block.
                if (! FIsLoadingFile)
                    Column.AutoFit();
                ListView.Invalidate();
                ImportButton.Enabled = (FData.Count > 0) && IsColumnChoosen(TImportColumnKind.icAccountNo)&& IsColumnChoosen(TImportColumnKind.icAccountName)&& IsAtLeastOneYearColumnChoosen();
            } catch (System.Exception)
            {
                Column.Kind = TImportColumnKind.icNoImport;
                Column.Caption = GetColumnText(TImportColumnKind.icNoImport);
                throw;
            };
        }
        
        /// <summary>
        /// Parses a file amount with FDecimalSeparatorInFile. Empty input succeeds as 0.
        /// Parentheses and a trailing minus become a leading minus. The last file separator not in
        /// the first or last position is marked with '$'. Everything except digits, '-' and '$' is
        /// then dropped, and '$' becomes the system decimal separator. Example with ',':
        /// "(1.234,50)" becomes "-1.234,50", then "-1.234$50", then "-1234$50", then -1234.50.
        /// </summary>
        internal System.Boolean TryStrToCurr([System.Runtime.InteropServices.In] System.String S, out Borland.Delphi.Currency Value)
        {
            System.Boolean Result;
            System.Int32 i;
            System.Char ch;
            System.String Temp;

            Result = true;
            Value = default(Borland.Delphi.Currency);
            if (! System.String.IsNullOrEmpty(S))
            {
                Temp = Borland.Vcl.Units.SysUtils.Trim(S);
                if ((Borland.Vcl.Units.StrUtils.LeftStr(Temp, 1) == "(") && (Borland.Vcl.Units.StrUtils.RightStr(Temp, 1) == ")"))
                    Temp = System.String.Concat("-", Temp.Substring(1, Temp.Length - 2));
                if (Borland.Vcl.Units.StrUtils.RightStr(Temp, 1) == "-")
                    Temp = System.String.Concat("-", Temp.Substring(0, Temp.Length - 1));
                // The scan checks positions from second-to-last down to the second character. A
                // separator in the last position is not marked, so it is removed with the other
                // non-digit characters.
                i = (((Temp!=null)? Temp.Length:0) - 1);
                while (i >= 2)
                {
                    if (Temp[i - 1] == FDecimalSeparatorInFile)
                    {
                        Temp = System.String.Concat(Temp.Substring(0, i - 1), "$", Temp.Substring(i));
                        break;
                    };
                    --i;
                };
                // Runs backwards so removals do not shift characters not yet checked. Thousands
                // separators, spaces and currency signs vanish here.
                for (i = ((Temp!=null)? Temp.Length:0); i >= 1; i--)
                {
                    ch = Temp[i - 1];
                    if ((ch != '$') && (ch != '-') && ((ch < '0') || (ch > '9')))
                        Temp = Temp.Remove(i - 1, 1);
                };
                // The final parse uses the system's decimal separator, so the marked position
                // works whatever the locale.
                Temp = Borland.Vcl.Units.SysUtils.StringReplace(Temp, "$", Borland.Vcl.Units.SysUtils.DecimalSeparator.ToString(), 0);
                Result = Borland.Vcl.Units.SysUtils.TryStrToCurr(Temp, out Value);
            };
            return Result;
        }

        #endregion

        #region constructors and destructors

        /// <summary>
        /// Wires the form to the storage unit's accounts manager, which the cast assumes is an
        /// audit storage unit. It creates the shared queries, the progress dialog, the warning
        /// lists and the data list that parses quoted fields.
        /// </summary>
        public TNoTextImportForm(System.ComponentModel.Component AOwner, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit):
            base(AOwner)
        {
                AuditStorageUnit.TAuditStorageUnit Temp1;

                FAppStorageUnit = AppStorageUnit;
                Temp1 = ((AuditStorageUnit.TAuditStorageUnit) AppStorageUnit);
                FData = new SeparatedStringList.TSeparatedStringList();
                FData.QuoteChar = '"';
                FAccountsManager = (Temp1).AccountsManager;
                FAccountQuery = FAccountsManager.NewAccountQuery();
                FAccountList = FAccountsManager.GetAccountList(FAccountQuery);
                FBalanceQuery = FAccountsManager.NewBalanceQuery();
                // Owned by the form, so it is freed with it. Cancel is hidden, so a started import
                // runs every queued process.
                FProgressDialog= new ProgressDialog.TProgressDialog(this);
                FProgressDialog.Caption = "Importerer saldobalanse";
                FProgressDialog.ShowCancel = false;
                FDeletedRows = new Borland.Vcl.TStringList();
                FWarningMessages = new Borland.Vcl.TStringList();
                FDuplicateAccounts = new Borland.Vcl.TStringList();
                SkipFirstPanel.ControlStyle = SkipFirstPanel.ControlStyle | Borland.Vcl.TControlStyle.csNeedsBorderPaint;
            }


        #endregion

        #region General
        
        /// <summary>
        /// Opens the form with the file picker shown first. It returns true only when an import
        /// finished and set ModalResult to OK. The form is freed in every case.
        /// </summary>
        public static System.Boolean ShowDlg(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
        {
            System.Boolean Result;
            TNoTextImportForm Form_;
            
            Form_ = new TNoTextImportForm(Borland.Vcl.Units.Forms.Application.MainForm, AppStorageUnit);
            try
            {
                Form_.OpenButtonClick(null);
                Result = Form_.ShowModal() == (int)Borland.Vcl.TModalResult.mrOk;
            } finally
            {
                Form_.Free();
            }
            return Result;
        }
        
        /// <summary>
        /// Forces the unit class's static initialisation before this form is used, because import
        /// code reads its ImportColumnYearIndex table.
        /// </summary>
        static TNoTextImportForm()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NoTextImportFormUnit.Units.NoTextImportFormUnit).TypeHandle);
        }

        #endregion

        #region constructors and destructors
        
        /// <summary>
        /// Only runs the base constructor. None of the import state set up by the other constructor
        /// is created here.
        /// </summary>
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TNoTextImportForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Reserved):
            base(AOwner, Dummy, Reserved)
            {
            }

        #endregion

        #region other declarations
        
        /// <summary>
        /// Returns an empty string for a row past the end or a column past that row's field count.
        /// Short rows then show blanks instead of failing.
        /// </summary>
        private static System.String GetCellText([System.Runtime.InteropServices.In] TNoTextImportForm Self, System.Int32 Row, System.Int32 Col)
        {
            System.String Result = "";

            if ((Row < Self.FData.Count) && (Col < Self.FData[Row]))
                Result = Self.FData[Row, Col];
            return Result;
        }
        
        /// <summary>
        /// Counts tab, comma, colon and semicolon in the first line that contains any of them,
        /// skipping lines before it that have none. It picks the most frequent. On a tie, the one
        /// seen first wins because the comparison is strict. Example: "1000;Bank, cash;1,5" has ';'
        /// twice and ',' twice, and ';' is kept. The combo index follows GetFieldSeparator's order.
        /// </summary>
        private static void DetectFieldSeparator([System.Runtime.InteropServices.In] TNoTextImportForm Self)
        {
            int i, j;
            Borland.Vcl.TStringList Temp;
            int MaxCount;
            System.String Temp1;
            System.String Key;

            Temp = new Borland.Vcl.TStringList();
            try
            {
                for (i = 0; i < Self.FData.Count; i++)
                {
                    Temp1 = Self.FData.get_Lines(i);
                    for (j = 1; j <= ((Temp1!=null)? Temp1.Length:0); j++)
                    {
                        switch (Temp1[j-1])
                        {
                            case '\t':
                            case ',':
                            case ':':
                            case ';':
                            Key = Temp1[j-1].ToString();
                            Temp.set_Values(Key, Borland.Vcl.Units.SysUtils.IntToStr(Borland.Vcl.Units.SysUtils.StrToIntDef(Temp.get_Values(Key), 0) + 1));
                            break;
                        };
                    };
                    if (Temp.Count > 0)
                        break;
                };
                MaxCount = 0;
                j = -1;
                for (i = 0; i < Temp.Count; i++)
                {
                    if (MaxCount < Borland.Vcl.Units.SysUtils.StrToInt(Temp.get_ValueFromIndex(i)))
                    {
                        MaxCount = Borland.Vcl.Units.SysUtils.StrToInt(Temp.get_ValueFromIndex(i));
                        j = i;
                    };
                };
                if (j >= 0)
                {
                    Self.FieldSeparatorComboBox.ItemIndex = Borland.Vcl.Units.StrUtils.IndexText(Temp.get_Names(j), new System.String[] {";" ,"," ,":" ,"\t" });
                }
            } finally
            {
                Temp.Free();
            }
        }

        private static void DetectDecimalSeparator([System.Runtime.InteropServices.In] TNoTextImportForm Self)
        {
            int i;
            bool b;
            System.String s = "";

            // A comma field separator means amounts must use a period. Otherwise the this-year
            // column is scanned for the first cell that contains '.' or ','.
            if (Self.FData.Separator == ",")
                Self.PunktumRadioButton.Checked = true;
            else
            {
                i = 0;
                b = false;
                while (!b && (i < Self.FData.Count))
                {
                    s = Self.FData[i, Self.GetColumnIndex(TImportColumnKind.icAmountThisYear)];
                    if ((Borland.Vcl.Units.SysUtils.AnsiPos(".", s)> 0) || (Borland.Vcl.Units.SysUtils.AnsiPos(",", s)> 0))
                        b = true;
                    ++i;
                };
                // Period is chosen only if the last cell read has '.' and no ','. Both present,
                // only ',' present, or neither all choose comma.
                if ((Borland.Vcl.Units.SysUtils.AnsiPos(".", s)> 0) && (Borland.Vcl.Units.SysUtils.AnsiPos(",", s)== 0))
                    Self.PunktumRadioButton.Checked = true;
                else
                    Self.KommaRadioButton.Checked = true;
            }
        }
        
        private static System.String TrimLine([System.Runtime.InteropServices.In] System.String S)
        {
            return Borland.Vcl.Units.SysUtils.Trim(S);
        }
        
        /// <summary>
        /// Stores today's date in the storage unit as the file-import date, in the date type's
        /// Delphi date form.
        /// </summary>
        private static void SaveImportDate([System.Runtime.InteropServices.In] TNoTextImportForm Self)
        {
            CYVEVIADateUnit.TCyveviaDate TCurrentDate;

            TCurrentDate = new CYVEVIADateUnit.TCyveviaDate();
            TCurrentDate.CurrentDate();
            CompDataUnit.TCompData.SetFileImport_DateOfFileImport(Self.FAppStorageUnit, TCurrentDate.DelphiDateFactor);
        }
        
        private static void SaveImportApplicationName([System.Runtime.InteropServices.In] TNoTextImportForm Self, System.String Input)
        {
            CompDataUnit.TCompData.SetFileImport_ApplicationName(Self.FAppStorageUnit, Input);
        }
        
        private static void SaveImportFileName([System.Runtime.InteropServices.In] TNoTextImportForm Self, System.String InputName)
        {
            CompDataUnit.TCompData.SetFileImport_FileName(Self.FAppStorageUnit, InputName);
        }
        
        /// <summary>
        /// Values 1 to 9 are looked up in bt.Texts at Value-1. Anything else, including 0 and
        /// negative numbers, becomes its decimal digits.
        /// </summary>
        private static System.String NumberToText(System.Int32 Value)
        {
            System.String Result;
            
            if ((Value> 0) && (Value < 10))
            Result = bt.Texts[Value-1];
            else
            Result = Borland.Vcl.Units.SysUtils.IntToStr(Value);
            return Result;
        }

        #endregion
    }
}
