namespace TemplateFileListFrameUnit {
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using AuditStorageUnit;
    using AuditWpRoutinesUnit;
    using AuditWpTemplateArchiveUnit;
    using AuditWpTemplateFunctionsUnit;
    using BaseAppStorageUnit;
    using MvAuditStepModelsUnit;
    using ReSimpleTypesUnit;
    using SortedObjectListUnit;
    using TemplateGuideTypeUnit;
    using VersionUnit;
    using WpFileUnit;
    using WpSelectionListUnit;

    [TUnitName("TemplateFileListFrameUnit")]
    public partial class TTemplateFileList_Frame : TFrame {
        public TPanel Panel1;
        public TCheckBox LeaveTemplate_CheckBox;
        public TComboBox TemplateArchivesComboBox;
        public TCheckListBox FilesInArchiveCheckListBox;
        public TGridPanel GridPanel;
        public TButton SelectNoneButton;
        public TButton SelectAllButton;
        public TShape Shape1;
        public TLabel CurrentTemplateLabel;
        public TLabel Label1;
        public TLabel Label2;
        /// <summary>
        /// Set at the end of the first Init, so the current-template caption is written only once.
        /// </summary>
        internal Boolean FInitOnce;
        internal TBaseAppStorageUnit FAppStorageUnit;
        internal TTemplateGuideRec FTemplateGuideRec;
        internal TSortedObjectList FTemplateArchives;
        /// <summary>
        /// File name of the archive last activated. An empty value is what makes Init read the
        /// installed template and refill the combo.
        /// </summary>
        internal string FLastActiveTemplateArchive;
        internal VersionUnit.TBuildVersion FOldWpVersion;
        internal TTemplateType FOldTemplateType;
        internal string FOldWpMallName;
        internal string FOldWpFilePath;
        internal Boolean FOldExists;
        internal VersionUnit.TBuildVersion FActiveWpVersion;
        internal TTemplateType FActiveTemplateType;

        /// <summary>
        /// Checking the box re-selects the archive whose file path matches the installed template,
        /// reloads its documents and unchecks all of them. In either state the selection controls
        /// take the opposite of the box, so unchecking only unlocks them and leaves the selection
        /// as it was.
        /// </summary>
        public void LeaveTemplate_CheckBoxClick(System.Object Sender) {
            Boolean LeaveTemplateChecked;
            LeaveTemplateChecked = ((TCheckBox)Sender).Checked;
                if (LeaveTemplateChecked) {
                FLastActiveTemplateArchive = FOldWpFilePath;
                ActivateTemplate(FLastActiveTemplateArchive);
                UpdateDocumentsInArchive();
                SetAllFiles(false);
            }
            SelectNoneButton.Enabled = !LeaveTemplateChecked;
            SelectAllButton.Enabled = !LeaveTemplateChecked;
            FilesInArchiveCheckListBox.Enabled = !LeaveTemplateChecked;
            TemplateArchivesComboBox.Enabled = !LeaveTemplateChecked;
        }

        public void TemplateArchivesComboBoxClick(System.Object Sender) {
            Boolean AllDocsInSameTemplateType;
            // The combo index is used directly as the list index, which holds because
            // UpdateTemplateArchives adds the entries in list order.
            string ArchiveName = ((TWpTemplateItem) FTemplateArchives.get_Items(TemplateArchivesComboBox.ItemIndex)).FileName;
            // Choosing the same archive again (file names compared case-insensitively) does
            // nothing, so the user's check marks survive.
            if (!(SysUtils.SameText(ArchiveName, FLastActiveTemplateArchive))) {
                FLastActiveTemplateArchive = ArchiveName;
                LeaveTemplate_CheckBox.Enabled = FOldExists;
                UpdateDocumentsInArchive();
                // Documents can be picked one by one only when a template is installed and the new
                // archive has the same template type as that template. Otherwise the list is
                // disabled, but every entry is still checked.
                AllDocsInSameTemplateType = (FActiveTemplateType == FOldTemplateType);
                FilesInArchiveCheckListBox.Enabled = (FOldExists && AllDocsInSameTemplateType);
                SelectNoneButton.Enabled = (FOldExists && AllDocsInSameTemplateType);
                SelectAllButton.Enabled = (FOldExists && AllDocsInSameTemplateType);
                if (FOldExists) {
                    SetAllFiles(true);
                } else {
                    SetAllFiles(true);
                }
            }
        }

        public void SelectAllButtonClick(System.Object Sender) {
            SetAllFiles(true);
        }

        public void SelectNoneButtonClick(System.Object Sender) {
            SetAllFiles(false);
        }

        /// <summary>
        /// Keeps the passed list and fills the combo so that combo entry i shows the MallName of
        /// list item i.
        /// </summary>
        internal void UpdateTemplateArchives(TSortedObjectList TemplateArchives) {
            this.TemplateArchivesComboBox.Clear();
            FTemplateArchives = TemplateArchives;
            int LNumItems = FTemplateArchives.Count - 1;
            for (int L = 0; L <= LNumItems; L++) {
                TWpTemplateItem TemplateItem = (TWpTemplateItem) FTemplateArchives.get_Items(L);
                TemplateArchivesComboBox.Items.Add(TemplateItem.MallName);
            }
        }

        /// <summary>
        /// With a selection, the check list is refilled with each metadata file's TemplateName in
        /// FileList order, and the archive's version and type are recorded. With no selection, the
        /// list stays empty and the version and type are set to the -1 and ttNoType values.
        /// </summary>
        internal void UpdateDocumentsInArchive() {
            this.FilesInArchiveCheckListBox.Clear();
            int ActiveItemIndex = TemplateArchivesComboBox.ItemIndex;
            if ((ActiveItemIndex >= 0)) {
                TWpTemplateItem TemplateItem = (TWpTemplateItem) FTemplateArchives.get_Items(ActiveItemIndex);
                TWpTemplateArchive TemplateArchive = new TWpTemplateArchive();
                try {
                    TemplateArchive.LoadMetadata(TemplateItem.FileName);
                    int LNumItems = TemplateArchive.Metadata.FileList.Count - 1;
                    for (int L = 0; L <= LNumItems; L++) {
                        TWpFile WpFile = TemplateArchive.Metadata.FileList[L];
                        FilesInArchiveCheckListBox.Items.Add(WpFile.TemplateName);
                    }
                    FActiveWpVersion = TemplateArchive.Metadata.Version;
                    FActiveTemplateType = TemplateArchive.Metadata.TemplateType;
                } finally {
                    // The archive is freed even if LoadMetadata throws. In that case the active
                    // version and type keep their previous values.
                    TemplateArchive.Free();
                }
                return;
            }
            FActiveWpVersion.Init(-1, -1, -1, -1);
            FActiveTemplateType = TTemplateType.ttNoType;
        }

        /// <summary>
        /// Forces every entry to checked or unchecked. On an empty list the loop does not run.
        /// </summary>
        internal void SetAllFiles(Boolean OnOff) {
            int LNumItems = FilesInArchiveCheckListBox.Count - 1;
            for (int L = 0; L <= LNumItems; L++) {
                if (OnOff) {
                    FilesInArchiveCheckListBox.set_State(L, TCheckBoxState.cbChecked);
                } else {
                    FilesInArchiveCheckListBox.set_State(L, TCheckBoxState.cbUnchecked);
                }
            }
        }

        /// <summary>
        /// Selects the first combo entry whose FileName matches case-insensitively. It returns
        /// false and leaves ItemIndex unchanged when nothing matches.
        /// </summary>
        internal Boolean ActivateTemplate(string TemplateArchive) {
            Boolean Result;
            int LNumItems;
            int I;
            TWpTemplateItem WpItem;
            Result = false;
            LNumItems = FTemplateArchives.Count - 1;
            for (I = 0; I <= LNumItems; I++) {
                WpItem = (TWpTemplateItem) FTemplateArchives.get_Items(I);
                if ((SysUtils.SameText(WpItem.FileName, TemplateArchive))) {
                    TemplateArchivesComboBox.ItemIndex = I;
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Same search as ActivateTemplate, but matched on MallName, so an installed template can
        /// still be found after its archive file moves.
        /// </summary>
        internal Boolean ActiveteTempleteByMallName(string MallName) {
            Boolean Result;
            int LNumItems;
            int I;
            TWpTemplateItem WpItem;
            Result = false;
            LNumItems = FTemplateArchives.Count - 1;
            for (I = 0; I <= LNumItems; I++) {
                WpItem = (TWpTemplateItem) FTemplateArchives.get_Items(I);
                if ((SysUtils.SameText(WpItem.MallName, MallName))) {
                    TemplateArchivesComboBox.ItemIndex = I;
                    Result = true;
                    break;
                }
            }
            return Result;
        }

        public TTemplateFileList_Frame(System.ComponentModel.Component AOwner) : 
                base(AOwner) {
            double TempDouble;
            FInitOnce = false;
            FLastActiveTemplateArchive = "";
                // Above 96 DPI the controls below Label2 are laid out again as a chain, each one
                // placed under the previous control with a gap that scales with DPI. At 144 DPI,
                // 0.0520833 × 144 = 7.5 rounds to 8 (Math.Round rounds to even) and 0.0625 × 144 =
                // 9.
                if ((Forms.Screen.PixelsPerInch > 96)) {
                this.CurrentTemplateLabel.Left = ((int)(this.Label2.Left + (this.Label2.Width + System.Math.Round(0.052083333333333336 * Forms.Screen.PixelsPerInch))));
                this.LeaveTemplate_CheckBox.Top = ((int)(this.Label2.Top + (this.Label2.Height + System.Math.Round(0.0625 * Forms.Screen.PixelsPerInch))));
                TempDouble = (Forms.Screen.PixelsPerInch / ((double) 96));
                this.LeaveTemplate_CheckBox.Height = ((int)System.Math.Round((double)(this.LeaveTemplate_CheckBox.Height * TempDouble)));
                this.Shape1.Height = ((int)(this.Label2.Height + (this.LeaveTemplate_CheckBox.Height + System.Math.Round(0.10416666666666667 * Forms.Screen.PixelsPerInch))));
                this.Label1.Top = ((int)(this.Shape1.Top + (this.Shape1.Height + System.Math.Round(0.052083333333333336 * Forms.Screen.PixelsPerInch))));
                this.TemplateArchivesComboBox.Top = ((int)(this.Label1.Top + (this.Label1.Height + System.Math.Round(0.052083333333333336 * Forms.Screen.PixelsPerInch))));
                this.GridPanel.Top = ((int)(this.TemplateArchivesComboBox.Top + (this.TemplateArchivesComboBox.Height + System.Math.Round(0.052083333333333336 * Forms.Screen.PixelsPerInch))));
                this.FilesInArchiveCheckListBox.ItemHeight = ((int)System.Math.Round(0.13541666666666666 * Forms.Screen.PixelsPerInch));
                // Shrinks the list by the distance the new GridPanel bottom plus gap reaches past
                // the list's old top. This must run before the next line moves Top, because the
                // formula reads the old value.
                this.FilesInArchiveCheckListBox.Height = ((int)(this.FilesInArchiveCheckListBox.Height - ((this.GridPanel.Top + (this.GridPanel.Height + System.Math.Round(0.0625 * Forms.Screen.PixelsPerInch))) - this.FilesInArchiveCheckListBox.Top)));
                this.FilesInArchiveCheckListBox.Top = ((int)(this.GridPanel.Top + (this.GridPanel.Height + System.Math.Round(0.052083333333333336 * Forms.Screen.PixelsPerInch))));
            }
        }

        public void Init(TBaseAppStorageUnit AppStorageUnit, string aPathToTemplates, TSortedObjectList _WpColl, ref TTemplateGuideRec TemplateGuideRec) {
            Boolean IncludeTemplate;
            string ActiveTemplateArchive=default(string);
            FAppStorageUnit = AppStorageUnit;
            FTemplateGuideRec = TemplateGuideRec;
            IncludeTemplate = false;
            // Only when no archive has been activated yet, which is the first call or after the
            // property was cleared, is the installed template queried. Later calls keep the user's
            // selection.
            if ((String.Compare(FLastActiveTemplateArchive, "") == 0)) {
                FOldExists = TWpRoutines.WpTemplateExist(FAppStorageUnit, out FOldWpVersion, out FOldTemplateType, out FOldWpMallName, out FOldWpFilePath);
            }
            if ((!(FInitOnce))) {
                if ((this.FOldExists)) {
                    CurrentTemplateLabel.Caption = FOldWpMallName;
                } else {
                    CurrentTemplateLabel.Caption = "Ingen inläst mall";
                }
            }
            LeaveTemplate_CheckBox.Enabled = FOldExists;
            if ((String.Compare(FLastActiveTemplateArchive, "") == 0)) {
                UpdateTemplateArchives(_WpColl);
                LeaveTemplate_CheckBox.Checked = FTemplateGuideRec.LeaveWpTemplate;
                if ((FOldExists)) {
                    FLastActiveTemplateArchive = FOldWpFilePath;
                    // Tries the installed template's file path first, then its mall name.
                    if ((!(ActivateTemplate(FLastActiveTemplateArchive)) && !(ActiveteTempleteByMallName(FOldWpMallName)))) {
                        ActivateTemplate(ActiveTemplateArchive);
                    }
                    UpdateDocumentsInArchive();
                    SetAllFiles(false);
                    // IncludeTemplate is true only when leave is unchecked and the active
                    // archive's type and version both equal the installed ones. For example, the
                    // same type with a different version gives false, which disables the document
                    // list.
                    IncludeTemplate = !(LeaveTemplate_CheckBox.Checked || (FActiveTemplateType != FOldTemplateType) || !(FActiveWpVersion.Equal(FOldWpVersion)));
                } else {
                    TTemplateType DummyType;
                    // With no installed template, the country default archive is selected and all
                    // of its documents are checked. IncludeTemplate stays false, so the list and
                    // buttons are disabled below while the combo remains usable.
                    if ((((TAuditStorageUnit) FAppStorageUnit).CountrySpecific.GetDefaultWpTemplateArchive(out ActiveTemplateArchive, out DummyType))) {
                        FLastActiveTemplateArchive = ActiveTemplateArchive;
                        ActivateTemplate(FLastActiveTemplateArchive);
                        UpdateDocumentsInArchive();
                        SetAllFiles(true);
                    }
                }
            }
            // Called after the first run, this still recomputes the enabled states, and
            // IncludeTemplate is false then.
            FilesInArchiveCheckListBox.Enabled = (FOldExists && IncludeTemplate);
            SelectNoneButton.Enabled = (FOldExists && IncludeTemplate);
            SelectAllButton.Enabled = (FOldExists && IncludeTemplate);
            ParentBackground = true;
            ParentColor = true;
            FInitOnce = true;
        }

        /// <summary>
        /// Searches only when no audit-step template is found, or when the selected combo text does
        /// not contain FindText (a case-sensitive substring test). It selects the first entry
        /// containing FindText and runs the combo click handler to reload its documents. An empty
        /// FindText never searches.
        /// </summary>
        public void ChooseTemplate(string FindText) {
            int i;
            Boolean LFound;
            Boolean LSetNewNky = false;
            if (MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplate(FAppStorageUnit) == null) {
                LSetNewNky = true;
            } else if (System.String.Compare(FindText, "") != 0) {
                int ItemIndex = TemplateArchivesComboBox.ItemIndex;
                // With ItemIndex -1 and an audit-step template present, no search happens.
                if (ItemIndex > -1) {
                    if (!(StrUtils.AnsiContainsStr(TemplateArchivesComboBox.Items.get_Strings(ItemIndex), FindText))) {
                        LSetNewNky = true;
                    }
                }
            }
            if (LSetNewNky) {
                i = 0;
                LFound = false;
                while ((!(LFound) && (System.String.Compare(FindText, "") != 0))) {
                    if (i >= this.TemplateArchivesComboBox.Items.Count) break;
                    try {
                        if ((StrUtils.AnsiContainsStr(TemplateArchivesComboBox.Items.get_Strings(i), FindText))) {
                            TemplateArchivesComboBox.ItemIndex = i;
                            TemplateArchivesComboBoxClick(TemplateArchivesComboBox);
                            LFound = true;
                        }
                    } finally {
                        // Advances the index even when the click handler throws, before the
                        // exception leaves the loop.
                        i++;
                    }
                }
            }
        }

        /// <summary>
        /// Always gives the record a new, empty selection list and copies the leave state. Files
        /// are added only when leave is unchecked, an archive was activated and a combo entry is
        /// selected.
        /// </summary>
        public void UpdateTemplate(ref TTemplateGuideRec TemplateGuideRec) {
            Boolean DocSelected;
            int I;
            TWpTemplateArchive WpTemplateArchive;
            int ActiveItemIndex;
            TWpTemplateItem WpTemplateItem;
            TWpFile WpFile;
            I = 0;
            DocSelected = true;
            TemplateGuideRec.DocSelect = new TWpSelectionList();
            TemplateGuideRec.LeaveWpTemplate = (LeaveTemplate_CheckBox.Checked);
            if ((!LeaveTemplate_CheckBox.Checked && (System.String.Compare(FLastActiveTemplateArchive, "") != 0))) {
                WpTemplateArchive = new TWpTemplateArchive();
                try {
                    ActiveItemIndex = TemplateArchivesComboBox.ItemIndex;
                    if ((ActiveItemIndex >= 0)) {
                        WpTemplateItem = (TWpTemplateItem) FTemplateArchives.get_Items(ActiveItemIndex);
                        WpTemplateArchive.LoadMetadata(WpTemplateItem.FileName);
                        TemplateGuideRec.NewWpMallName = WpTemplateItem.MallName;
                        TemplateGuideRec.NewWpFilePath = WpTemplateItem.FileName;
                        {
                            int LNumItems = FilesInArchiveCheckListBox.Items.Count - 1;
                            for (I = 0; I <= LNumItems; I++) {
                                if ((FilesInArchiveCheckListBox.get_State(I) == TCheckBoxState.cbChecked)) {
                                    WpFile = WpTemplateArchive.Metadata.FileList[I];
                                    if ((ActiveItemIndex >= 0)) {
                                        // Each checked file is duplicated, so the record holds
                                        // entries separate from the archive freed below.
                                        TemplateGuideRec.DocSelect.Add(WpFile.Duplicate());
                                    }
                                } else {
                                    // A single unchecked entry marks the selection as partial.
                                    DocSelected = false;
                                }
                            }
                        }
                        // True when every entry was checked, and also when the list is empty.
                        TemplateGuideRec.DocSelect.AllFiles = DocSelected;
                    }
                } finally {
                    WpTemplateArchive.Free();
                }
            }
        }

        public Boolean TemlateFileItems() {
            // Reports whether UpdateTemplateArchives loaded at least one archive.
            return TemplateArchivesComboBox.Items.Count > 0;
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public string LastActiveTemplateArchive {
            get {
                return FLastActiveTemplateArchive;
            }
            set {
                FLastActiveTemplateArchive = value;
            }
        }
        static TTemplateFileList_Frame() {
            // Runs the unit's static initializer before this frame class is first used.
            RuntimeHelpers.RunClassConstructor(typeof(TemplateFileListFrameUnit.Units.TemplateFileListFrameUnit).TypeHandle);
        }
    }
}
