/*
 * Keeps one set of XML styles, plus optional template metadata, for a storage unit. It saves both
 * to storage as a sequence of streams: WriteFirst gives the metadata and WriteNext gives the style
 * XML. TReader reads them back by index. Template files hold the style XML under the data name
 * "style.xml". LoadTemplate and SaveTemplate move styles between this manager and such files, and
 * the static helpers do the same without an instance. After a load or a storage read,
 * ValidateStyleManager merges styles from matching templates found on the configured search path.
 * The metadata field doubles as the "template loaded" flag that several methods check.
 */
namespace DGDStyleModelManagerUnit
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;
    using DocumentGeneratorStrings.Units;
    using CYVEVIAMessagesUnit;
    using NorteTo;
    using TorvaVio;
    using PelviZo;
    using NjXMLStyleManagerUnit;
    using SelectDGDStyleFormUnit;
    using SelectTemplateFileNameUnit;
    using StorageTypes;
    using StorageXmlIndexUnit;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using TemplateFileBaseUnit;
    using TemplateFileUnit;
    using TemplateManagerUnit;
    using TemplateMetadataUnit;
    using XMLStyleListFormUnit;

    [TUnitName("DGDStyleModelManagerUnit")]
    public partial class TDGDStyleModelManager : TMEPModelManager, IStorageWriteEntry
    {
        /// <summary>
        /// Returned by GetEntryType as the type of this storage entry.
        /// </summary>
        internal const string StorageId = "DGDStyleModelManager";
        /// <summary>
        /// Name of the data stream inside a template file that holds the style XML. Every load,
        /// save and merge path extracts or adds the style XML under this name.
        /// </summary>
        internal const string TemplateDataFileName = "style.xml";
        /// <summary>
        /// Owned by this manager: created in the constructor and freed in Dispose. Loading clears
        /// it and refills it in place, so references obtained through StyleManager stay valid.
        /// </summary>
        internal TNjXMLStyleManager FStyleManager;
        /// <summary>
        /// Null means no template is loaded, which TemplateLoaded and TemplateFileName report. It
        /// is freed and replaced on load, save and storage read, so callers must not keep the old
        /// instance.
        /// </summary>
        internal TTemplateMetadata FMetaData;

        /// <summary>
        /// Counts WriteNext calls since the last WriteFirst, which resets it to zero. Only the call
        /// that brings it to 1 returns data.
        /// </summary>
        internal int FWriteCounter;
        /// <summary>
        /// Owned settings object: created in the constructor and freed in Dispose.
        /// </summary>
        internal TSetting FSetting;

        internal string GetDescription()
        {
            return "";
        }

        string IStorageWriteEntry.GetDescription()
        {
            return this.GetDescription();
        }

        internal string GetEntryType()
        {
            return StorageId;
        }

        string IStorageWriteEntry.GetEntryType()
        {
            return this.GetEntryType();
        }

        internal bool OkToWrite()
        {
            return true;
        }

        bool IStorageWriteEntry.OkToWrite()
        {
            return this.OkToWrite();
        }

        /// <summary>
        /// Writes no child entries; all data goes through WriteFirst and WriteNext.
        /// </summary>
        internal void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
        {
        }

        void IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        /// <summary>
        /// Returns an empty stream when no template is loaded. TReader then sees Size 0 and leaves
        /// the metadata null, so the "no template" state survives a save and reload. Resetting the
        /// counter here is what lets the next WriteNext return the style XML.
        /// </summary>
        internal TStream WriteFirst(TWriteSettings aSettings)
        {
            TStream Result = new TMemoryStream();
            if (FMetaData != null)
            {
                FMetaData.Write(Result);
            }
            FWriteCounter = 0;
            return Result;
        }

        TStream IStorageWriteEntry.WriteFirst(TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }

        internal TStream WriteNext(TWriteSettings aSettings)
        {
            // Trace: after WriteFirst the counter is 0. The first WriteNext raises it to 1 and
            // returns the style XML. The second raises it to 2 and returns null, as does every
            // later call until WriteFirst runs again.
            FWriteCounter++;
            TStream Result;
            if (FWriteCounter == 1)
            {
                Result = new TMemoryStream();
                FStyleManager.WriteXMLToStream(Result);
            }
            else
            {
                Result = null;
            }
            return Result;
        }

        TStream IStorageWriteEntry.WriteNext(TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }

        internal void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
            // Skriver inget till indeX.
        }

        void IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }

        /// <summary>
        /// This model has no view, so no view is created for it.
        /// </summary>
        protected internal override IMEPView CreateView(Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView) 
        {
            return null;
        }

        /// <summary>
        /// Hands this manager to the initializator, which does all the set-up work.
        /// </summary>
        protected internal override void Init(IMEPModelManagerInitializator ModelManagerInitializator)
        {
            ModelManagerInitializator.InitModelManager(this);
        }

        // ------- Skapa klassfabrik för TDGDStyleModelManager ----- //

        internal partial class TCreator : IMEPModelManagerCreator
        {
            /// <summary>
            /// Each call builds a new manager with default settings, an empty style set and no
            /// template metadata.
            /// </summary>
            public IMEPModelManager CreateModelManager()
            {
                return new TDGDStyleModelManager();
            }

            public void Free()
            {
                TObjectHelper.Free(this);
            }

            public TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static string ClassName(TClass Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static bool ClassNameIs(TClass Self, string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static TClass ClassParent(TClass Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static Type ClassInfo(TClass Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static bool InheritsFrom(TClass Self, TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static MemberInfo MethodAddress(TClass Self, string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static string MethodName(TClass Self, MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress(string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }

            static TCreator()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStyleModelManagerUnit).TypeHandle);
            }
        }

        // ------------------------------ //
        //       TDGDStyleModelManager                //
        // ------------------------------ //

        static TDGDStyleModelManager()
        {
            // Forces the unit's class constructor to run before this type is first used. The
            // nested TCreator, TSetting and TReader do the same.
            RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStyleModelManagerUnit).TypeHandle);
        }

        public TDGDStyleModelManager()
            : base()
        {
            // The metadata stays null here, so a fresh manager reports no template loaded until a
            // load or a storage read sets it.
            FSetting = new TSetting();
            FStyleManager = new TNjXMLStyleManager(true);
        }

        public override void Dispose()
        {
            // The Disposed_ guard makes repeated Dispose calls do nothing after the first.
            if (!Disposed_)
            {
                // FreeAndNil takes a ref object, so each field goes through an object local and is
                // written back. Writing back leaves the field null after freeing.
                object StyleManagerObject = FStyleManager;
                SysUtils.FreeAndNil(ref StyleManagerObject);
                FStyleManager = StyleManagerObject as TNjXMLStyleManager;
                object SettingObject = FSetting;
                SysUtils.FreeAndNil(ref SettingObject);
                FSetting = SettingObject as TSetting;
                object MetaDataObject = FMetaData;
                SysUtils.FreeAndNil(ref MetaDataObject);
                FMetaData = MetaDataObject as TTemplateMetadata;
                base.Dispose();
                Disposed_ = true;
            }
        }

        public bool LoadTemplate()
        {
            // Shows the style selection form for this manager. Returns true only when the user
            // confirms and the selection succeeds.
            return TSelectDGDStyleForm.Execute(TSelectDGDStyleForm.TMeta.Instance, this);
        }

        /// <summary>
        /// Replaces the styles with those in the file's style.xml and the metadata with a copy of
        /// the file's metadata, then merges matching templates. If anything throws, the styles are
        /// reset to the defaults and the exception is rethrown. The metadata is already replaced
        /// only if the failure came after it was set.
        /// </summary>
        public void LoadTemplate(string FileName)
        {
            try
            {
                TTemplateFile TemplateFile = new TTemplateFile(FileName, TTemplateFileMode.tfmRead);
                try
                {
                    TMemoryStream TemplateDataFileStream = new TMemoryStream();
                    try
                    {
                        TemplateFile.ExtractStream(TDGDStyleModelManager.TemplateDataFileName, TemplateDataFileStream);
                        // Clearing first makes the file's styles replace the current ones rather
                        // than add to them.
                        FStyleManager.Clear();
                        FStyleManager.ReadXMLFromStream(TemplateDataFileStream);
                        object MetaDataObject = FMetaData;
                        SysUtils.FreeAndNil(ref MetaDataObject);
                        FMetaData = MetaDataObject as TTemplateMetadata;
                        // A copy is taken because TemplateFile, and with it its metadata, is freed
                        // in the finally block below.
                        FMetaData = TemplateFile.Metadata.CreateCopy();
                        ValidateStyleManager();
                    }
                    finally
                    {
                        TemplateDataFileStream.Free();
                    }
                }
                finally
                {
                    TemplateFile.Free();
                }
            }
            catch
            {
                // Leaves a usable default style set behind before the caller sees the error.
                FStyleManager.Clear();
                FStyleManager.CreateDefaultStyles();
                throw;
            }
        }

        /// <summary>
        /// Returns false, with a warning, when no template is loaded. Otherwise it asks for a
        /// target file and writes the metadata and style XML to it. It returns true only if the
        /// dialog is confirmed and the whole write succeeds.
        /// </summary>
        public bool SaveTemplate()
        {
            TTemplateFile TemplateFile;
            bool Result = false;
            TTemplateMetadata NewMetaData = null;
            string SelectedFileName = null;
            if (!this.TemplateLoaded())
            {
                TMEPMessages.ErrMsg(TErrMsgKind.ekWarning, 3004, Borland.Delphi.Units.System.LoadResString(typeof(DocumentGeneratorStrings), "DocumentGeneratorStrings:NoStyleTemplateLoaded"), "", "");
            }
            else
            {
                string SuggestFolder;
                // The folder of the current template file is the fallback. For example, with
                // SaveFilePath empty and a template at C:\T\a.dts, the dialog suggests C:\T\.
                if (string.IsNullOrEmpty(this.Setting.SaveFilePath))
                {
                    SuggestFolder = SysUtils.ExtractFilePath(this.MetaData.Filename);
                }
                else
                {
                    SuggestFolder = this.Setting.SaveFilePath;
                }

                string SearchFolder;
                // With SearchPath empty, the dialog searches the same folder it suggests.
                if (string.IsNullOrEmpty(this.Setting.SearchPath))
                {
                    SearchFolder = SuggestFolder;
                }
                else
                {
                    SearchFolder = this.Setting.SearchPath;
                }

                // The long description is always shown. The option to overwrite a system template
                // is added only when the setting marks this as a system template.
                TSelectTemplateFileName.TOptions TemplateFileSaveDialogOptions = TSelectTemplateFileName.TOptions.oShowLongDescription;
                if (this.FSetting.SystemTemplate)
                {
                    TemplateFileSaveDialogOptions |= TSelectTemplateFileName.TOptions.oOverWriteSystemTemplate;
                }

                Result = TSelectTemplateFileName.Execute(SuggestFolder, SearchFolder, this.Setting.TemplateExtension, this.Setting.TemplateType, this.MetaData, TemplateFileSaveDialogOptions, out NewMetaData, ref SelectedFileName, "SaveStyleTemplate_DLG");
                if (Result)
                {
                    try
                    {
                        TemplateFile = new TTemplateFile(SelectedFileName, TTemplateFileMode.tfmWrite);
                        try
                        {
                            // The file receives the metadata chosen in the dialog, not the
                            // previous metadata.
                            TemplateFile.Metadata.Assign(NewMetaData);

                            TMemoryStream TemplateDataFileStream = new TMemoryStream();
                            try
                            {
                                this.FStyleManager.WriteXMLToStream(TemplateDataFileStream);

                                TemplateFile.AddDataStream(TDGDStyleModelManager.TemplateDataFileName, TemplateDataFileStream);

                                TemplateFile.WriteMetadata();
                            }
                            finally
                            {
                                TemplateDataFileStream.Free();
                            }
                        }
                        finally
                        {
                            TemplateFile.Free();
                        }

                        object MetaDataObject = this.FMetaData;
                        SysUtils.FreeAndNil(ref MetaDataObject);
                        this.FMetaData = MetaDataObject as TTemplateMetadata;
                        // The new metadata takes the selected file name, so TemplateFileName and
                        // later saves point at the file just written. Assign then copies the
                        // dialog's metadata into it.
                        this.FMetaData = new TTemplateMetadata(NewMetaData.Kind, SelectedFileName);
                        this.FMetaData.Assign(NewMetaData);

                        NewMetaData.Free();
                    }
                    catch
                    {
                        // Any failure while writing or swapping the metadata ends as false, with
                        // no message and the exception not passed on.
                        Result = false;
                    }
                }
            }

            return Result;
        }

        public bool TemplateLoaded()
        {
            // True exactly when metadata is held. The metadata is set by LoadTemplate,
            // SaveTemplate or TReader reading a non-empty metadata stream.
            return (FMetaData != null);
        }

        public string TemplateFileName()
        {
            // Gives an empty string, not null, when no template is loaded.
            string Result;
            if (FMetaData != null)
            {
                Result = FMetaData.Filename;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// Gets this manager class's instance from the storage unit through InsertModelManager and
        /// returns its style set.
        /// </summary>
        public static TNjXMLStyleManager GetStyleManager(TMEPStorageUnit StorageUnit)
        {
            return ((TDGDStyleModelManager)StorageUnit.InsertModelManager(TDGDStyleModelManager.TMeta.Instance)).StyleManager;
        }

        /// <summary>
        /// Reads a template file without touching any instance. The caller owns both the returned
        /// style manager and the metadata copy and must free them.
        /// </summary>
        public static TNjXMLStyleManager GetStyleManagerFromTemplate(string FileName, out TTemplateMetadata MetaData)
        {
            TTemplateFile TemplateFile = new TTemplateFile(FileName, TTemplateFileMode.tfmRead);
            TNjXMLStyleManager Result;
            try
            {
                TMemoryStream TemplateDataFileStream = new TMemoryStream();
                try
                {
                    TemplateFile.ExtractStream(TDGDStyleModelManager.TemplateDataFileName, TemplateDataFileStream);
                    Result = new TNjXMLStyleManager(true);
                    Result.Clear();
                    Result.ReadXMLFromStream(TemplateDataFileStream);
                    MetaData = TemplateFile.Metadata.CreateCopy();
                }
                finally
                {
                    TemplateDataFileStream.Free();
                }
            }
            finally
            {
                TemplateFile.Free();
            }
            return Result;
        }

        /// <summary>
        /// Writes to the file named in MetaData.Filename; the metadata and the style set remain
        /// owned by the caller.
        /// </summary>
        public static void SaveStyleManagerToTemplate(TTemplateMetadata MetaData, TNjXMLStyleManager StyleManager)
        {
            TTemplateFile TemplateFile = new TTemplateFile(MetaData.Filename, TTemplateFileMode.tfmWrite);
            try
            {
                TemplateFile.Metadata.Assign(MetaData);
                TMemoryStream TemplateDataFileStream = new TMemoryStream();
                try
                {
                    StyleManager.WriteXMLToStream(TemplateDataFileStream);
                    TemplateFile.AddDataStream(TDGDStyleModelManager.TemplateDataFileName, TemplateDataFileStream);
                    TemplateFile.WriteMetadata();
                }
                finally
                {
                    TemplateDataFileStream.Free();
                }
            }
            finally
            {
                TemplateFile.Free();
            }
        }

        [Browsable(false)]
        public TNjXMLStyleManager StyleManager
        {
            get
            {
                return FStyleManager;
            }
        }

        [Browsable(false)]
        public TTemplateMetadata MetaData
        {
            get
            {
                return FMetaData;
            }
        }

        public TXMLStyle ShowStyles()
        {
            // Observers are told before and after the style list form runs. The result is whatever
            // style the form returns.
            this.FStyleManager.NotifyObservers(TDGDStyleCommand.dscBeforeShowStyles, null);
            TXMLStyle Result = TXMLStyleListForm.Execute(this);
            this.FStyleManager.NotifyObservers(TDGDStyleCommand.dscAfterShowStyles, null);
            return Result;
        }

        [Browsable(false)]
        public TSetting Setting
        {
            get
            {
                return FSetting;
            }
        }

        // Styr st?llning via ex. egenskaper i projektsidan:
        public partial class TSetting
        {
            /// <summary>
            /// SaveFilePath and SearchPath are optional: SaveTemplate falls back when either is
            /// empty. SearchPath, TemplateExtension, TemplateType and TemplateLawOf also filter the
            /// template search in ValidateStyleManager.
            /// </summary>
            internal string FSaveFilePath;
            internal string FSearchPath;
            internal string FTemplateExtension;
            internal string FTemplateLawOf;
            internal string FTemplateType;
            internal bool FSystemTemplate;
            internal TSetDefaultTemplateEvent FOnSetDefaultTemplate;

            /// <summary>
            /// The extension has no dot. ValidateStyleManager turns "dts" into the mask "*.dts",
            /// and the save dialog receives the bare extension.
            /// </summary>
            public TSetting()
            {
                FTemplateExtension = "dts";
                FTemplateType = "DgdStyleManager";
            }

            [Browsable(false)]
            public string SaveFilePath
            {
                get
                {
                    return FSaveFilePath;
                }

                set
                {
                    FSaveFilePath = value;
                }
            }

            [Browsable(false)]
            public string SearchPath
            {
                get
                {
                    return FSearchPath;
                }

                set
                {
                    FSearchPath = value;
                }
            }

            [Browsable(false)]
            public string TemplateType
            {
                get
                {
                    return FTemplateType;
                }

                set
                {
                    FTemplateType = value;
                }
            }

            [Browsable(false)]
            public string TemplateExtension
            {
                get
                {
                    return FTemplateExtension;
                }

                set
                {
                    FTemplateExtension = value;
                }
            }

            [Browsable(false)]
            public string TemplateLawOf
            {
                get
                {
                    return FTemplateLawOf;
                }

                set
                {
                    FTemplateLawOf = value;
                }
            }

            [Browsable(false)]
            public bool SystemTemplate
            {
                get
                {
                    return FSystemTemplate;
                }

                set
                {
                    FSystemTemplate = value;
                }
            }

            [Browsable(false)]
            public event TSetDefaultTemplateEvent OnSetDefaultTemplate
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add
                {
                    // Adding a handler replaces any earlier one, so only the last handler added is
                    // kept. Removing one goes through Delegate.Remove.
                    set_OnSetDefaultTemplate(value);
                }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove
                {
                    FOnSetDefaultTemplate = (TSetDefaultTemplateEvent)System.Delegate.Remove(FOnSetDefaultTemplate, value);
                }
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public TSetDefaultTemplateEvent get_OnSetDefaultTemplate()
            {
                return FOnSetDefaultTemplate;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            public void set_OnSetDefaultTemplate(TSetDefaultTemplateEvent Value)
            {
                FOnSetDefaultTemplate = Value;
            }

            public void Free()
            {
                TObjectHelper.Free(this);
            }

            public TClass ClassType()
            {
                return TObjectHelper.ClassType(this);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static string ClassName(TClass Self)
            {
                return TObjectHelper.ClassName(Self);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static bool ClassNameIs(TClass Self, string Name)
            {
                return TObjectHelper.ClassNameIs(Self, Name);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static TClass ClassParent(TClass Self)
            {
                return TObjectHelper.ClassParent(Self);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static Type ClassInfo(TClass Self)
            {
                return TObjectHelper.ClassInfo(Self);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static bool InheritsFrom(TClass Self, TClass AClass)
            {
                return TObjectHelper.InheritsFrom(Self, AClass);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static MemberInfo MethodAddress(TClass Self, string AName)
            {
                return TObjectHelper.MethodAddress(Self, AName);
            }

            [TMethod(TMethodFlags.mfClass)]
            public static string MethodName(TClass Self, MemberInfo ACode)
            {
                return TObjectHelper.MethodName(Self, ACode);
            }

            public object FieldAddress(string AName)
            {
                return TObjectHelper.FieldAddress(this, AName);
            }

            public void Dispatch(ref object Message)
            {
                TObjectHelper.Dispatch(this, ref Message);
            }

            static TSetting()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStyleModelManagerUnit).TypeHandle);
            }
        }

        /// <summary>
        /// Passes the file name to the settings' handler. Nothing happens when no handler is set.
        /// </summary>
        public void SetDefaultTemplate([In] string FileName)
        {

            if (FSetting.get_OnSetDefaultTemplate() != null)
            {
                FSetting.get_OnSetDefaultTemplate().Invoke(this, FileName);
            }
        }

        /// <summary>
        /// Does nothing without metadata. It gathers the file templates from SearchPath that match
        /// the extension mask, type and TemplateLawOf. A user template first merges styles from the
        /// template named by BasedOnName and then from the template with its own name. The own
        /// template's styles are therefore applied last.
        /// </summary>
        public void ValidateStyleManager()
        {
            if (MetaData != null)
            {
                TObjectList MetaDataList = new TObjectList();
                try
                {
                    TTemplateManager.GetTemplateList(TTemplateManager.MetaTTemplateManager.Instance, Setting.SearchPath, "*." + Setting.TemplateExtension, Setting.TemplateType, Setting.TemplateLawOf, TTemplateKind.tkFile, MetaDataList, "");
                    // Only user-state templates take the base template step; other states merge
                    // only the template with their own name.
                    if (MetaData.State == TemplateXml.TTemplateState.tsUser)
                    {
                        UpdateStylesFromTemplate(MetaDataList, MetaData.BasedOnName);
                    }
                    UpdateStylesFromTemplate(MetaDataList, MetaData.Name);
                }
                finally
                {
                    MetaDataList.Free();
                }
            }
        }

        /// <summary>
        /// Every template in the list whose name matches is applied in list order, so a later match
        /// is applied after an earlier one. Each is read into a temporary style manager, merged
        /// into this manager's styles with Update, then freed.
        /// </summary>
        private void UpdateStylesFromTemplate(TObjectList MetaDataList, string aName)
        {
            for (int Index = 0; Index < MetaDataList.Count; Index++)
            {
                TTemplateMetadata TemplateMetaData = (TTemplateMetadata)MetaDataList.get_Items(Index);
                // Null names count as empty, so a null aName matches templates with a null or
                // empty name.
                if ((TemplateMetaData.Name ?? "") == (aName ?? ""))
                {
                    // The temporary manager is built with false, unlike this manager's own style
                    // set and the one in GetStyleManagerFromTemplate, which use true.
                    TNjXMLStyleManager TemplateStyleManager = new TNjXMLStyleManager(false);
                    try
                    {
                        TTemplateFile TemplateFile = new TTemplateFile(TemplateMetaData.Filename, TTemplateFileMode.tfmRead);
                        try
                        {
                            TMemoryStream TemplateDataFileStream = new TMemoryStream();
                            try
                            {
                                TemplateFile.ExtractStream(TDGDStyleModelManager.TemplateDataFileName, TemplateDataFileStream);
                                TemplateStyleManager.ReadXMLFromStream(TemplateDataFileStream);
                            }
                            finally
                            {
                                TemplateDataFileStream.Free();
                            }
                        }
                        finally
                        {
                            TemplateFile.Free();
                        }
                        StyleManager.Update(TemplateStyleManager);
                    }
                    finally
                    {
                        TemplateStyleManager.Free();
                    }
                }
            }
        }

        internal partial class TReader : TStorageReadEntry
        {
            /// <summary>
            /// aInfo must be the storage unit; the manager is fetched or inserted there. Index 0
            /// holds the metadata and index 1 the style XML, matching WriteFirst and WriteNext. Any
            /// other index is ignored.
            /// </summary>
            public override void ReadData(ref TStream aStream, int aIndex, object aInfo)
            {
                TDGDStyleModelManager StyleManager = (TDGDStyleModelManager)((TMEPStorageUnit)aInfo).InsertModelManager(TDGDStyleModelManager.TMeta.Instance);
                switch (aIndex)
                {
                    case 0:
                        {
                            object MetaDataObject = StyleManager.FMetaData;
                            SysUtils.FreeAndNil(ref MetaDataObject);
                            StyleManager.FMetaData = MetaDataObject as TTemplateMetadata;
                            // An empty stream means the saved manager had no template, so the
                            // metadata stays null.
                            if (aStream.Size > 0L)
                            {
                                StyleManager.FMetaData = new TTemplateMetadata(TTemplateKind.tkFile, "");
                                StyleManager.FMetaData.Read(aStream, true);
                            }
                            break;
                        }
                    case 1:
                        {
                            StyleManager.StyleManager.Clear();
                            StyleManager.StyleManager.ReadXMLFromStream(aStream);
                            // Validation reads the metadata set by index 0, so that stream must be
                            // read before this one for the template merge to happen.
                            StyleManager.ValidateStyleManager();
                            break;
                        }
                }
            }

            static TReader()
            {
                RuntimeHelpers.RunClassConstructor(typeof(Units.DGDStyleModelManagerUnit).TypeHandle);
            }

            public TReader(IXMLEntryType aIndexNode, TStorageMetaData MetaData)
                : base(aIndexNode, MetaData)
            {
            }
        }

        /// <summary>
        /// Signature of the handler that SetDefaultTemplate calls with the manager and a file name.
        /// </summary>
        public delegate void TSetDefaultTemplateEvent(TDGDStyleModelManager Sender, string FileName);
    }
}
