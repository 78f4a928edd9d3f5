/*
 * Shows a modal file-picker dialog that lists files supplied through callbacks in
 * TFileSelectionSettings, lets the user narrow the list, and returns the chosen file. ShowDlg
 * creates the form and calls Init, which stores the settings, builds the columns, filter controls
 * and year and month choices, then calls UpdateList. UpdateList either fetches a fresh
 * TCyveviaFileInfoList or keeps the cached one, and runs the optional OnFillList callbacks on it
 * to fill ListView. Most filter controls call UpdateList from their event handlers.
 * OpenActionExecute copies the selection into FCyveviaFileInfo, and ShowDlg takes a copy of it
 * before freeing the form, whose destroy handler frees the list and the info.
 */
namespace FileSelectionDlgUnit {
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using Borland.Vcl;
    
    [Borland.Delphi.TUnitNameAttribute("FileSelectionDlgUnit")]
    public partial class TFileSelectionForm : Borland.Vcl.TForm {
        
        public Borland.Vcl.TButton PrintButton;
        
        public Borland.Vcl.TButton CloseButton;
        
        public Borland.Vcl.TListView ListView;
        
        public Borland.Vcl.TButton OpenButton;
        
        public Borland.Vcl.TButton DeleteFileButton;
        
        public Borland.Vcl.TButton ConvertAllButton;
        
        public Borland.Vcl.TButton EmailButton;
        
        public Borland.Vcl.TButton VPAnalysReportButton;
        
        public Borland.Vcl.TBevel ButtonSectionSeparationBevel;
        
        public Borland.Vcl.TActionList ActionList;
        
        public Borland.Vcl.TAction ClearAction;
        
        public Borland.Vcl.TAction OpenAction;
        
        public Borland.Vcl.TAction DeleteAction;
        
        public Borland.Vcl.TAction ChangeDescriptionAction;
        
        public Borland.Vcl.TAction ConvertAllAction;
        
        public Borland.Vcl.TAction EmailAction;
        
        public Borland.Vcl.TAction AnalysisReportAction;
        
        public Borland.Vcl.TAction OpenSingleFormAction;
        
        public Borland.Vcl.TAction PrintAction;
        
        public Borland.Vcl.TLabel SearchTextLabel;
        
        public Borland.Vcl.TEdit SearchTextEdit;
        
        public Borland.Vcl.TSpeedButton FindSpeedButton;
        
        public Borland.Vcl.TStatusBar ResizeSymbolStatusBar;
        
        public Borland.Vcl.TPanel ResizeSymbolPanel;
        
        public Borland.Vcl.TPanel ResizeSymbolPanel2;
        
        public Borland.Vcl.TGroupBox YearGroupBox;
        
        public Borland.Vcl.TRadioButton PresentYearRadioButton;
        
        public Borland.Vcl.TRadioButton PreviousYearRadioButton;
        
        public Borland.Vcl.TCheckBox OnlyShowFilesWithAHCheckBox;
        
        public Borland.Vcl.TPanel FileContentPanel;
        
        public Borland.Vcl.TLabel VisualVersionHeaderLabel;
        
        public Borland.Vcl.TPanel ExtraPanel;
        
        public Borland.Vcl.TOutline FileContentOutline;
        
        public Borland.Vcl.TEdit OnlyShowFilesWithFormXXEdit;
        
        public Borland.Vcl.TLabel OnlyShowFilesWithFormXXLabel;
        
        public Borland.Vcl.TLabel OnlyShowFilesWithAdminIdLabel;
        
        public Borland.Vcl.TEdit OnlyShowFilesWithAdminIdEdit;
        
        public Borland.Vcl.TLabel NumberOfFilesLabel;
        
        public Borland.Vcl.TLabel TypeOfFileLabel;
        
        public Borland.Vcl.TComboBox FileExtentionComboBox;
        
        public Borland.Vcl.TComboBox FinancialYearEndYearComboBox;
        
        public Borland.Vcl.TComboBox FinancialYearEndDateComboBox;
        
        public Borland.Vcl.TLabel FinancialYearEndYearLabel;
        
        public Borland.Vcl.TLabel FinancialYearEndDateLabel;
        
        public Borland.Vcl.TButton OpenSingleButton;
        
        public Borland.Vcl.TLabel VisualVersionLabel;
        
        public Borland.Vcl.TCheckBox K3CheckBox;
        
        public Borland.Vcl.TButton ChangePathButton;
        
        public Borland.Vcl.TAction ChangePathAction;
        
        public Borland.Vcl.TLabel Label1;
        
        public Borland.Vcl.TLabel Label2;
        
        public Borland.Vcl.TRadioGroup FilterRadioGroup;
        
        public Borland.Vcl.TEdit SSNFilterEdit;
        
        public Borland.Vcl.TLabel Label3;
        
        public Borland.Vcl.TButton OpenSingleFormButton;
        
        public Borland.Vcl.TAction OpenSingleFormDlgAction;
        
        internal const byte poDate = 0;
        
        internal const byte poDescription = 1;
        
        internal const byte poFullPath = 2;
        
        /// <summary>
        /// Callbacks and options passed to Init. Nearly every action and filter reads it, so Init
        /// must run before the form is shown or any handler fires.
        /// </summary>
        internal TFileSelectionSettings FSettings;
        
        /// <summary>
        /// Cached result of the last full UpdateList. ListView items point into it through Data,
        /// and FormDestroy frees it.
        /// </summary>
        internal CyveviaFileInfoListUnit.TCyveviaFileInfoList FFileList;
        
        /// <summary>
        /// Holds the file chosen by OpenActionExecute. It is created blank in Init, copied out by
        /// GetCyveviaFileInfo and freed in FormDestroy.
        /// </summary>
        internal CyveviaFileInfoListUnit.TCyveviaFileInfo FCyveviaFileInfo;
        
        /// <summary>
        /// True only when Init finds bureau use, the settings flag and the Tiger functionality
        /// state all set. It switches searching from scanning the list locally to querying through
        /// OnGetFileInfoList.
        /// </summary>
        internal bool FDirectSearch;
        
        /// <summary>
        /// Set by GetSystemFilterInfo only in direct-search mode. It picks the filter radio
        /// captions and the index mapping used by the two Map methods.
        /// </summary>
        internal Borland.Delphi.WordBool FIsVersionWithOffice;
        
        /// <summary>
        /// Administrator GUID looked up once in Init. It is passed to GetSystemFilterInfo and to
        /// direct-search queries.
        /// </summary>
        internal string FAdminGuid;
        
        public void FormClose(object Sender, ref Borland.Vcl.TCloseAction Action) {
        }
        
        /// <summary>
        /// The form owns both objects, so any info handed to a caller must already be a copy; see
        /// ShowDlg.
        /// </summary>
        public void FormDestroy(object Sender) {
            FCyveviaFileInfo.Free();
            FFileList.Free();
        }
        
        /// <summary>
        /// Enter (key 13) is routed by focus: search box runs a search, the two text filters
        /// refilter the cached list without reloading, and anything else opens the selected file.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift) {
            if ((Key == 13)) {
                if (object.Equals(this.ActiveControl, SearchTextEdit)) {
                    this.FindSpeedButtonClick(Sender);
                }
                else {
                    if ((object.Equals(this.ActiveControl, OnlyShowFilesWithFormXXEdit) || object.Equals(this.ActiveControl, OnlyShowFilesWithAdminIdEdit))) {
                        this.UpdateList(false);
                    }
                    else {
                        this.OpenActionExecute(Sender);
                    }
                }
            }
        }
        
        /// <summary>
        /// After the conversion callback runs, a full update reloads the list, because the files on
        /// disk may have changed.
        /// </summary>
        public void ConvertAllActionExecute(object Sender) {
            if ((FSettings.get_OnConvertAll() != null)) {
                FSettings.get_OnConvertAll()();
                this.UpdateList(true);
            }
        }
        
        /// <summary>
        /// Hides the effect of a missing callback by disabling the action rather than checking
        /// inside Execute only.
        /// </summary>
        public void ConvertAllActionUpdate(object Sender) {
            ConvertAllAction.Enabled = (FSettings.get_OnConvertAll() != null);
        }
        
        /// <summary>
        /// Copies the selection into FCyveviaFileInfo and always closes with mrOk, even when nothing is
        /// selected; in that case FCyveviaFileInfo keeps its earlier contents.
        /// </summary>
        public void OpenActionExecute(object Sender) {
            if (((ListView.Selected != null) 
                        && (ListView.Selected.Data != null))) {
                FCyveviaFileInfo.Assign((ListView.Selected.Data as CyveviaFileInfoListUnit.TCyveviaFileInfo));
            }
            this.ModalResult = Borland.Vcl.Units.Controls.mrOk;
        }
        
        /// <summary>
        /// In direct-search mode the button stays enabled even with empty text, because the query
        /// itself is the search.
        /// </summary>
        public void SearchTextEditChange(object Sender) {
            FindSpeedButton.Enabled = ((!string.IsNullOrEmpty(SearchTextEdit.Text) 
                        || FDirectSearch));
        }
        
        /// <summary>
        /// Direct search re-queries with the current text. Otherwise the code scans forward from
        /// the item after the selection, so repeated clicks step through each match.
        /// </summary>
        public void FindSpeedButtonClick(object Sender) {
            if (FDirectSearch) {
                this.UpdateList(true);
            }
            else {
                // Locally the match is a case-insensitive substring test on the file name and
                // description.
                int nextPos;
                Borland.Vcl.TListItem item;
                bool found;
                found = false;
                if ((ListView.Selected != null)) {
                    nextPos = (ListView.Selected.Index + 1);
                }
                else {
                    nextPos = 0;
                }
                for (
                ; (!found && nextPos < ListView.Items.Count); 
                nextPos++) {
                    item = ListView.Items[nextPos];
                    if (Borland.Vcl.Units.StrUtils.AnsiContainsText((item.Caption + ("\u0001" + item.SubItems.get_Strings(1))), SearchTextEdit.Text)) {
                        found = true;
                        // Setting ItemIndex, focus, visibility and Selected together ensures the
                        // found row is both highlighted and scrolled into view, and that a later
                        // click starts after it.
                        ListView.ItemIndex = nextPos;
                        ListView.ItemFocused = ListView.Items[nextPos];
                        ListView.Items[nextPos].MakeVisible(false);
                        ListView.Items[nextPos].Selected = true;
                        ListView.SetFocus();
                    }
                }
                if (!found) {
                    // When the search did not start at the top, the user may restart from index 0.
                    // The recursive call then scans the whole list once; if nothing is found,
                    // ItemIndex is -1, which shows the not-found message and ends the recursion.
                    if ((ListView.ItemIndex > 0)) {
                        if ((CYVEVIAMessagesUnit.TMEPMessages.AskMsg(2204, Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsSearchTextNotFoundStartFromTop"), CYVEVIAMessagesUnit.TAskMsgBtn.abYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.arYes)) {
                            ListView.ItemIndex = -1;
                            this.FindSpeedButtonClick(Sender);
                        }
                    }
                    else {
                        // After the message, the first row is selected when there is one, so the
                        // next search starts from index 1 rather than the top.
                        CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekInformation, 2205, Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsSearchTextNotFound"), "", "");
                        if ((ListView.Items.Count > 0)) {
                            ListView.ItemIndex = 0;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Passes the selected file path, the text of the outline node chosen in FileContentOutline
        /// and the version caption shown by ListViewSelectItem. Nothing happens without a callback
        /// or a selected item with data.
        /// </summary>
        public void OpenSingleFormActionExecute(object Sender) {
            if (((FSettings.get_OnOpenSingleForm() != null) 
                        && ((ListView.Selected != null) 
                        && (ListView.Selected.Data != null)))) {
                CyveviaFileInfoListUnit.TCyveviaFileInfo fCyveviaFileInfo;
                fCyveviaFileInfo = (ListView.Selected.Data as CyveviaFileInfoListUnit.TCyveviaFileInfo);
                FSettings.get_OnOpenSingleForm()(fCyveviaFileInfo.AbsoluteFilePath, FileContentOutline.get_Items(FileContentOutline.SelectedItem).Text, VisualVersionLabel.Caption);
            }
        }
        
        public void OpenSingleFormActionUpdate(object Sender) {
            OpenSingleFormAction.Enabled = (FSettings.get_OnOpenSingleForm() != null);
        }
        
        /// <summary>
        /// Collects the captions (file names) of every row currently listed, so only files that
        /// passed the filters are reported.
        /// </summary>
        public void AnalysisReportActionExecute(object Sender) {
            int i;
            Borland.Vcl.TStringList sl;
            sl = (new Borland.Vcl.TStringList());
            try {
                {
                    // Delphi-style for loop: the bound is taken once and the body is skipped when
                    // the list is empty (stop is -1).
                    int _stop1;
                    i = 0;
                    _stop1 = (ListView.Items.Count - 1);
                    if ((i <= _stop1)) {
                        _stop1++;
                        do {
                            sl.Add(ListView.Items[i].Caption);
                            i++;
                        }
                        while ((i != _stop1));
                    }
                }
                // The string list is built even when no callback is set; it is freed in finally
                // either way.
                if ((FSettings.get_OnAnalysisReport() != null)) {
                    FSettings.get_OnAnalysisReport()(sl);
                    // Full reload afterwards because the report callback may create or change
                    // files.
                    this.UpdateList(true);
                }
            }
            finally {
                sl.Free();
            }
        }
        
        public void AnalysisReportActionUpdate(object Sender) {
            // Enabled only when both the report callback and its enabled-check callback exist and
            // the check returns true.
            AnalysisReportAction.Enabled = ((FSettings.get_OnAnalysisReport() != null) 
                        && ((FSettings.get_OnAnalysisReportEnabled() != null) 
                        && FSettings.get_OnAnalysisReportEnabled()()));
        }
        
        /// <summary>
        /// Reads ListView.Selected without a null check and relies on EmailActionUpdate enabling
        /// the action only when exactly one row is selected.
        /// </summary>
        public void EmailActionExecute(object Sender) {
            if ((FSettings.get_OnEmailAction() != null)) {
                FSettings.get_OnEmailAction()((ListView.Selected.Data as CyveviaFileInfoListUnit.TCyveviaFileInfo).AbsoluteFilePath);
            }
        }
        
        public void EmailActionUpdate(object Sender) {
            EmailAction.Enabled = (EmailAction.Visible 
                        && (ListView.SelCount == 1));
        }
        
        /// <summary>
        /// Leaving the admin-id box refilters the cached list through OnFillList1 without fetching
        /// again.
        /// </summary>
        public void OnlyShowFilesWithAdminIdEditExit(object Sender) {
            this.UpdateList(false);
        }
        
        /// <summary>
        /// Calls OnPrint directly; PrintActionUpdate keeps the action disabled while OnPrint is
        /// unassigned or the list is empty.
        /// </summary>
        public void PrintActionExecute(object Sender) {
            FSettings.get_OnPrint()(ListView);
        }
        
        public void PrintActionUpdate(object Sender) {
            PrintAction.Enabled = ((FSettings.get_OnPrint() != null) 
                        && (ListView.Items.Count > 0));
        }
        
        public void OnlyShowFilesWithFormXXEditExit(object Sender) {
            this.UpdateList(false);
        }
        
        /// <summary>
        /// These checkbox and radio filters are applied by the OnFillList callbacks on the cached
        /// list, so a partial update is enough.
        /// </summary>
        public void OnlyShowFilesWithAHCheckBoxClick(object Sender) {
            this.UpdateList(false);
        }
        
        /// <summary>
        /// When OnFillList3 exists it filters by year and month on the cached list, so no reload is
        /// done. Without it the year and month go into the query, which needs a full update.
        /// </summary>
        public void FinancialYearEndYearComboBoxChange(object Sender) {
            this.UpdateList((FSettings.get_OnFillList3() == null));
        }
        
        public void FinancialYearEndDateComboBoxChange(object Sender) {
            this.UpdateList((FSettings.get_OnFillList3() == null));
        }
        
        public void PresentYearRadioButtonClick(object Sender) {
            this.UpdateList((FSettings.get_OnFillList3() == null));
        }
        
        public void PreviousYearRadioButtonClick(object Sender) {
            this.UpdateList((FSettings.get_OnFillList3() == null));
        }
        
        /// <summary>
        /// The extension index picks which FileExtensions entry is queried, so the list must be
        /// fetched again.
        /// </summary>
        public void FileExtentionComboBoxChange(object Sender) {
            this.UpdateList(true);
        }
        
        /// <summary>
        /// Goes through the action so its enabled state and wiring apply, as with the button.
        /// </summary>
        public void ListViewDblClick(object Sender) {
            this.OpenAction.Execute();
        }
        
        /// <summary>
        /// Fills FileContentOutline and the version caption for the newly selected file through
        /// FOnFileContentOutline. On deselection both are cleared. Without that callback the
        /// handler does nothing.
        /// </summary>
        public void ListViewSelectItem(object Sender, Borland.Vcl.TListItem Item, bool Selected) {
            CyveviaFileInfoListUnit.TCyveviaFileInfo fCyveviaFileInfo;
            string displayText = default(string);
            bool visualVersionExists = default(bool);
            if ((FSettings.FOnFileContentOutline != null)) {
                if (Selected) {
                    fCyveviaFileInfo = (Item.Data as CyveviaFileInfoListUnit.TCyveviaFileInfo);
                    // The callback fills the outline directly and returns the caption text through
                    // the ref parameter. The existence flag is passed but not used here.
                    FSettings.FOnFileContentOutline(fCyveviaFileInfo.AbsoluteFilePath, fCyveviaFileInfo.Description, FileContentOutline, ref displayText, ref visualVersionExists);
                    VisualVersionLabel.Caption = displayText;
                }
                else {
                    VisualVersionLabel.Caption = "";
                    FileContentOutline.Clear();
                }
            }
        }
        
        public void FileContentOutlineDblClick(object Sender) {
            this.OpenSingleFormActionExecute(Sender);
        }
        
        public void K3CheckBoxClick(object Sender) {
            this.UpdateList(false);
        }
        
        /// <summary>
        /// Shared update handler for several actions: Sender must be a TAction or the cast throws.
        /// Each action is enabled only while it is visible and exactly one row is selected.
        /// </summary>
        public void FileSelectedInList(object Sender) {
            Borland.Vcl.TAction a;
            a = ((Borland.Vcl.TAction)(Sender));
            a.Enabled = (((Borland.Vcl.TAction)(Sender)).Visible 
                        && (ListView.SelCount == 1));
        }
        
        /// <summary>
        /// Assumes a selected row. After the user confirms, the file is deleted and the list fully
        /// reloaded so the row disappears.
        /// </summary>
        public void DeleteActionExecute(object Sender) {
            CyveviaFileInfoListUnit.TCyveviaFileInfo cyveviaFilelnfo;
            cyveviaFilelnfo = (ListView.Selected.Data as CyveviaFileInfoListUnit.TCyveviaFileInfo);
            if ((CYVEVIAMessagesUnit.TMEPMessages.AskMsg(0, Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsDoYouWantToDelete"), new object[] {
                                cyveviaFilelnfo.AbsoluteFilePath}), CYVEVIAMessagesUnit.TAskMsgBtn.abYesNo) == CYVEVIAMessagesUnit.TAskMsgResult.arYes)) {
                Borland.Vcl.Units.SysUtils.DeleteFile(cyveviaFilelnfo.AbsoluteFilePath);
                this.UpdateList(true);
            }
        }
        
        /// <summary>
        /// The dialog edits a local copy. LocalPath is updated, and the list reloaded from the new
        /// folder, only when the dialog returns true.
        /// </summary>
        public void ChangePathActionExecute(object Sender) {
            string path;
            path = FSettings.LocalPath;
            if (EditPathDlgUnit.TChangePathForm.Execute(ref path, this, false, null)) {
                FSettings.LocalPath = path;
                this.UpdateList(true);
            }
        }
        
        /// <summary>
        /// The radio index is mapped to a Tiger filter value inside the query, so a full update is
        /// needed.
        /// </summary>
        public void FilterRadioGroupClick(object Sender) {
            this.UpdateList(true);
        }
        
        /// <summary>
        /// Clears the grey italic placeholder text on the first click in direct-search mode; typed
        /// text is left alone.
        /// </summary>
        public void SearchTextEditClick(object Sender) {
            if ((FDirectSearch 
                        && string.Equals(SearchTextEdit.Text, Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsStateSearchCriteria")))) {
                SearchTextEdit.Text = "";
                SearchTextEdit.Font.Color = Borland.Vcl.Units.Graphics.clWindowText;
                SearchTextEdit.Font.Style = default(Borland.Vcl.TFontStyles);
            }
        }
        
        public void FormShow(object Sender) {
            if (FDirectSearch) {
                FilterRadioGroup.SetFocus();
            }
        }
        
        /// <summary>
        /// The SSN is stored in the settings because UpdateList reads FSettings.Ssn when building
        /// the query.
        /// </summary>
        public void SSNFilterEditExit(object Sender) {
            FSettings.Ssn = SSNFilterEdit.Text;
            this.UpdateList(true);
        }
        
        /// <summary>
        /// Closes with mrOk when the callback returns true. FCyveviaFileInfo is not assigned here,
        /// so ShowDlg returns whatever it already holds.
        /// </summary>
        public void OpenSingleFormDlgActionExecute(object Sender) {
            CyveviaFileInfoListUnit.TCyveviaFileInfo fCyveviaFileInfo;
            fCyveviaFileInfo = (ListView.Selected.Data as CyveviaFileInfoListUnit.TCyveviaFileInfo);
            if (FSettings.get_OnOpenSingleFormDlg()(fCyveviaFileInfo.AbsoluteFilePath)) {
                this.ModalResult = Borland.Vcl.Units.Controls.mrOk;
            }
        }
        
        public void OpenSingleFormDlgActionUpdate(object Sender) {
            OpenSingleFormDlgAction.Enabled = ((FSettings.get_OnOpenSingleFormDlg() != null) 
                        && (ListView.SelCount == 1));
        }
        
        /// <summary>
        /// Converts the dialog's radio index to the Tiger filter value. With office the values 0
        /// and 2 are swapped; without office 0 maps to 2 and 1 to 0; other values pass unchanged.
        /// </summary>
        internal int MapDlgFilterToTigerFilter(int aIndex) {
            int _result1;
            if (FIsVersionWithOffice) {
                if (aIndex == 0) {
                    _result1 = 2;
                }
                else if (aIndex == 2) {
                    _result1 = 0;
                }
                else {
                    _result1 = aIndex;
                }
            }
            else if (aIndex == 0) {
                _result1 = 2;
            }
            else if (aIndex == 1) {
                _result1 = 0;
            }
            else {
                _result1 = aIndex;
            }
            return _result1;
        }
        
        /// <summary>
        /// Inverse direction for Init: -1 and 2 both map to radio index 0. Init passes 2, so the
        /// first radio item is selected, and MapDlgFilterToTigerFilter(0) gives 2 back.
        /// </summary>
        internal int MapTigerFiltertoDlgFilter(int aIndex) {
            int _result1;
            if (FIsVersionWithOffice) {
                if (aIndex == -1) {
                    _result1 = 0;
                }
                else if (aIndex == 0) {
                    _result1 = 2;
                }
                else if (aIndex == 2) {
                    _result1 = 0;
                }
                else {
                    _result1 = aIndex;
                }
            }
            else if (aIndex == -1) {
                _result1 = 0;
            }
            else if (aIndex == 0) {
                _result1 = 1;
            }
            else if (aIndex == 2) {
                _result1 = 0;
            }
            else {
                _result1 = aIndex;
            }
            return _result1;
        }
        
        /// <summary>
        /// Returns a new object the caller must free, or null only if FCyveviaFileInfo was never
        /// created. A copy is needed because FormDestroy frees the original.
        /// </summary>
        internal CyveviaFileInfoListUnit.TCyveviaFileInfo GetCyveviaFileInfo() {
            CyveviaFileInfoListUnit.TCyveviaFileInfo _result;
            if ((FCyveviaFileInfo != null)) {
                _result = (new CyveviaFileInfoListUnit.TCyveviaFileInfo());
                _result.Assign(FCyveviaFileInfo);
            }
            else {
                _result = default(CyveviaFileInfoListUnit.TCyveviaFileInfo);
            }
            return _result;
        }
        
        /// <summary>
        /// Maps the file type to one bit that column Tag values are tested against. Closing of
        /// books and transaction analysis share bit 2, and any other type gives 0.
        /// </summary>
        internal int GetMask() {
            int _result;
            _result = 0;
            switch (FSettings.FFileType) {
                case TFileType.ftAudit:
                    _result = 8;
                    break;
                case TFileType.ftClosingOfBooks:
                    _result = 2;
                    break;
                case TFileType.ftCompanyGroup:
                    _result = 32;
                    break;
                case TFileType.ftDocument:
                    _result = 16;
                    break;
                case TFileType.ftTax:
                    _result = 4;
                    break;
                case TFileType.ftTransactionAnalysis:
                    _result = 2;
                    break;
            }
            return _result;
        }
        
        /// <summary>
        /// Turns the placeholder prompt into an empty string so it is never sent as a search term.
        /// </summary>
        internal string ConvertSearchText(string aText) {
            string _result;
            if (string.Equals(aText, Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsStateSearchCriteria"))) {
                _result = "";
            }
            else {
                _result = aText;
            }
            return _result;
        }
        
        /// <summary>
        /// Hides every column whose Tag lacks the file-type bit. Example: ftTax gives mask 4, so a
        /// column tagged 6 stays and one tagged 8 collapses to width 0. With mask 0, every column
        /// passes.
        /// </summary>
        internal void SetAvailableFields() {
            TFileMaskRecord Info;
            Info.Mask = GetMask();
            int i;
            int _stop1;
            i = 0;
            _stop1 = (ListView.Columns.Count - 1);
            if ((i <= _stop1)) {
                _stop1++;
                do {
                    if (((ListView.get_Column(i).Tag & Info.Mask) 
                                != Info.Mask)) {
                        // Width 0 with MaxWidth 1 keeps the column present but effectively
                        // invisible and not resizable back open.
                        ListView.get_Column(i).Width = 0;
                        ListView.get_Column(i).MaxWidth = 1;
                    }
                    i++;
                }
                while ((i != _stop1));
            }
            // Column 5 shows SubItems[4], the folder path, which UpdateList leaves empty in bureau
            // mode. It is hidden and column 7, the client number, is widened instead.
            if (FSettings.IsBureauUsed) {
                ListView.get_Column(5).Width = 0;
                ListView.get_Column(5).MaxWidth = 1;
                ListView.get_Column(7).Width = 70;
            }
            // Each filter control is passed with the same mask record by reference.
            CorrectElementBoundsForCtl(this, ref Info, OnlyShowFilesWithAdminIdLabel);
            CorrectElementBoundsForCtl(this, ref Info, OnlyShowFilesWithAdminIdEdit);
            CorrectElementBoundsForCtl(this, ref Info, OnlyShowFilesWithFormXXLabel);
            CorrectElementBoundsForCtl(this, ref Info, OnlyShowFilesWithFormXXEdit);
            CorrectElementBoundsForCtl(this, ref Info, OnlyShowFilesWithAHCheckBox);
            CorrectElementBoundsForCtl(this, ref Info, YearGroupBox);
            CorrectElementBoundsForCtl(this, ref Info, PresentYearRadioButton);
            CorrectElementBoundsForCtl(this, ref Info, PreviousYearRadioButton);
            CorrectElementBoundsForCtl(this, ref Info, FinancialYearEndYearLabel);
            CorrectElementBoundsForCtl(this, ref Info, FinancialYearEndDateLabel);
            CorrectElementBoundsForCtl(this, ref Info, FinancialYearEndYearComboBox);
            CorrectElementBoundsForCtl(this, ref Info, FinancialYearEndDateComboBox);
            CorrectElementBoundsForCtl(this, ref Info, K3CheckBox);
            CorrectElementBoundsForCtl(this, ref Info, FilterRadioGroup);
            // The extension combo is shown when there is at least one extension but only enabled
            // when there is a choice of two or more.
            FileExtentionComboBox.Visible = (FileExtentionComboBox.Items.Count > 0);
            FileExtentionComboBox.Enabled = (FileExtentionComboBox.Items.Count > 1);
            TypeOfFileLabel.Visible = (FileExtentionComboBox.Items.Count > 0);
            TypeOfFileLabel.Enabled = (FileExtentionComboBox.Items.Count > 0);
            // Each flag is ANDed with its current value, so a control already hidden stays hidden.
            // A control is shown only while the callback that reads it (OnFillList1 or
            // OnFillList2) is assigned.
            OnlyShowFilesWithFormXXLabel.Visible = (FSettings.get_OnFillList1() != null 
                        && OnlyShowFilesWithFormXXLabel.Visible);
            OnlyShowFilesWithFormXXEdit.Visible = (FSettings.get_OnFillList1() != null 
                        && OnlyShowFilesWithFormXXEdit.Visible);
            OnlyShowFilesWithAdminIdEdit.Visible = (FSettings.get_OnFillList1() != null 
                        && OnlyShowFilesWithAdminIdEdit.Visible);
            OnlyShowFilesWithAdminIdLabel.Visible = (FSettings.get_OnFillList1() != null 
                        && OnlyShowFilesWithAdminIdLabel.Visible);
            OnlyShowFilesWithAHCheckBox.Visible = (FSettings.get_OnFillList2() != null 
                        && OnlyShowFilesWithAHCheckBox.Visible);
        }
        
        /// <summary>
        /// Fills the year combo with an all-years entry plus the current year and the ten years
        /// before it, and the month combo with an all-months entry plus twelve month names. It then
        /// preselects both from FiscalYearEndMonth, a year*100+month value.
        /// </summary>
        internal void SetContentInFields() {
            int yearsBackwardsInTime;
            ushort month;
            FinancialYearEndYearComboBox.Items.Add(Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsAllYears"));
            {
                int _stop1;
                yearsBackwardsInTime = 0;
                _stop1 = 10;
                if ((yearsBackwardsInTime <= _stop1)) {
                    _stop1++;
                    do {
                        // The variable named month holds a year here; it is reused for the month
                        // further down.
                        month = ((ushort)(Borland.Vcl.Units.SysUtils.CurrentYear() - yearsBackwardsInTime));
                        FinancialYearEndYearComboBox.Items.Add(Borland.Vcl.Units.SysUtils.IntToStr(month));
                        yearsBackwardsInTime++;
                    }
                    while ((yearsBackwardsInTime != _stop1));
                }
            }
            // Integer division extracts the year part of FiscalYearEndMonth; 0 means all years.
            month = ((ushort)(FSettings.FiscalYearEndMonth / 100));
            if ((month == 0)) {
                FinancialYearEndYearComboBox.ItemIndex = 0;
            }
            else {
                // Index 1 is the current year, so year Y maps to CurrentYear - Y + 1. Example: two
                // years back gives index 3. The result is capped at Items.Count.
                FinancialYearEndYearComboBox.ItemIndex = Borland.Vcl.Units.Math.Min((Borland.Vcl.Units.SysUtils.CurrentYear() - month + 1), FinancialYearEndYearComboBox.Items.Count);
            }
            {
                int _stop2;
                FinancialYearEndDateComboBox.Items.Add(Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsAllMonths"));
                yearsBackwardsInTime = 1;
                _stop2 = 12;
                if ((yearsBackwardsInTime <= _stop2)) {
                    _stop2++;
                    do {
                        // Month names come from the locale; only the first letter is uppercased,
                        // using the user locale, and the rest is kept.
                        FinancialYearEndDateComboBox.Items.Add((Borland.Vcl.Units.SysUtils.UpperCase(Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.LongMonthNames[yearsBackwardsInTime - 1], 1, 1), Borland.Vcl.TLocaleOptions.loUserLocale) + Borland.Delphi.Units.System.Copy(Borland.Vcl.Units.SysUtils.LongMonthNames[yearsBackwardsInTime - 1], 2, int.MaxValue)));
                        yearsBackwardsInTime++;
                    }
                    while ((yearsBackwardsInTime != _stop2));
                }
            }
            FinancialYearEndDateComboBox.ItemIndex = FSettings.FiscalYearEndMonth;
            // The remainder is the month part. Example: a stored value of year*100+6 selects index
            // 6, the sixth month, since index 0 is all months.
            month = ((ushort)(FSettings.FiscalYearEndMonth % 100));
            if ((month == 0)) {
                FinancialYearEndDateComboBox.ItemIndex = 0;
            }
            else {
                FinancialYearEndDateComboBox.ItemIndex = Borland.Vcl.Units.Math.Min(month, FinancialYearEndDateComboBox.Items.Count);
            }
        }
        
        /// <summary>
        /// Order matters: settings and owned objects come first, the layout steps follow, and the
        /// filter radio group is set up before the first UpdateList because the query reads its
        /// index.
        /// </summary>
        internal void Init(TFileSelectionSettings aSettings) {
            FSettings = aSettings;
            FFileList = (new CyveviaFileInfoListUnit.TCyveviaFileInfoList());
            FCyveviaFileInfo = (new CyveviaFileInfoListUnit.TCyveviaFileInfo());
            // Direct search needs bureau use, the settings flag and the Tiger functionality state
            // all true.
            this.FDirectSearch = ((FSettings.IsBureauUsed && FSettings.FDirectSearch) 
                        && tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.GetFunctionalityState("ShowNewByraForteckning"));
            FAdminGuid = tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.GetAdministratorGuid(tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.AdministratorName);
            FileExtentionComboBox.Items.CommaText = FSettings.FileExtensions.CommaText;
            FileExtentionComboBox.ItemIndex = FSettings.FileExtensionIndex;
            SSNFilterEdit.Text = FSettings.Ssn;
            this.SetAvailableActions();
            this.SetAvailableFields();
            this.SetContentInFields();
            this.RearrangeComponents();
            // Fixes the minimum width at the width reached after RearrangeComponents.
            this.Constraints.MinWidth = this.Width;
            // Without a print callback the Print button is hidden and Close moves into its slot,
            // leaving no gap.
            if ((FSettings.get_OnPrint() == null)) {
                PrintButton.Visible = false;
                CloseButton.Left = PrintButton.Left;
            }
            if (FDirectSearch) {
                int tigerUtbFilter;
                tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.GetSystemFilterInfo(FAdminGuid, out tigerUtbFilter, out FIsVersionWithOffice);
                if (FIsVersionWithOffice) {
                    FilterRadioGroup.Items.CommaText = Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsFilterRadioGroupWithOffice");
                }
                else {
                    FilterRadioGroup.Items.CommaText = Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsFilterRadioGroupNoOffice");
                }
                // One column per radio item lays the filter options out in a single row.
                FilterRadioGroup.Columns = FilterRadioGroup.Items.Count;
                FilterRadioGroup.ItemIndex = this.MapTigerFiltertoDlgFilter(2);
                FindSpeedButton.Enabled = true;
            }
            this.UpdateList(true);
            // The placeholder is set after the first UpdateList and styled grey italic.
            // SearchTextEditClick clears it, and ConvertSearchText keeps it out of queries.
            if (FDirectSearch) {
                SearchTextEdit.Text = Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsStateSearchCriteria");
                SearchTextEdit.Font.Color = Borland.Vcl.Units.Graphics.clGray;
                SearchTextEdit.Font.Style = ((Borland.Vcl.TFontStyles)(1 << ((int)(Borland.Vcl.TFontStyle.fsItalic))));
            }
        }
        
        /// <summary>
        /// Rebuilds ListView. A full update frees and refetches FFileList through
        /// OnGetFileInfoList; a partial update reuses it. Both then run the OnFillList callbacks on
        /// each file. The hourglass cursor is pushed and popped in finally so it is restored on
        /// error.
        /// </summary>
        internal void UpdateList(bool FullUpdate = true) {
            CyveviaFileInfoListUnit.TCyveviaFileInfo cyveviaFileInfo;
            Borland.Vcl.TListItem item;
            bool fileOk;
            int YearMonth;
            int convertedMonth;
            int convertedYear;
            int monthIndex;
            string searchPath;
            CyveviaFileInfoListUnit.TCyveviaFileInfoQueryArgs query = default(CyveviaFileInfoListUnit.TCyveviaFileInfoQueryArgs);
            ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
            // Rows are cleared before FFileList can be freed, because each row's Data points into
            // that list.
            ListView.Clear();
            try {
                // The radio buttons and the year and month combos are alternative year filters.
                // Visible radios mean tax-year mode: year*100 with month 0. Example: previous year
                // with FTaxIncomeYear Y gives (Y-1)*100.
                if (PresentYearRadioButton.Visible) {
                    if ((FSettings.FTaxIncomeYear > 0)) {
                        convertedYear = FSettings.FTaxIncomeYear;
                    }
                    else {
                        convertedYear = Borland.Vcl.Units.SysUtils.CurrentYear();
                    }
                    if (PresentYearRadioButton.Checked) {
                        convertedYear = convertedYear;
                    }
                    else {
                        convertedYear = (convertedYear - 1);
                    }
                    monthIndex = 0;
                    YearMonth = (convertedYear * 100);
                }
                else {
                    // Combo mode: index 0 means year 0 (all years) and index k means
                    // CurrentYear-(k-1). Example: index 1 with month index 3 gives
                    // CurrentYear*100+3.
                    if ((FinancialYearEndYearComboBox.ItemIndex == 0)) {
                        convertedYear = 0;
                    }
                    else {
                        convertedYear = (Borland.Vcl.Units.SysUtils.CurrentYear() - (FinancialYearEndYearComboBox.ItemIndex - 1));
                    }
                    monthIndex = FinancialYearEndDateComboBox.ItemIndex;
                    YearMonth = ((convertedYear * 100) 
                                + monthIndex);
                }
                // When OnFillList3 filters by period, a full fetch uses the stored
                // FiscalYearEndMonth instead of the combo values.
                if ((FullUpdate && (FSettings.get_OnFillList3() != null))) {
                    YearMonth = FSettings.FiscalYearEndMonth;
                }
                if (FullUpdate) {
                    FFileList.Free();
                    // Direct search sends the search text, mapped filter and admin GUID with an
                    // empty path. The folder search sends the bureau GUID or LocalPath with no
                    // text and filter 0.
                    if (FDirectSearch) {
                        if ((FSettings.get_OnGetFileInfoList() != null)) {
                            query.PutValues(FSettings.FileExtensions.get_Strings(FileExtentionComboBox.ItemIndex), FSettings.Ssn, "", YearMonth, ConvertSearchText(SearchTextEdit.Text), MapDlgFilterToTigerFilter(FilterRadioGroup.ItemIndex), FAdminGuid);
                            FFileList = FSettings.get_OnGetFileInfoList()(query);
                        }
                    }
                    else {
                        if (FSettings.IsBureauUsed) {
                            searchPath = FSettings.Guid;
                        }
                        else {
                            searchPath = FSettings.LocalPath;
                        }
                        if ((FSettings.get_OnGetFileInfoList() != null)) {
                            query.PutValues(FSettings.FileExtensions.get_Strings(FileExtentionComboBox.ItemIndex), FSettings.Ssn, searchPath, YearMonth, "", 0, "");
                            FFileList = FSettings.get_OnGetFileInfoList()(query);
                        }
                    }
                }
                if ((FFileList != null)) {
                    int i;
                    int _stop1;
                    i = 0;
                    _stop1 = (FFileList.Count - 1);
                    if ((i <= _stop1)) {
                        _stop1++;
                        do {
                            cyveviaFileInfo = ((CyveviaFileInfoListUnit.TCyveviaFileInfo)(FFileList.get_Items(i)));
                            fileOk = true;
                            // Each assigned callback overwrites fileOk, so when several are set
                            // the answer of the last one decides whether the row is added.
                            if ((FSettings.get_OnFillList1() != null)) {
                                fileOk = FSettings.get_OnFillList1()(cyveviaFileInfo.AbsoluteFilePath, OnlyShowFilesWithFormXXEdit.Text, OnlyShowFilesWithAdminIdEdit.Text);
                            }
                            if ((FSettings.get_OnFillList2() != null)) {
                                fileOk = FSettings.get_OnFillList2()(cyveviaFileInfo.AbsoluteFilePath, PreviousYearRadioButton.Checked, OnlyShowFilesWithAHCheckBox.Checked);
                            }
                            if ((FSettings.get_OnFillList3() != null)) {
                                fileOk = FSettings.get_OnFillList3()(cyveviaFileInfo.AbsoluteFilePath, convertedYear, monthIndex);
                            }
                            if ((FSettings.get_OnFillList4() != null)) {
                                fileOk = FSettings.get_OnFillList4()(cyveviaFileInfo.AbsoluteFilePath, K3CheckBox.Checked);
                            }
                            if (fileOk) {
                                // SubItems order defines the columns: date, description, fiscal
                                // year, SSN, folder (empty in bureau mode), creator, client
                                // number. FindSpeedButtonClick and SetAvailableFields rely on
                                // these positions.
                                item = ListView.Items.Add();
                                item.Caption = Borland.Vcl.Units.SysUtils.ExtractFileName(cyveviaFileInfo.AbsoluteFilePath);
                                item.SubItems.Add(cyveviaFileInfo.LastChangedDateStr);
                                item.SubItems.Add(cyveviaFileInfo.Description);
                                item.SubItems.Add(cyveviaFileInfo.FiscalYearId);
                                item.SubItems.Add(cyveviaFileInfo.ClientSsn);
                                if (FSettings.IsBureauUsed) {
                                    item.SubItems.Add("");
                                }
                                else {
                                    item.SubItems.Add(Borland.Vcl.Units.SysUtils.ExtractFilePath(cyveviaFileInfo.AbsoluteFilePath));
                                }
                                item.SubItems.Add(cyveviaFileInfo.CreatedBy);
                                item.SubItems.Add(cyveviaFileInfo.ClientNumber);
                                item.Data = cyveviaFileInfo;
                            }
                            i++;
                        }
                        while ((i != _stop1));
                    }
                    // The count shows rows that passed the filters, not the size of FFileList.
                    NumberOfFilesLabel.Caption = (Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsNumberOfFiles") 
                                + (": " 
                                + Borland.Vcl.Units.SysUtils.IntToStr(ListView.Items.Count)));
                }
                else {
                    NumberOfFilesLabel.Caption = (Borland.Delphi.Units.System.LoadResString(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit), "FileSelectionDlgUnit:rsNumberOfFiles") 
                                + ": 0");
                }
            }
            finally {
                ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
            }
        }

        /// <summary>
        /// Convenience overload for callers that only need the path; it frees the returned info
        /// copy itself.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ShowDlg(TFileSelectionForm.TMetaClass Self, TFileSelectionSettings Settings) {
            string _result;
            CyveviaFileInfoListUnit.TCyveviaFileInfo dummyFileSelection;
            _result = ShowDlg(Self, Settings, out dummyFileSelection);
            dummyFileSelection?.Free();
            return _result;
        }
        
        [Borland.Delphi.TMethodAttribute(4)]
        public static string ShowDlg(TFileSelectionForm.TMetaClass Self, TFileSelectionSettings Settings, out CyveviaFileInfoListUnit.TCyveviaFileInfo FileSelection) {
            FileSelection = default(CyveviaFileInfoListUnit.TCyveviaFileInfo);
            string _result = default(string);
            TFileSelectionForm FileSelectionForm;
            if ((Settings.IsBureauUsed 
                        && !tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.Login())) {
                FileSelection = default(CyveviaFileInfoListUnit.TCyveviaFileInfo);
            }
            else {
                FileSelectionForm = (new TFileSelectionForm(default(Borland.Vcl.TComponent)));
                try {
                    FileSelectionForm.Init(Settings);
                    FileSelectionForm.ShowModal();
                    // GetCyveviaFileInfo is called after ShowModal whatever the modal result, so
                    // closing without opening still yields a copy of FCyveviaFileInfo, which holds a
                    // blank info unless OpenActionExecute assigned a selection.
                    FileSelection = FileSelectionForm.GetCyveviaFileInfo();
                    if ((FileSelection != null)) {
                        _result = FileSelection.AbsoluteFilePath;
                    }
                    else {
                        _result = Borland.Vcl.Units.SysUtils.EmptyStr;
                    }
                }
                finally {
                    // The form owns FFileList and FCyveviaFileInfo (freed in FormDestroy), so
                    // FileSelection must be a copy taken before this Free.
                    FileSelectionForm.Free();
                }
            }
            return _result;
        }
        
        /// <summary>
        /// Forces the static initializer of the unit type
        /// FileSelectionDlgUnit.Units.FileSelectionDlgUnit to run before this form type is used.
        /// </summary>
        static TFileSelectionForm() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileSelectionDlgUnit.Units.FileSelectionDlgUnit).TypeHandle);
        }
        
        public TFileSelectionForm(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
        }
        
        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TFileSelectionForm(System.ComponentModel.Component AOwner, int Dummy = 0, Borland.Vcl.TCustomForm.TCreateMode CreateMode = default(Borland.Vcl.TCustomForm.TCreateMode)) : 
                base(AOwner, Dummy, CreateMode) {
        }
    }
}
