/*
 * Saves and opens one storage file for an owner object by wrapping TStorageManager calls in
 * optional TFileStorageOptions callbacks, file dialogs, file locks, an MRU list and storage
 * events. Save and Open are the interactive paths: they may show a dialog, let callbacks veto or
 * rename, and record the chosen name in FFileName. AutoSave and AutoOpen work on a given name
 * without dialogs or locks. While locking is on, FFileName and FSaveFileOpen together track the
 * locked file, and Save and SetFileStorageOptions release the old lock before taking the new one.
 * TStorageManager is handed this object, whose Validate, PreRead, PostRead and KeepOldValues
 * forward to the option handlers when those are set.
 */
namespace FileStorageUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using CyveviaSystemUtils;
    using StorageManagerUnit;
    using StorageTypes;
    using StorageXmlIndexUnit;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Every callback is optional and a null handler is skipped; callbacks that take an owner all
    /// receive the object given to the constructor.
    /// </summary>
    [TUnitName("FileStorageUnit")]
    public class TFileStorage : IMetaDataUtils, IDisposable
    {
        /// <summary>
        /// Static, so every instance shares it; in this class only InitMRUFileList sets it and
        /// nothing clears it, and MRU updates also need the matching AddToMRU option.
        /// </summary>
        internal static bool FUseMRUFileList;
        internal TFileStorageOptions FOptions;
        internal string FFileName = ""; // a Delphi string is never nil: a storage that never had a file reads ""
        /// <summary>
        /// Only stored and exposed through UseBackupFile; nothing else in this class reads it.
        /// </summary>
        internal bool FUseBackupFile;
        /// <summary>
        /// When true, Save and SetFileStorageOptions take and release locks through
        /// TStorageManager, and Dispose unlocks the current name.
        /// </summary>
        internal bool FUseLockingFile;
        internal object FOwner;
        /// <summary>
        /// Marks that a lock taken through TStorageManager.LockFile is held; the lock and unlock
        /// steps test it so they pair up.
        /// </summary>
        internal bool FSaveFileOpen;
        /// <summary>
        /// Non-null only while Open or AutoOpen is loading, so Validate copies metadata only then;
        /// afterwards it is freed and set to null.
        /// </summary>
        internal TStorageMetaData FMetaData;
        /// <summary>
        /// Makes Dispose unlock and free the options only once.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Returns true and writes the chosen path back into FileName only when the user confirms;
        /// on cancel FileName is left unchanged. The starting folder is FileName itself if it is a
        /// directory, otherwise its path part if that exists; e.g. "C:\Data\report.xml" with
        /// C:\Data present starts in "C:\Data\" with "report.xml" filled in.
        /// </summary>
        internal bool ShowSaveDlg(ref string FileName)
        {
            TSaveDialog localDialog = new TSaveDialog(null);
            try
            {
                if (Borland.Vcl.Units.SysUtils.DirectoryExists(FileName))
                {
                    localDialog.InitialDir = FileName;
                }
                else if (Borland.Vcl.Units.SysUtils.DirectoryExists(Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName)))
                {
                    localDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName);
                }
                localDialog.Filter = this.Options.DialogFileFilter;
                localDialog.DefaultExt = this.Options.DefaultFileExtention;
                // ofNoChangeDir stops the dialog from changing the process's current directory.
                localDialog.Options = localDialog.Options | TOpenOptions.ofNoChangeDir;
                // Only a name part that passes IsValidFileName is filled into the dialog.
                if (TFileUtils.IsValidFileName(Borland.Vcl.Units.SysUtils.ExtractFileName(FileName), ""))
                {
                    localDialog.FileName = Borland.Vcl.Units.SysUtils.ExtractFileName(FileName);
                }
                if (localDialog.Execute())
                {
                    FileName = localDialog.FileName;
                    return true;
                }
                return false;
            }
            finally
            {
                // Runs on every exit, including the returns inside try.
                localDialog.Free();
            }
        }

        /// <summary>
        /// Chooses the folder, filter and extension as ShowSaveDlg does but fills in no file name;
        /// FileName is replaced only when the user confirms.
        /// </summary>
        internal bool ShowOpenDlg(ref string FileName)
        {
            TOpenDialog localDialog = new TOpenDialog(null);
            try
            {
                if (Borland.Vcl.Units.SysUtils.DirectoryExists(FileName))
                {
                    localDialog.InitialDir = FileName;
                }
                else if (Borland.Vcl.Units.SysUtils.DirectoryExists(Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName)))
                {
                    localDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName);
                }
                localDialog.Filter = this.Options.DialogFileFilter;
                localDialog.DefaultExt = this.Options.DefaultFileExtention;
                localDialog.Options = localDialog.Options | TOpenOptions.ofNoChangeDir;
                if (localDialog.Execute())
                {
                    FileName = localDialog.FileName;
                    return true;
                }
                return false;
            }
            finally
            {
                localDialog.Free();
            }
        }

        /// <summary>
        /// Replaces the reference without freeing the previous options object; Dispose later frees
        /// whichever object is current.
        /// </summary>
        internal void SetOptions(TFileStorageOptions Options)
        {
            this.FOptions = Options;
        }

        /// <summary>
        /// The default options object created here belongs to this instance and is freed in
        /// Dispose.
        /// </summary>
        public TFileStorage(object Owner)
        {
            this.FOwner = Owner;
            this.FOptions = new TFileStorageOptions();
        }

        /// <summary>
        /// Unlocks by FileName whenever locking is on and a name is set, without checking
        /// FSaveFileOpen, then frees the options; a second call does nothing.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                if (this.FUseLockingFile && (this.FileName != ""))
                {
                    TStorageManager.UnlockFile(this.FileName);
                }
                this.FOptions.Free();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Returns false when a callback vetoes, the dialog is cancelled or PostPath refuses.
        /// Exceptions from SaveFile propagate and leave FFileName unchanged. The working name
        /// starts as FFileName and can be changed by InitFileName, ExtPathCompose, the dialog,
        /// PostPath and PreSave before it is written and stored.
        /// </summary>
        public bool Save(IStorageWriteEntry StorageWriteEntry, [DefaultParameterValue(null)] TWriteSettings WriteSettings, [DefaultParameterValue(false)] bool SaveAs)
        {
            bool ok = true;
            string _NewFileName = this.FFileName;
            // OkToWrite runs first and can stop the save before any name handling.
            if (this.Options.FOnOkToWrite != null)
            {
                if (!this.Options.FOnOkToWrite(this.FOwner))
                {
                    ok = false;
                    return ok;
                }
            }
            if (this.Options.FOnInitFileName != null)
            {
                if (!this.Options.FOnInitFileName(this.FOwner, ref _NewFileName, SaveAs))
                {
                    ok = false;
                    return ok;
                }
            }
            // A new name is sought when SaveAs is requested or the current name fails
            // IsValidFileName; otherwise the current name is reused with no dialog and no
            // overwrite prompt.
            if (SaveAs || !TFileUtils.IsValidFileName(Borland.Vcl.Units.SysUtils.ExtractFileName(_NewFileName), Borland.Vcl.Units.SysUtils.ExtractFilePath(_NewFileName)))
            {
                bool UseDialog;
                // A handler that returns true supplies the path itself and may set ok; if it
                // returns false, or no handler is set, the save dialog is shown.
                if ((this.Options.FOnUseExtPathCompose != null) && this.Options.FOnUseExtPathCompose(this.FOwner, ref _NewFileName, ref ok))
                {
                    UseDialog = false;
                }
                else
                {
                    UseDialog = true;
                }
                if (UseDialog)
                {
                    ok = this.ShowSaveDlg(ref _NewFileName);
                }
                // PostPath runs even after a cancelled dialog and receives ok; it can veto, but
                // returning true does not turn a false ok back to true.
                if (this.Options.FOnPostPath != null)
                {
                    if (!this.Options.FOnPostPath(this.FOwner, ref _NewFileName, ok))
                    {
                        ok = false;
                        return ok;
                    }
                }
                // The overwrite prompt is used only when the target exists and a handler is set;
                // with no handler, an existing file is overwritten without asking.
                if (ok && Borland.Vcl.Units.SysUtils.FileExists(_NewFileName) && (this.Options.FOnOkToOverwrite != null))
                {
                    if (!this.Options.FOnOkToOverwrite(this.FOwner, _NewFileName, SaveAs))
                    {
                        ok = false;
                        return ok;
                    }
                }
            }
            if (ok)
            {
                // PreSave can change the name once more or cancel through Cancel.
                bool Cancel = false;
                if (this.Options.FOnPreSave != null)
                {
                    this.Options.FOnPreSave(this.FOwner, ref _NewFileName, ref Cancel, SaveAs);
                }
                if (Cancel)
                {
                    ok = false;
                    return ok;
                }
                // Warehouse holds the single entry to write, and MetaData is filled by
                // InitMetaData; MetaData is freed in the finally block whether or not SaveFile
                // succeeds.
                TStorageMetaData MetaData = new TStorageMetaData();
                IInterfaceList Warehouse = new TInterfaceList();
                Warehouse.Add(StorageWriteEntry);
                // The cursor is captured before try, so the finally block restores it even when
                // SaveFile throws.
                TCursor Cursor = Borland.Vcl.Units.Forms.Screen.Cursor;
                try
                {
                    if (this.Options.FOnInitMetaData != null)
                    {
                        this.Options.FOnInitMetaData(this.FOwner, MetaData);
                    }
                    // The current lock is released before writing; if SaveFile then throws,
                    // FSaveFileOpen stays false and the previous file stays unlocked.
                    if (this.FUseLockingFile && this.FSaveFileOpen)
                    {
                        TStorageManager.UnlockFile(this.FFileName);
                        this.FSaveFileOpen = false;
                    }
                    Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
                    TStorageManager.SaveFile(Warehouse, MetaData, _NewFileName, this, WriteSettings);
                    // With locking on, the step above has just cleared FSaveFileOpen, so the new
                    // name is locked after every successful write.
                    if (this.FUseLockingFile && !this.FSaveFileOpen)
                    {
                        TStorageManager.LockFile(_NewFileName);
                        this.FSaveFileOpen = true;
                    }
                    // The list is saved right after each addition.
                    if (FUseMRUFileList && this.Options.AddToMRUOnSave)
                    {
                        DelphiMruListUnit.TMruListHandler.Instance.AddFile(_NewFileName);
                        DelphiMruListUnit.TMruListHandler.Instance.Save();
                    }
                    // Fires inside try, so no fsetSave event is raised when SaveFile throws.
                    TFileStorageEventManager.GetInstance().FireEvent(TFileStorageEventType.fsetSave, this.FOwner);
                }
                finally
                {
                    Borland.Vcl.Units.Forms.Screen.Cursor = Cursor;
                    MetaData.Free();
                }
                // The name is stored only after a successful write, so a failed save keeps the
                // previous FFileName.
                this.FFileName = _NewFileName;
                if (this.Options.FOnPostSave != null)
                {
                    // PostSave runs after the name is stored, when the result is already true.
                    this.Options.FOnPostSave(this.FOwner, ref _NewFileName, ref Cancel, SaveAs);
                }
            }
            return ok;
        }

        /// <summary>
        /// Writes to the given name with InitMetaData as its only callback, with no dialog, lock,
        /// MRU entry or event, and leaves FFileName unchanged. Any failure is rethrown as a plain
        /// Exception, so callers lose the caught exception's type.
        /// </summary>
        public void AutoSave(IStorageWriteEntry StorageWriteEntry, string FileName, [DefaultParameterValue(null)] TWriteSettings WriteSettings)
        {
            // Progress digits: "1" after setup, "2" before InitMetaData, "3" before SaveFile, "4"
            // after it and "5" from the finally block. For example, an IOException from SaveFile
            // with an InitMetaData handler set yields the message "[1235] [IOException]" followed
            // by its text.
            string _dbg = "";
            try
            {
                TStorageMetaData MetaData = new TStorageMetaData();
                IInterfaceList Warehouse = new TInterfaceList();
                Warehouse.Add(StorageWriteEntry);
                _dbg = _dbg + "1";
                try
                {
                    if (this.Options.FOnInitMetaData != null)
                    {
                        _dbg = _dbg + "2";
                        this.Options.FOnInitMetaData(this.FOwner, MetaData);
                    }
                    _dbg = _dbg + "3";
                    TStorageManager.SaveFile(Warehouse, MetaData, FileName, this, WriteSettings);
                    _dbg = _dbg + "4";
                }
                finally
                {
                    MetaData.Free();
                    _dbg = _dbg + "5";
                }
            }
            catch (Exception E)
            {
                string _Msg = "[" + _dbg + "] [" + E.GetType().Name + "]" + E.Message;
                throw new Exception(_Msg);
            }
        }

        /// <summary>
        /// A blank name or a directory opens the dialog, with a directory used as its starting
        /// folder. Any other name must already exist, or false is returned without a dialog.
        /// FileName is updated by reference to the dialog's choice, and exceptions from LoadFile
        /// propagate.
        /// </summary>
        public bool Open(ref string FileName)
        {
            bool ok;
            bool Cancel = false;
            if ((FileName == "") || Borland.Vcl.Units.SysUtils.DirectoryExists(FileName))
            {
                ok = this.ShowOpenDlg(ref FileName);
            }
            else
            {
                ok = Borland.Vcl.Units.SysUtils.FileExists(FileName);
            }
            if (ok)
            {
                if (this.Options.FOnPreOpen != null)
                {
                    this.Options.FOnPreOpen(this.FOwner, FileName, ref Cancel);
                }
                if (Cancel)
                {
                    ok = false;
                    return ok;
                }
                // Exists only during the load so that Validate can capture the file's metadata;
                // SetFileStorageOptions passes it to PostOpen before the finally block frees it.
                this.FMetaData = new TStorageMetaData();
                try
                {
                    TStorageManager.LoadFile(FileName, this, this.FOwner);
                    // Reached only when LoadFile does not throw, so a failed load leaves the lock,
                    // MRU list, open event and FFileName untouched.
                    this.SetFileStorageOptions(FileName);
                }
                finally
                {
                    // FreeAndNil takes a ref object, so the field goes through an object local and
                    // is cast back, which leaves it null.
                    object _Temp0 = this.FMetaData;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref _Temp0);
                    this.FMetaData = _Temp0 as TStorageMetaData;
                }
            }
            return ok;
        }

        /// <summary>
        /// Loads an existing file with no dialog, lock or MRU entry, and raises the open event and
        /// PostOpen itself. Returns false for a missing file, a PreOpen cancel, or an exception
        /// thrown during the load, event or PostOpen.
        /// </summary>
        public bool AutoOpen(string FileName)
        {
            bool ok = Borland.Vcl.Units.SysUtils.FileExists(FileName);
            if (ok)
            {
                if (this.Options.FOnPreOpen != null)
                {
                    bool Cancel = false;
                    this.Options.FOnPreOpen(this.FOwner, FileName, ref Cancel);
                    if (Cancel)
                    {
                        ok = false;
                    }
                }
                if (ok)
                {
                    try
                    {
                        this.FMetaData = new TStorageMetaData();
                        try
                        {
                            TStorageManager.LoadFile(FileName, this, this.FOwner);
                            this.FFileName = FileName;
                            TFileStorageEventManager.GetInstance().FireEvent(TFileStorageEventType.fsetOpen, this.FOwner);
                            if (this.Options.FOnPostOpen != null)
                            {
                                this.Options.FOnPostOpen(this.FOwner, FileName, this.FMetaData);
                            }
                        }
                        finally
                        {
                            object _Temp0 = this.FMetaData;
                            Borland.Vcl.Units.SysUtils.FreeAndNil(ref _Temp0);
                            this.FMetaData = _Temp0 as TStorageMetaData;
                        }
                        this.FFileName = "";
                    }
                    catch (Exception)
                    {
                        ok = false;
                    }
                }
            }
            return ok;
        }

        /// <summary>
        /// Locks the given name only when no lock is marked as held, then marks one as held; it
        /// ignores UseLockingFile and leaves FFileName unchanged.
        /// </summary>
        public void OpenSaveFile(string FileName)
        {
            if (!this.FSaveFileOpen)
            {
                TStorageManager.LockFile(FileName);
            }
            this.FSaveFileOpen = true;
        }

        /// <summary>
        /// Unlocks the given name only when a lock is marked as held; the name is not compared with
        /// the one that was locked.
        /// </summary>
        public void CloseSaveFile(string FileName)
        {
            if (this.FSaveFileOpen)
            {
                TStorageManager.UnlockFile(FileName);
            }
            this.FSaveFileOpen = false;
        }

        /// <summary>
        /// Turns on MRU handling for every instance.
        /// </summary>
        public static void InitMRUFileList()
        {
            FUseMRUFileList = true;
        }

        /// <summary>
        /// Copies into FMetaData only while a load in Open or AutoOpen has set it, then forwards
        /// the metadata and the Reading flag to OnValidate.
        /// </summary>
        public void Validate(TStorageMetaData MetaData, bool Reading)
        {
            if (this.FMetaData != null)
            {
                this.FMetaData.Assign(MetaData);
            }
            if (this.Options.FOnValidate != null)
            {
                this.Options.FOnValidate(MetaData, Reading);
            }
        }

        /// <summary>
        /// With no OnPreRead handler this does nothing.
        /// </summary>
        public void PreRead(IReadManager aReadManager, object aInfo)
        {
            if (this.Options.FOnPreRead != null)
            {
                this.Options.FOnPreRead(aReadManager, aInfo);
            }
        }

        /// <summary>
        /// Passes the ReadingOk result on to OnPostRead when that handler is set.
        /// </summary>
        public void PostRead(IReadManager aReadManager, object aInfo, bool ReadingOk)
        {
            if (this.Options.FOnPostRead != null)
            {
                this.Options.FOnPostRead(aReadManager, aInfo, ReadingOk);
            }
        }

        /// <summary>
        /// Gives both the old and the new metadata to OnKeepOldValues, if that handler is set.
        /// </summary>
        public void KeepOldValues(TStorageMetaData OldMetaData, TStorageMetaData NewMetaData)
        {
            if (this.Options.FOnKeepOldValues != null)
            {
                this.Options.FOnKeepOldValues(OldMetaData, NewMetaData);
            }
        }

        /// <summary>
        /// Makes FileName the current file after a load: it moves the lock to the new name, records
        /// the name, adds it to the MRU list when enabled, and raises the open event and then
        /// PostOpen. Names are compared as exact strings, so with "a.xml" locked, opening "b.xml"
        /// unlocks a.xml and locks b.xml, while reopening "a.xml" keeps the existing lock.
        /// </summary>
        public void SetFileStorageOptions(string FileName)
        {
            try
            {
                if (this.FUseLockingFile && this.FSaveFileOpen && (this.FFileName != FileName))
                {
                    TStorageManager.UnlockFile(this.FFileName);
                    this.FSaveFileOpen = false;
                }
                this.FFileName = FileName;
                if (this.FUseLockingFile && !this.FSaveFileOpen)
                {
                    TStorageManager.LockFile(FileName);
                    this.FSaveFileOpen = true;
                }
                if (FUseMRUFileList && this.Options.AddToMRUOnOpen)
                {
                    DelphiMruListUnit.TMruListHandler.Instance.AddFile(FileName);
                    DelphiMruListUnit.TMruListHandler.Instance.Save();
                }
                TFileStorageEventManager.GetInstance().FireEvent(TFileStorageEventType.fsetOpen, this.FOwner);
                if (this.Options.FOnPostOpen != null)
                {
                    this.Options.FOnPostOpen(this.FOwner, FileName, this.FMetaData);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        [Browsable(false)]
        public TFileStorageOptions Options
        {
            get
            {
                return this.FOptions;
            }
            set
            {
                this.SetOptions(value);
            }
        }

        /// <summary>
        /// The setter only records the name; it takes or releases no lock.
        /// </summary>
        [Browsable(false)]
        public string FileName
        {
            get
            {
                return this.FFileName;
            }
            set
            {
                this.FFileName = value;
            }
        }

        [Browsable(false)]
        public bool UseBackupFile
        {
            get
            {
                return this.FUseBackupFile;
            }
            set
            {
                this.FUseBackupFile = value;
            }
        }

        /// <summary>
        /// Changing this takes or releases no lock right away; it affects the next save, open or
        /// Dispose.
        /// </summary>
        [Browsable(false)]
        public bool UseLockingFile
        {
            get
            {
                return this.FUseLockingFile;
            }
            set
            {
                this.FUseLockingFile = value;
            }
        }

        /// <summary>
        /// Free and the helpers below pass this instance, or the given metaclass, straight to
        /// TObjectHelper.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TMetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TMetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static TClass ClassParent(TMetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(TMetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TMetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(TMetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TMetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Ensures the class constructor of FileStorageUnit.Units.FileStorageUnit has run before
        /// TFileStorage is first used.
        /// </summary>
        static TFileStorage()
        {
            RuntimeHelpers.RunClassConstructor(typeof(FileStorageUnit.Units.FileStorageUnit).TypeHandle);
        }

        public class TMetaClass : TClass
        {
        }
    }
}
