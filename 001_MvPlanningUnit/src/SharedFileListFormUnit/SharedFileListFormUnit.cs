/*
 * Shows a modal dialog that lists other files in the target storage's folder which share its share
 * guid, and lets the user pick which ones to merge. ShowDlg fills the dialog's path, mask, current
 * file name and guid. It then calls ReadFiles to build the candidate list and fills the check list
 * box with every item checked. The search and mask buttons rebuild the list from the same fields.
 * On OK, OkButtonClick turns the checked items into full paths and stores them with the completion
 * choice in a TSharedFormResObj. ShowDlg returns that object only when the dialog closed with OK
 * and at least one file was selected.
 */
namespace SharedFileListFormUnit
{
    [Borland.Delphi.TUnitNameAttribute("SharedFileListFormUnit")]
    public partial class TSharedFormResObj
    {
        /// <summary>
        /// Full file paths (folder plus file name) of the files the user checked. OkButtonClick
        /// sets this field.
        /// </summary>
        public Borland.Vcl.TStringList FileList;
        /// <summary>
        /// True when the "complete file sharing" radio button was checked as the dialog was
        /// accepted.
        /// </summary>
        public bool Complete;
        public void Free() => Borland.Delphi.TObjectHelper.Free(this);
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(wu Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(wu Self, [System.Runtime.InteropServices.In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(wu Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(wu Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(wu Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(wu Self, [System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(wu Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

        static TSharedFormResObj() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SharedFileListFormUnit.Units.SharedFileListFormUnit).TypeHandle);

        public TSharedFormResObj()
        {
        }
    }

    [Borland.Delphi.TUnitNameAttribute("SharedFileListFormUnit")]
    public partial class TSharedFileListForm : Borland.Vcl.TForm
    {
        /// <summary>
        /// ShowModal result that OkButtonClick sets and ShowDlg tests for acceptance.
        /// </summary>
        private const int ModalResultOk = 1;
        /// <summary>
        /// Reply value from AuMessageDlg that counts as Yes in the forced-merge confirmation inside
        /// ReadFiles.
        /// </summary>
        private const int ModalResultYes = 6;
        public Borland.Vcl.TPageControl Guide_PageControl;
        public Borland.Vcl.TTabSheet TabSheet1;
        public Borland.Vcl.TPanel GuideButton_Panel;
        public Borland.Vcl.TShape Shape3;
        public Borland.Vcl.TButton HelpButton;
        public Borland.Vcl.TButton CloseButton;
        public Borland.Vcl.TButton OkButton;
        public Borland.Vcl.TPanel SharedFileListPanel;
        public Borland.Vcl.TMemo MergeInfo_Memo;
        public Borland.Vcl.TCheckListBox CheckListBox;
        public Borland.Vcl.TButton AllFiles_Button;
        public Borland.Vcl.TButton SearchButton;
        public Borland.Vcl.TRadioButton DoCompleteFileSharingRadioButton;
        public Borland.Vcl.TRadioButton NotCompleteFileSharingRadioButton;
        /// <summary>
        /// Gathers the selected full paths in OkButtonClick. ShowDlg creates it before the dialog
        /// is shown.
        /// </summary>
        internal Borland.Vcl.TStringList FFileStringList;
        /// <summary>
        /// The result object handed back by ShowDlg. ShowDlg creates it, and OkButtonClick fills
        /// it.
        /// </summary>
        internal TSharedFormResObj FSharedFormResObj;
        /// <summary>
        /// Search state shared by ShowDlg, SearchButtonClick and AllFiles_ButtonClick through the
        /// FPath, FMask, FCurrFileName and FTargetAccessManagerShareGuid properties. FOrgMask keeps
        /// the first mask so that the mask button can switch back to it.
        /// </summary>
        internal string Path, Mask, FOrgMask, CurrFileName, TargetAccessManagerShareGuid;
        /// <summary>
        /// Repaints the check list box. The section and width arguments are ignored.
        /// </summary>
        public void RepaintListBox(object Sender, [System.Runtime.InteropServices.In] int ASection, [System.Runtime.InteropServices.In] int AWidth) => CheckListBox.Repaint();
        public void HelpButtonClick(object Sender)
        {
            HelpSystemUnit.THelpSystem.ShowHelp("kkklll");
        }
        public void FormKeyDown(object Sender, ref ushort Key, Borland.Vcl.TShiftState Shift)
        {
            // Key code 112 with an empty shift state opens help just as the help button does.
            if (Key == 112 && Shift == 0)
            {
                HelpButtonClick(Sender);
            }
        }

        /// <summary>
        /// Accepts the dialog by recording the completion choice and turning each checked list item
        /// into a full path.
        /// </summary>
        public void OkButtonClick(object Sender)
        {
            FSharedFormResObj.Complete = DoCompleteFileSharingRadioButton.Checked;
            int first = 0;
            int i;
            int last = CheckListBox.Count - 1;
            i = first;
            if (last >= i)
            {
                last++;
                do
                {
                    if (CheckListBox.get_Checked(i))
                    {
                        // Each list item carries the TFileListObj that ReadFiles built, so the
                        // folder and the name come from that object and not from the displayed
                        // text.
                        string FileName = (CheckListBox.Items.get_Objects(i) as TFileListObj).FileName;
                        string sPath = (CheckListBox.Items.get_Objects(i) as TFileListObj).Path;
                        // Path and name are joined directly, which relies on the stored path
                        // ending with a separator, as ExtractFilePath returns it in ShowDlg.
                        FileStringList.Add(sPath + FileName);
                    }
                    i++;
                }
                while (i != last);
            }
            // Points the result at the form's string list, replacing the empty list that ShowDlg
            // created.
            FSharedFormResObj.FileList = FFileStringList;
            // Setting the form's ModalResult to 1 closes the modal dialog, and ShowDlg reads that value as
            // acceptance.
            ModalResult = (Borland.Vcl.TModalResult)ModalResultOk;
        }
        /// <summary>
        /// Lets the user choose another folder, then rebuilds the list from that folder with the
        /// current mask, file name and share guid.
        /// </summary>
        public void SearchButtonClick(object Sender)
        {
            int i;
            Borland.Vcl.TObjectList FileList;
            int last;
            string s = default;
            // Nothing changes if the folder dialog is cancelled.
            if (ShowPathUnit.TShowPath.ShowPathDlgBox(ref s, ""))
            {
                // The new folder is kept so that a later mask toggle searches the same place.
                FPath = s;
                FileList = ReadFiles(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TSharedFileListForm.wv, FPath, FCurrFileName, FMask, FTargetAccessManagerShareGuid);
                // The old entries are dropped before the new ones are added, so list indexes match
                // FileList indexes for set_Checked.
                CheckListBox.Clear();
                int first = 0;
                last = FileList.Count - 1;
                i = first;
                if (last >= i)
                {
                    last++;
                    do
                    {
                        CheckListBox.AddItem((FileList[i] as TFileListObj).FileName, FileList[i]);
                        // Every found file starts out checked, so the user unticks the ones not to
                        // merge.
                        CheckListBox.set_Checked(i, true);
                        i++;
                    }
                    while (i != last);
                }
            }
        }
        /// <summary>
        /// Switches between the original mask and the all-files mask from resources, sets the
        /// button caption to name the other choice, and rebuilds the list with the new mask.
        /// </summary>
        public void AllFiles_ButtonClick(object Sender)
        {
            // Equality with FOrgMask means the original mask is active, so the other one is
            // chosen, and the reverse.
            if (FMask == FOrgMask)
            {
                FMask = AuditAppRes.Properties.Resources.SharedFileListForm_AllWKAFiles;
                (Sender as Borland.Vcl.TButton).Caption = AuditAppRes.Properties.Resources.SharedFileListForm_OrgMaskCaption;
            }
            else
            {
                FMask = FOrgMask;
                (Sender as Borland.Vcl.TButton).Caption = AuditAppRes.Properties.Resources.SharedFileListForm_AllMaskCaption;
            }
            Caption = "";
            // The window caption shows the mask now in use.
            Caption = AuditAppRes.Properties.Resources.SharedFileListForm_CaptionText + "" + FMask;
            int i;
            // Rebuilds the candidate list with the same folder, current file and guid, changing
            // only the mask.
            Borland.Vcl.TObjectList FileList = ReadFiles(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TSharedFileListForm.wv, FPath, FCurrFileName, FMask, FTargetAccessManagerShareGuid);
            CheckListBox.Clear();
            int first = 0;
            int last = FileList.Count - 1;
            i = first;
            if (last >= i)
            {
                last++;
                do
                {
                    CheckListBox.AddItem((FileList[i] as TFileListObj).FileName, FileList[i]);
                    CheckListBox.set_Checked(i, true);
                    i++;
                }
                while (i != last);
            }
        }
        public void NotCompleteFileSharingRadioButtonClick(object Sender)
        {
            // Keeps the two radio buttons opposite to each other, as does
            // DoCompleteFileSharingRadioButtonClick.
            DoCompleteFileSharingRadioButton.Checked = !NotCompleteFileSharingRadioButton.Checked;
        }
        public void DoCompleteFileSharingRadioButtonClick(object Sender)
        {
            NotCompleteFileSharingRadioButton.Checked = !DoCompleteFileSharingRadioButton.Checked;
        }
        /// <summary>
        /// Returns a new TObjectList of TFileListObj for the files in InPath that match InMask. The
        /// file named InCurrFileName is skipped, using a case-insensitive comparison. A file is
        /// kept only when its metadata "shareguid" equals InTargetShareGuid, where null counts as
        /// empty. When AuditApp.ForceMergeSharedFile is set, each other file is first offered in a
        /// Yes/Cancel confirmation, and only a Yes reply leads to its metadata being read. No match
        /// gives an empty list, not null.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static Borland.Vcl.TObjectList ReadFiles(wv Self, [System.Runtime.InteropServices.In] string InPath, [System.Runtime.InteropServices.In] string InCurrFileName, [System.Runtime.InteropServices.In] string InMask, [System.Runtime.InteropServices.In] string InTargetShareGuid)
        {
            StorageTypes.TStorageMetaData MetaData;
            bool Found;
            TFileListObj PFileListObj;
            Borland.Vcl.TObjectList result = null;
            string FileName;
            Borland.Vcl.TSearchRec sr = default;
            // The first call passes the folder plus mask and true and starts the scan in sr. Later
            // calls pass false with the same sr, and an empty name ends the loop.
            FileName = AuditUtilsUnit.TAuditUtils.GetDirFile(AuditUtilsUnit.TAuditUtils.li.bsk, InPath + InMask, true, ref sr);
            // A single metadata object is reused for every file and is freed in the finally block
            // even if a dialog or metadata read throws.
            MetaData = new StorageTypes.TStorageMetaData();
            try
            {
                result = new Borland.Vcl.TObjectList();
                while (!string.IsNullOrEmpty(FileName))
                {
                    Found = false;
                    if (AuditAppUnit.Units.AuditAppUnit.AuditApp.ForceMergeSharedFile)
                    {
                        if (!Borland.Vcl.Units.SysUtils.AnsiSameText(InCurrFileName, FileName))
                        {
                            // For example, with InPath "C:\Data\" and file "B.wka", the prompt
                            // names "C:\Data\B.wka".
                            string Text = "Shall this file be merged? ->  " + InPath + FileName;
                            Borland.Vcl.TMsgDlgType DlgType = Borland.Vcl.TMsgDlgType.mtConfirmation;
                            Borland.Vcl.TMsgDlgBtn[] Buttons = new Borland.Vcl.TMsgDlgBtn[2];
                            Buttons[0] = Borland.Vcl.TMsgDlgBtn.mbYes;
                            Buttons[1] = Borland.Vcl.TMsgDlgBtn.mbCancel;
                            if (AuditMessageDlg.Units.AuditMessageDlg.AuMessageDlg(Text, DlgType, Buttons, 0) == ModalResultYes)
                            {
                                StorageManagerUnit.TStorageManager.GetFileMetaData(InPath + FileName, MetaData, new AuditAppUnit.TAuditMetaDataUtils(null, false));
                                MetaData["shareguid"] = InTargetShareGuid;
                                if (MetaData != null && (InTargetShareGuid ?? "") == (MetaData["shareguid"] ?? ""))
                                    Found = true;
                            }
                        }
                    }
                    else
                    {
                        if (!Borland.Vcl.Units.SysUtils.AnsiSameText(InCurrFileName, FileName))
                        {
                            // Reads the file's metadata into the shared MetaData object and then
                            // compares its share guid with the target's.
                            StorageManagerUnit.TStorageManager.GetFileMetaData(InPath + FileName, MetaData, new AuditAppUnit.TAuditMetaDataUtils(null, false));
                            if (MetaData != null && (InTargetShareGuid ?? "") == (MetaData["shareguid"] ?? ""))
                                Found = true;
                        }
                    }
                    // Only matched files are listed, and each one records its folder so that
                    // OkButtonClick can build the full path.
                    if (Found)
                    {
                        PFileListObj = new TFileListObj();
                        PFileListObj.FileName = FileName;
                        PFileListObj.Path = InPath;
                        result.Add(PFileListObj);
                    }
                    // Advances the scan. This call runs for every file, whether or not it matched.
                    FileName = AuditUtilsUnit.TAuditUtils.GetDirFile(AuditUtilsUnit.TAuditUtils.li.bsk, InPath, false, ref sr);
                }
            }
            finally
            {
                MetaData.Free();
            }
            return result;
        }
        /// <summary>
        /// Builds, fills and shows the dialog for TargetAppStorage and always frees the form. It
        /// returns the filled TSharedFormResObj on OK with at least one file, and null on any other
        /// close or with an empty selection.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static TSharedFormResObj ShowDlg(wv Self, [System.Runtime.InteropServices.In] AuditStorageUnit.TAuditStorageUnit TargetAppStorage)
        {
            TSharedFileListForm SelectSharedFiles = new TSharedFileListForm(null);
            int i;
            Borland.Vcl.TObjectList FileList;
            int last;
            TSharedFormResObj result;
            try
            {
                result = null;
                // ExtractFilePath keeps the trailing separator, so ReadFiles can append a mask or
                // a file name directly.
                SelectSharedFiles.FPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(TargetAppStorage.FileName);
                // For example, OriginalFileName "Audit.wka" loses its extension to give "Audit",
                // and the mask becomes "*Audit*.wka".
                SelectSharedFiles.FMask = "*" + Borland.Vcl.Units.SysUtils.ChangeFileExt(TargetAppStorage.AccessManager.OriginalFileName, "") + "*" + ".wka";
                // Saved so that AllFiles_ButtonClick can tell which mask is active and restore
                // this one.
                SelectSharedFiles.FOrgMask = SelectSharedFiles.FMask;
                // The storage's own file is excluded from the candidates by name.
                SelectSharedFiles.FCurrFileName = Borland.Vcl.Units.SysUtils.ExtractFileName(TargetAppStorage.FileName);
                SelectSharedFiles.FTargetAccessManagerShareGuid = TargetAppStorage.AccessManager.ShareGuid;
                SelectSharedFiles.Guide_PageControl.ActivePage = SelectSharedFiles.TabSheet1;
                SelectSharedFiles.AllFiles_Button.Caption = AuditAppRes.Properties.Resources.SharedFileListForm_AllMaskCaption;
                // These objects must exist before ShowModal, because OkButtonClick writes into
                // them.
                SelectSharedFiles.FFileStringList = new Borland.Vcl.TStringList();
                SelectSharedFiles.FSharedFormResObj = new TSharedFormResObj();
                SelectSharedFiles.FSharedFormResObj.FileList = new Borland.Vcl.TStringList();
                SelectSharedFiles.MergeInfo_Memo.Text = AuditAppRes.Properties.Resources.SharedFileListForm_MergeInfo;
                SelectSharedFiles.Caption = "";
                SelectSharedFiles.Caption = AuditAppRes.Properties.Resources.SharedFileListForm_CaptionText + " " + SelectSharedFiles.FMask;
                // The initial list uses the same fields that the search and mask buttons use
                // later.
                FileList = ReadFiles(Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(SelectSharedFiles) as TSharedFileListForm.wv, SelectSharedFiles.FPath, SelectSharedFiles.FCurrFileName, SelectSharedFiles.FMask, SelectSharedFiles.FTargetAccessManagerShareGuid);
                SelectSharedFiles.CheckListBox.Clear();
                int first = 0;
                last = FileList.Count - 1;
                i = first;
                if (last >= i)
                {
                    last++;
                    do
                    {
                        SelectSharedFiles.CheckListBox.AddItem((FileList[i] as TFileListObj).FileName, FileList[i]);
                        SelectSharedFiles.CheckListBox.set_Checked(i, true);
                        i++;
                    }
                    while (i != last);
                }
                // Only the OK result counts as acceptance. Any other close leaves result as null.
                if (SelectSharedFiles.ShowModal() == ModalResultOk)
                    if (SelectSharedFiles.FSharedFormResObj.FileList != null
                        && SelectSharedFiles.FSharedFormResObj.FileList.Count > 0)
                        result = SelectSharedFiles.FSharedFormResObj;
                    else
                        result = null;
            }
            finally
            {
                // Only the form is freed here, and the returned result object is handed to the
                // caller.
                SelectSharedFiles.Free();
            }
            return result;
        }

        public TSharedFileListForm(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }
        /// <summary>
        /// The list OkButtonClick appends selected paths to. It is the same object that ends up in
        /// FSharedFormResObj.FileList.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TStringList FileStringList => FFileStringList;
        /// <summary>
        /// FPath, FMask, FCurrFileName and FTargetAccessManagerShareGuid are plain pass-throughs to
        /// the fields above, with no validation.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string FPath
        {
            get => Path;
            set => Path = value;
        }
        [System.ComponentModel.Browsable(false)]
        public string FMask
        {
            get => Mask;
            set => Mask = value;
        }
        [System.ComponentModel.Browsable(false)]
        public string FCurrFileName
        {
            get => CurrFileName;
            set => CurrFileName = value;
        }
        [System.ComponentModel.Browsable(false)]
        public string FTargetAccessManagerShareGuid
        {
            get => TargetAccessManagerShareGuid;
            set => TargetAccessManagerShareGuid = value;
        }

        /// <summary>
        /// Runs the static constructor of SharedFileListFormUnit.Units.SharedFileListFormUnit
        /// before this form class is first used.
        /// </summary>
        static TSharedFileListForm() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SharedFileListFormUnit.Units.SharedFileListFormUnit).TypeHandle);

        [Borland.Delphi.TIdentifierAttribute("CreateNew")]
        public TSharedFileListForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310))] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a)
        {
        }
    }
    [Borland.Delphi.TUnitNameAttribute("SharedFileListFormUnit")]
    public partial class TFileListObj
    {
        /// <summary>
        /// File name without folder, as the directory scan in ReadFiles returned it.
        /// </summary>
        public string FileName;
        /// <summary>
        /// Folder the file was found in, with its trailing separator, as passed to ReadFiles.
        /// </summary>
        public string Path;
        public void Free() => Borland.Delphi.TObjectHelper.Free(this);
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => Borland.Delphi.TObjectHelper.ClassType(this);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(ww Self) => Borland.Delphi.TObjectHelper.ClassName(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(ww Self, [System.Runtime.InteropServices.In] string Name) => Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ww Self) => Borland.Delphi.TObjectHelper.ClassParent(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(ww Self) => Borland.Delphi.TObjectHelper.ClassInfo(Self);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(ww Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(ww Self, [System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(ww Self, System.Reflection.MemberInfo ACode) => Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        public object FieldAddress([System.Runtime.InteropServices.In] string AName) => Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        public void Dispatch(ref object Message) => Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

        static TFileListObj() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SharedFileListFormUnit.Units.SharedFileListFormUnit).TypeHandle);

        public TFileListObj()
        {
        }
    }
}
