namespace ShowPathUnit {
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CyveviaSystemStrings.Units;
    using UIHelpMethodsUnit;
    using ShowPathUnit.Units;
    
    
    ///<summary>
    ///Represents a BrowseFolder component.
    ///</summary>
    internal partial class TBrowseFolder : Component {
        IntPtr FCustomButtonHandle, FDialogHandle, FParentHandle; string FDisplayName, FDirectory, FSelectedDirectory, FTitle, FCustomButtonCaption; bool FShowPathInStatusArea, FCustomButtonVisible, FCustomButtonEnabled, FCustomButtonChecked; int FImageIndex; TCustomButtonClickEvent FOnCustomButtonClick;

        ///<summary>
        ///Handle used by the custom button.
        ///</summary>
        [THandle()]
        [Browsable(false)]
        public IntPtr 
        CustomButtonHandle {
            [return : THandle()]
            get {
                return FCustomButtonHandle;
            }
            [param : THandle()]
            set {
                FCustomButtonHandle = value;
            }
        }

        ///<summary>
        ///Handle of browse dialog.
        ///</summary>
        [THandle()]
        [Browsable(false)]
        public IntPtr 
        DialogHandle {
            [return : THandle()]
            get {
                return FDialogHandle;
            }
            [param : THandle()]
            set {
                FDialogHandle = value;
            }
        }

        ///<summary>
        ///Display name of the directory.
        ///</summary>
        [Browsable(false)]
        public string 
        DisplayName {
            get {
                return FDisplayName;
            }
        }

        ///<summary>
        ///Parent handle.
        ///</summary>
        [Browsable(false)]
        [THandle()]
        public IntPtr 
        ParentHandle {
            [return : THandle()]
            get {
                return FParentHandle;
            }
            [param : THandle()]
            set {
                FParentHandle = value;
            }
        }

        ///<summary>
        ///Used to set the selected directory in the browse dialog.
        ///</summary>
        [Browsable(false)]
        public string 
        SelectedDirectory {
            get {
                return FSelectedDirectory;
            }
            set {
                SetSelectedDirectory(value);
            }
        }

        ///<summary>
        ///The initial directory displayed in the browse dialog. If the directory exists,
        ///it is automatically selected.
        ///</summary>
        [Browsable(false)]
        public string 
        Directory {
            get {
                return FDirectory;
            }
            set {
                FDirectory = value;
            }
        }

        ///<summary>
        ///The text to display at the top of the browse dialog.
        ///</summary>
        [Browsable(false)]
        public string 
        Title {
            get {
                return FTitle;
            }
            set {
                FTitle = value;
            }
        }

        ///<summary>
        ///Flag for showing the selected path in the status area of the dialog.
        ///</summary>
        [Browsable(false)]
        public bool 
        ShowPathInStatusArea {
            get {
                return FShowPathInStatusArea;
            }
            set {
                FShowPathInStatusArea = value;
            }
        }

        ///<summary>
        ///The index corresponding to the icon for the browse folder image associated with
        ///the selected folder.
        ///</summary>
        [Browsable(false)]
        public int 
        ImageIndex {
            get {
                return FImageIndex;
            }
        }

        ///<summary>
        ///CustomButtonVisible, when set to true displays the custom button on the browse
        ///dialog. When set to false, the button is not displayed.
        ///</summary>
        [Browsable(false)]
        public bool 
        CustomButtonVisible {
            get {
                return FCustomButtonVisible;
            }
            set {
                FCustomButtonVisible = value;
            }
        }

        ///<summary>
        ///When the value of CustomButtonEnabled is true, the custom button is enabled in
        ///the browse dialog.
        ///</summary>
        [Browsable(false)]
        public bool 
        CustomButtonEnabled {
            get {
                return FCustomButtonEnabled;
            }
            set {
                SetCustomButtonEnabled(value);
            }
        }

        ///<summary>
        ///Used to set the text that is displayed on the custom button.
        ///</summary>
        [Browsable(false)]
        public string 
        CustomButtonCaption {
            get {
                return FCustomButtonCaption;
            }
            set {
                SetCustomButtonCaption(value);
            }
        }

        ///<summary>
        ///Checked state of the custom button.
        ///</summary>
        [Browsable(false)]
        public bool 
        CustomButtonChecked {
            get {
                return FCustomButtonChecked;
            }
            set {
                FCustomButtonChecked = value;
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TCustomButtonClickEvent 
        get_OnCustomButtonClick() {
            return FOnCustomButtonClick;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void 
        set_OnCustomButtonClick(TCustomButtonClickEvent Value) {
            FOnCustomButtonClick = Value;
        }

        [Browsable(false)]
        public event TCustomButtonClickEvent 
        OnCustomButtonClick {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add {
                set_OnCustomButtonClick(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove {
                if (FOnCustomButtonClick == value) {
                    set_OnCustomButtonClick(null);
                }
            }
        }

        ///<summary>
        ///Executes the BrowseFolder. It uses ParentHandle as the owner window of the dialog.
        ///The property Directory, if it names an existing folder, defines the initial folder
        ///to be selected. It returns true if the dialog is closed by pressing OK, else returns false.
        ///</summary>
        public bool 
        Execute() {
            bool Result = default(bool);
            _browseinfo TheFolder = new _browseinfo();
            
            StringBuilder FolderPath;
            IntPtr DialogResult;
            
            TheFolder.hwndOwner = FParentHandle;
            FolderPath = new StringBuilder(260);
            
            TheFolder.pszDisplayName = Marshal.StringToBSTR(FDisplayName.PadRight(260));
            TheFolder.lpszTitle = FTitle;
            // ulFlags 7 is passed as a raw value; any change here alters which items the dialog
            // lets the user pick and how it is laid out.
            TheFolder.ulFlags = 7;
            // The delegate is stored only in TheFolder, which stays alive on the stack until
            // SHBrowseForFolder returns, so the callback cannot be collected while the dialog is
            // open.
            TheFolder.lpfn = new BFFCALLBACK(this.BrowserCallbackProc);
            TheFolder.lParam = IntPtr.Zero;
            TheFolder.iImage = 0;
            
            // This call is modal and blocks until the user closes the dialog; BrowserCallbackProc
            // runs on this thread while it waits.
            DialogResult = ShlObj.SHBrowseForFolder(ref TheFolder);
            
            try {
                // A zero item list means the user cancelled, and in that case Directory,
                // SelectedDirectory and ImageIndex keep their previous values.
                Result = DialogResult != IntPtr.Zero;
                if (Result) {
                    // FolderPath holds 260 characters, the most the shell writes for a path.
                    ShowPathUnit.SHGetPathFromIDList(DialogResult, FolderPath);
                    FDirectory = FolderPath.ToString();
                    FSelectedDirectory = FDirectory;
                    // iImage is read back from the same struct that the shell filled in during the
                    // call, so it must be read after SHBrowseForFolder returns.
                    FImageIndex = TheFolder.iImage;
                    FDisplayName = Marshal.PtrToStringAuto(TheFolder.pszDisplayName);
                }
            }
            finally {
                // The item list returned by the shell is owned by the caller and is freed here on
                // every path, including when it is zero after a cancel.
                ActiveX.CoTaskMemFree(DialogResult);
            }
            
            return Result;
        }

        ///<summary>
        ///Sets the selected directory in the open browse dialog at runtime.
        ///</summary>
        internal void SetSelectedDirectory(string Value) {
            
            // DialogHandle is set only in the BFFM_INITIALIZED callback, so this call reaches the
            // dialog only while it is open.
            SetSelectionPath(DialogHandle, Value);
        }

        ///<summary>
        ///SetCustomButtonEnabled sets the button on the custom window to be enabled or
        ///disabled during runtime.
        ///</summary>
        internal void SetCustomButtonEnabled(bool Value) {
            FCustomButtonEnabled = Value;
            // The handle is checked first so the property can be set before the dialog exists; the
            // stored value is still kept for later use.
            if (Windows.IsWindow(CustomButtonHandle) != (LongBool)0) {
                // The bool is mapped to -1 for true and 0 for false, and EnableWindow treats any
                // non-zero value as true.
                Windows.EnableWindow(CustomButtonHandle, (LongBool)(-(Value == true ? 1 : 0)));
            }
        }

        ///<summary>
        ///SetCustomButtonCaption sets the caption for the custom button. This method provides
        ///a means of changing the caption of the custom button at runtime.
        ///</summary>
        internal void SetCustomButtonCaption(string Value) {
            FCustomButtonCaption = Value;
            if (Windows.IsWindow(CustomButtonHandle) != (LongBool)0) {
                Windows.SetWindowText(CustomButtonHandle, Value);
            }
        }

        //TheCallBackFunction.
        ///<summary>
        ///TheCallbackFunction for the Browse dialog. It is used to customize the dialog
        ///during runtime.
        ///</summary>
        internal int BrowserCallbackProc([THandle()] IntPtr HWindow, uint uMsg, [THandle()] IntPtr lParameter, [THandle()] IntPtr lpBrowseFolder) {
            // The result is always 0, which is the return value the browse callback expects for
            // every message.
            int Result = default(int);
            int Style;
            char[] Path = new char[261];
            Result = 0;
            switch (uMsg) {
                // BFFM_INITIALIZED arrives once, after the dialog window exists and before it is
                // shown, so every change to the window is made here.
                case ShlObj.BFFM_INITIALIZED :
                    // The handle is stored so SetSelectedDirectory can drive the dialog while it
                    // is running.
                    FDialogHandle = HWindow;
                    Windows.SetWindowLong(HWindow, Windows.GWL_USERDATA, lpBrowseFolder);
                    // The initial folder is selected only if it exists; an empty or missing
                    // Directory leaves the dialog at its default selection.
                    if (SysUtils.DirectoryExists(FDirectory)) {
                        SetSelectionPath(HWindow, FDirectory);
                    }
                    // Custom controls are added before the dialog is centred, so the centring uses
                    // the final window.
                    if (FCustomButtonVisible == true) {
                        ShowPathUnit.AddCustomControls(HWindow, this);
                    }
                    Windows.SetWindowText(HWindow, CyveviaSystemStrings.ChooseFolderStr);
                    Style = (int)THandleHelper.op_Implicit(Windows.GetWindowLong(HWindow, Windows.GWL_EXSTYLE));
                    // Clearing bit 0x400 from the extended style removes the context-help button
                    // from the caption bar.
                    Style = Style & ~0x400;
                    Windows.SetWindowLong(HWindow, Windows.GWL_EXSTYLE, THandleHelper.op_Implicit(Style));
                    // Centring is relative to the screen that is active at this moment, with
                    // FParentHandle as the reference window.
                    TUIHelpMethods.CenterAndMoveWindow(TUIHelpMethods.TScreenTarget.ActiveScreen, HWindow, FParentHandle);
                    break;
            }
            return Result;
        }
        
        ///<summary>
        ///SetSelectionPath is used to set the folder location in the dialog.
        ///</summary>
        public void 
        SetSelectionPath([In] [THandle()] IntPtr Hwnd, [In] string Path) {
            // A SystemDefaultCharSize of 1 means ANSI strings, so the A variant of the message
            // must be used there and the W variant everywhere else; sending the wrong variant
            // would misread the string.
            if (Marshal.SystemDefaultCharSize == 1) {
                // A wParam of 1 tells the dialog that the lParam is a path string rather than an
                // item list.
                Messages.SendTextMessage(Hwnd, ShlObj.BFFM_SETSELECTIONA, THandleHelper.op_Implicit(1), Path);
            }
            else {
                Messages.SendTextMessage(Hwnd, ShlObj.BFFM_SETSELECTIONW, THandleHelper.op_Implicit(1), Path);
            }
        }

        ///<summary>
        ///EnableOK enables or disables the OK button of the browse dialog.
        ///</summary>
        public void 
        EnableOK([In] [THandle()] IntPtr Hwnd, [In] bool Value) {
            // Any true value is sent as lParam 1, and false is sent as 0.
            Windows.SendMessage(Hwnd, ShlObj.BFFM_ENABLEOK, IntPtr.Zero, THandleHelper.op_Implicit(Value == true ? 1 : 0));
        }

        public TBrowseFolder(Component AOwner) {
            TComponentHelper.Create(this, AOwner);
            // FDisplayName is padded to 260 characters so the buffer given to the dialog has room
            // for a full path.
            FDisplayName = "".PadRight(260);
            // This padding is overwritten a few lines below, where FDirectory is set to an empty
            // string.
            FDirectory = "".PadRight(260);
            // The active form is used as the owner when there is one; otherwise MainForm is used
            // when it exists, and the handle stays zero when neither exists.
            if (Forms.Screen.ActiveForm != null) {
                FParentHandle = Forms.Screen.ActiveForm.Handle;
            }
            else if (Forms.Application.MainForm != null) {
                FParentHandle = Forms.Application.MainForm.Handle;
            }
            FCustomButtonVisible = true;
            FCustomButtonEnabled = true;
            FDirectory = "";
            FSelectedDirectory = "";
            FShowPathInStatusArea = true;
        }
    }
}
