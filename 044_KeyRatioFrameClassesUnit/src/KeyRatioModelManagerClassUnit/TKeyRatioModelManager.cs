/*
 * Wraps a key ratio engine model, held inside an owned TKRModelManager, and exposes it to the host
 * through IMEPModelManager and IStorageWriteEntry. An engine model is created either by
 * SetFuncSplit or by LoadDefaultKeyRatio. LoadDefaultKeyRatio reads default term definitions from
 * a password-protected zip in PathToDefaultFile, then reapplies default selections and observers.
 * Most queries and edits go through KeyRatioEngineModel(), which returns null until a model
 * exists, and many members dereference that result directly, so they need a loaded model.
 * Persistence runs through SaveToStream and LoadFromStream on the inner manager. Report printing
 * and print-tree building are handed to single handler slots, and those calls throw when their
 * slot is empty.
 */
namespace KeyRatioModelManagerClassUnit
{
    [global::Borland.Delphi.TUnitName("KeyRatioModelManagerClassUnit")]
    public partial class TKeyRatioModelManager : global::System.IDisposable, global::DataModelTypes.IMEPModelManager, global::StorageTypes.IStorageWriteEntry
    {
        /// <summary>
        /// Forwards straight to the engine model with no null check, so a model must already exist.
        /// LoadDefaultKeyRatio calls this at the end of a rebuild, and LoadFromStream calls it
        /// after loading and converting.
        /// </summary>
        internal void InitObservers()
        {
            this.KeyRatioEngineModel().InitObservers();
        }

        /// <summary>
        /// Reads false when no model is loaded yet, so a fresh manager counts as unchanged.
        /// Otherwise it reflects the model's own Changed flag. The AnythingChanged property reads
        /// through here.
        /// </summary>
        internal bool GetAnythingChanged()
        {
            return this.ModelManager.Model != null && this.ModelManager.Model.Changed;
        }

        /// <summary>
        /// The explicit interface members in this class forward to the internal methods of the same
        /// name. Interface callers and in-class callers therefore share one implementation, and a
        /// change belongs in the internal method.
        /// </summary>
        bool DataModelTypes.IMEPModelManager.GetAnythingChanged()
        {
            return this.GetAnythingChanged();
        }

        /// <summary>
        /// There is no change flag on the manager itself, so a value set while no model exists is
        /// not stored anywhere. The next model created starts with its own flag.
        /// </summary>
        internal void SetAnythingChanged([global::System.Runtime.InteropServices.InAttribute] bool Value)
        {
            if (this.ModelManager.Model != null)
            {
                this.ModelManager.Model.Changed = Value;
            }
        }

        /// <summary>
        /// SNICode lives only on the engine model and is read with no null check, so reading it
        /// before a model exists raises NullReferenceException.
        /// </summary>
        internal string GetSNICode()
        {
            return this.KeyRatioEngineModel().SNICode;
        }

        internal void SetSNICode([global::System.Runtime.InteropServices.InAttribute] string Value)
        {
            this.KeyRatioEngineModel().SNICode = Value;
        }

        /// <summary>
        /// UseAverageFormula, like SNICode, is stored only on the engine model. LoadDefaultKeyRatio
        /// copies CalculateOn, FuncSplit and DefaultTerms into a replacement model, but not this
        /// value.
        /// </summary>
        internal bool GetUseAverageFormula()
        {
            return this.KeyRatioEngineModel().UseAverageFormula;
        }

        internal void SetUseAverageFormula([global::System.Runtime.InteropServices.InAttribute] bool Value)
        {
            this.KeyRatioEngineModel().UseAverageFormula = Value;
        }

        /// <summary>
        /// Offers no classic view and returns null for every call, whatever model or options are
        /// passed. Frames for this data are handed out by GetKeyRatioFrame and the
        /// comparative-value frame getters.
        /// </summary>
        internal global::DataModelTypes.IMEPView CreateView(global::System.ComponentModel.Component AOwner, global::DataModelTypes.IMEPModel Model, object Options, global::DataModelTypes.IMEPView CurrentView)
        {
            return null;
        }

        global::DataModelTypes.IMEPView DataModelTypes.IMEPModelManager.CreateView(global::System.ComponentModel.Component AOwner, global::DataModelTypes.IMEPModel Model, object Options, global::DataModelTypes.IMEPView CurrentView)
        {
            return this.CreateView(AOwner, Model, Options, CurrentView);
        }

        /// <summary>
        /// Offers no WPF view either; every caller gets null.
        /// </summary>
        internal global::DataModelTypes.IMEPView CreateWpfView(global::DataModelTypes.IMEPModel Model, object Options)
        {
            return null;
        }

        global::DataModelTypes.IMEPView DataModelTypes.IMEPModelManager.CreateWpfView(global::DataModelTypes.IMEPModel Model, object Options)
        {
            return this.CreateWpfView(Model, Options);
        }

        /// <summary>
        /// Returns TFreeState.fsObject for every call, with no dependence on state.
        /// </summary>
        internal global::DataModelTypes.TFreeState FreeInterface()
        {
            return global::DataModelTypes.TFreeState.fsObject;
        }

        global::DataModelTypes.TFreeState DataModelTypes.IMEPModelManager.FreeInterface()
        {
            return this.FreeInterface();
        }

        /// <summary>
        /// Hands back this object itself, so interface callers can reach the concrete manager and
        /// its public members.
        /// </summary>
        internal object GetInstance()
        {
            return this;
        }

        object DataModelTypes.IMEPModelManager.GetInstance()
        {
            return this.GetInstance();
        }

        /// <summary>
        /// No modal form class is offered; the result is null for every model and options value.
        /// </summary>
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3))]
        internal global::Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 GetModalFormClass(global::DataModelTypes.IMEPModel Model, object Options)
        {
            return null;
        }

        global::Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 DataModelTypes.IMEPModelManager.GetModalFormClass(global::DataModelTypes.IMEPModel Model, object Options)
        {
            return this.GetModalFormClass(Model, Options);
        }

        /// <summary>
        /// Returns whatever SetStorageUnit last stored, or the field's initial value if it was
        /// never set.
        /// </summary>
        internal object GetStorageUnit()
        {
            return this.FStorageUnit;
        }

        object DataModelTypes.IMEPModelManager.GetStorageUnit()
        {
            return this.GetStorageUnit();
        }

        /// <summary>
        /// Hands this manager to the initializator, which configures it. What Init actually changes
        /// depends wholly on the object passed in.
        /// </summary>
        internal void Init(global::DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
        {
            ModelManagerInitializator.InitModelManager(this);
        }

        void DataModelTypes.IMEPModelManager.Init(global::DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
        {
            this.Init(ModelManagerInitializator);
        }

        /// <summary>
        /// Goes through the AnythingChanged property, so it clears the model's Changed flag and
        /// does nothing when no model exists.
        /// </summary>
        internal void ResetAnythingChanged()
        {
            this.AnythingChanged = false;
        }

        void DataModelTypes.IMEPModelManager.ResetAnythingChanged()
        {
            this.ResetAnythingChanged();
        }

        /// <summary>
        /// The cast means any value other than a TMEPStorageUnit or null throws
        /// InvalidCastException here. GetStorageUnit later returns the same object reference.
        /// </summary>
        internal void SetStorageUnit([global::System.Runtime.InteropServices.InAttribute] object Value)
        {
            this.FStorageUnit = ((global::PelviZo.TMEPStorageUnit)(Value));
        }

        void DataModelTypes.IMEPModelManager.SetStorageUnit(object Value)
        {
            this.SetStorageUnit(Value);
        }

        /// <summary>
        /// State is used as a flag set: FinancialYearExists and FinancialYearCount test its
        /// mmsDestroying bit with a bitwise AND.
        /// </summary>
        internal global::DataModelTypes.TModelManagerState GetState()
        {
            return this.FState;
        }

        global::DataModelTypes.TModelManagerState DataModelTypes.IMEPModelManager.GetState()
        {
            return this.GetState();
        }

        internal void SetState(global::DataModelTypes.TModelManagerState Value)
        {
            this.FState = Value;
        }

        void DataModelTypes.IMEPModelManager.SetState(global::DataModelTypes.TModelManagerState Value)
        {
            this.SetState(Value);
        }

        /// <summary>
        /// Answers true for every model, even though CreateView returns null.
        /// </summary>
        internal bool HasDelphiView(global::DataModelTypes.IMEPModel Model)
        {
            return true;
        }

        bool DataModelTypes.IMEPModelManager.HasDelphiView(global::DataModelTypes.IMEPModel Model)
        {
            return this.HasDelphiView(Model);
        }

        /// <summary>
        /// The storage description is looked up from a resource string rather than written in the
        /// code.
        /// </summary>
        internal string GetDescription()
        {
            return Borland.Delphi.Units.System.LoadResString(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:KeyRatioModelManagerStorageDescription");
        }

        string StorageTypes.IStorageWriteEntry.GetDescription()
        {
            return this.GetDescription();
        }

        /// <summary>
        /// Fixed text that names this kind of entry to the storage writer; it does not vary with
        /// the model's contents or settings.
        /// </summary>
        internal string GetEntryType()
        {
            return "key-ratio-manager-package";
        }

        string StorageTypes.IStorageWriteEntry.GetEntryType()
        {
            return this.GetEntryType();
        }

        /// <summary>
        /// Writing is permitted at any time, including when no model is loaded.
        /// </summary>
        internal bool OkToWrite()
        {
            return true;
        }

        bool StorageTypes.IStorageWriteEntry.OkToWrite()
        {
            return this.OkToWrite();
        }

        /// <summary>
        /// Writes no child entries; the whole model goes out as the single stream from WriteFirst.
        /// </summary>
        internal void WriteChildren(global::StorageTypes.IWriteManager aWriteManager, [global::System.Runtime.InteropServices.InAttribute] global::StorageXmlIndexUnit.IXMLEntryType aParentEntry, global::StorageTypes.TWriteSettings aSettings)
        {
        }

        void StorageTypes.IStorageWriteEntry.WriteChildren(global::StorageTypes.IWriteManager aWriteManager, global::StorageXmlIndexUnit.IXMLEntryType aParentEntry, global::StorageTypes.TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        /// <summary>
        /// Produces the entry's data: a new memory stream filled by SaveToStream. aSettings is not
        /// used. Nothing here frees the stream, so releasing it falls to the caller.
        /// </summary>
        internal global::Borland.Vcl.TStream WriteFirst(global::StorageTypes.TWriteSettings aSettings)
        {
            global::Borland.Vcl.TStream Result = new global::Borland.Vcl.TMemoryStream();
            this.SaveToStream(Result);
            return Result;
        }

        global::Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteFirst(global::StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }

        /// <summary>
        /// Returns null on every call, so the entry yields no stream beyond the one from
        /// WriteFirst.
        /// </summary>
        internal global::Borland.Vcl.TStream WriteNext(global::StorageTypes.TWriteSettings aSettings)
        {
            return null;
        }

        global::Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteNext(global::StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }

        /// <summary>
        /// Adds nothing to the storage index node.
        /// </summary>
        internal void WriteToIndex(global::Borland.Vcl.IXMLNode aNode, global::StorageTypes.TWriteSettings aSettings)
        {
        }

        void StorageTypes.IStorageWriteEntry.WriteToIndex(global::Borland.Vcl.IXMLNode aNode, global::StorageTypes.TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }

        /// <summary>
        /// Ignores the version read from the file. It refreshes term values from the default
        /// archive in update mode (OnlyUpdateValues true) with year index -1. In that mode the
        /// loaded model is kept, and selections and observers are not reapplied. LoadFromStream
        /// calls this right after the inner manager has loaded.
        /// </summary>
        internal void Convert(string aVersionLoadedFromFile)
        {
            this.LoadDefaultKeyRatio(true, -1);
        }

        /// <summary>
        /// FCalculateOn is a nesting counter in which 0 means on, and each SetCalculateOn(false)
        /// lowers it by one. Example: false, false, true leaves -1, so calculation stays off until
        /// one more true brings it back to 0.
        /// </summary>
        internal bool GetCalculateOn()
        {
            return this.FCalculateOn == 0;
        }

        internal void SetCalculateOn([global::System.Runtime.InteropServices.InAttribute] bool Value)
        {
            // The counter is raised only while it is below zero, so extra true calls cannot push
            // it above 0, and a single true never turns calculation on from -2.
            if (Value)
            {
                if (this.FCalculateOn < 0)
                {
                    this.FCalculateOn++;
                }
            }
            else
            {
                // Each false call lowers the counter, no matter how far below zero it already is.
                this.FCalculateOn--;
            }
            // The resulting on/off state goes into the engine model if one exists. Otherwise only
            // the counter holds it, and SetFuncSplit or LoadDefaultKeyRatio copy it via
            // GetCalculateOn into the next model they create.
            if (this.KeyRatioEngineModel() != null)
            {
                this.KeyRatioEngineModel().CalculateOn = this.FCalculateOn == 0;
            }
        }

        /// <summary>
        /// Setting FuncSplit is also one way the first engine model gets created. With no model, a
        /// fresh one receives the current CalculateOn state, this value and FDefaultTerms, but no
        /// terms are loaded from the default file. With an existing model, only a real change
        /// triggers a full reload; setting the same value again does nothing.
        /// </summary>
        internal void SetFuncSplit([global::System.Runtime.InteropServices.InAttribute] bool Value)
        {
            if (this.KeyRatioEngineModel() == null)
            {
                this.ModelManager.Model = new global::KeyRatioEngineModelUnit.TKeyRatioEngineModel();
                this.KeyRatioEngineModel().CalculateOn = this.GetCalculateOn();
                this.KeyRatioEngineModel().FuncSplit = Value;
                this.KeyRatioEngineModel().DefaultTerms = this.FDefaultTerms;
            }
            else if (this.KeyRatioEngineModel().FuncSplit != Value)
            {
                // This is set on the old model before the reload because LoadDefaultKeyRatio reads
                // FuncSplit for two things. It picks the split or non-split default file name from
                // it, and it carries the value into the replacement model.
                this.KeyRatioEngineModel().FuncSplit = Value;
                // Full rebuild (OnlyUpdateValues false): the current model is replaced by a new
                // one filled from the default file that matches the new FuncSplit value.
                this.LoadDefaultKeyRatio(false, -1);
            }
        }

        /// <summary>
        /// Reads false when no model exists, so FuncSplit reports off until SetFuncSplit or
        /// LoadDefaultKeyRatio creates a model.
        /// </summary>
        internal bool GetFuncSplit()
        {
            if (this.KeyRatioEngineModel() != null)
            {
                return this.KeyRatioEngineModel().FuncSplit;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// FDefaultTerms is also kept on the manager, so the value survives when the model is
        /// replaced. LoadDefaultKeyRatio, SetFuncSplit and LoadFromStream each copy it back into
        /// the model they create or load.
        /// </summary>
        internal void SetDefaultTerms([global::System.Runtime.InteropServices.InAttribute] string Value)
        {
            this.FDefaultTerms = Value;
            if (this.KeyRatioEngineModel() != null)
            {
                this.KeyRatioEngineModel().DefaultTerms = Value;
            }
        }

        /// <summary>
        /// The default-file directory starts as the running executable's folder. ExtractFilePath
        /// keeps the trailing separator, so LoadDefaultKeyRatio can append a bare file name. The
        /// inner model manager starts with no engine model; SetFuncSplit or LoadDefaultKeyRatio can
        /// assign one.
        /// </summary>
        public TKeyRatioModelManager() : base()
        {
            this.FPathToDefaultFile = global::Borland.Vcl.Units.SysUtils.ExtractFilePath(global::Borland.Vcl.Units.Forms.Application.ExeName);
            this.FModelManager = new global::KeyRatioCalculatedValueModelUnit.TKRModelManager(null);
        }

        /// <summary>
        /// Disposed_ makes a second call a no-op. FreeAndNil needs a ref object, so the field is
        /// copied into a temporary and written back, which leaves FModelManager null. After that,
        /// KeyRatioEngineModel() returns null because it checks for a null ModelManager first.
        /// </summary>
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                object __ref0 = this.FModelManager;
                global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref __ref0);
                this.FModelManager = ((global::KeyRatioCalculatedValueModelUnit.TKRModelManager)(__ref0));
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Works in two modes. With OnlyUpdateValues false the model is rebuilt: observers come
        /// off, a new empty engine model takes the manager's CalculateOn, FuncSplit and
        /// DefaultTerms, every archive entry adds its terms, then default selections and observers
        /// are applied. With OnlyUpdateValues true the existing model is kept and each entry
        /// updates values for aYearIndex. Returns true if at least one entry parsed to a non-null
        /// default document.
        /// </summary>
        public bool LoadDefaultKeyRatio([global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool OnlyUpdateValues, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int aYearIndex)
        {
            int i;
            int lvEntryCount;
            bool Result = false;
            // The file name is chosen from FuncSplit before any rebuild takes place. It is kept in
            // FDefaultFileName, which the DefaultFileName property exposes.
            if (this.FuncSplit)
            {
                this.FDefaultFileName = Borland.Delphi.Units.System.LoadResString(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsDefaultFuncSplitFileName");
            }
            else
            {
                this.FDefaultFileName = Borland.Delphi.Units.System.LoadResString(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsDefaultFileName");
            }
            bool lvFuncSplit;
            if (!OnlyUpdateValues)
            {
                // Captured from the old model before it is replaced. GetFuncSplit reads the
                // current model, so after the new model is assigned it would report the new
                // model's value instead of the one in use.
                lvFuncSplit = this.FuncSplit;
                // Observers are detached before the old model is dropped and are reattached by
                // InitObservers at the end of the method.
                this.ModelManager.RemoveAllObservers();
                this.ModelManager.Model = new global::KeyRatioEngineModelUnit.TKeyRatioEngineModel();
                this.KeyRatioEngineModel().CalculateOn = this.GetCalculateOn();
                // Clears terms and financial years from the new model, so it starts empty before
                // AddTerms fills it from the archive.
                this.KeyRatioEngineModel().DeleteAllKeyRatiosAndFinancialYears();
                this.KeyRatioEngineModel().FuncSplit = lvFuncSplit;
                this.KeyRatioEngineModel().DefaultTerms = this.FDefaultTerms;
            }
            global::KeyRatioXml.IXMLKeyRatioDefaultType lvKeyRatioDefault;
            global::CYVEVIAZipFileUnit.IZipFile lvKeyRatioLocalDefaultFile = global::CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile();
            try
            {
                // The path and file name are joined directly, so PathToDefaultFile needs its
                // trailing separator; the constructor's default value has one.
                lvKeyRatioLocalDefaultFile.Name = this.PathToDefaultFile + this.FDefaultFileName;
                lvKeyRatioLocalDefaultFile.Password = "KeyRatio";
                // A missing archive is reported through an information message rather than an
                // exception. No terms are loaded, so a rebuilt model keeps its settings but no
                // terms, and Result stays false.
                if (global::Borland.Vcl.Units.SysUtils.FileExists(lvKeyRatioLocalDefaultFile.Name))
                {
                    lvKeyRatioLocalDefaultFile.Open(lvKeyRatioLocalDefaultFile.Name, false);
                    // The entry count is read once before looping. Entries that do not yield a
                    // default document are skipped without stopping the loop.
                    for (i = 0, lvEntryCount = lvKeyRatioLocalDefaultFile.Count; i < lvEntryCount; i++)
                    {
                        lvKeyRatioDefault = TKeyRatioModelManager.LoadKeyRatioDefaultFromZip(lvKeyRatioLocalDefaultFile.get_Entry(i).Name, lvKeyRatioLocalDefaultFile);
                        if (lvKeyRatioDefault != null)
                        {
                            Result = true;
                            if (OnlyUpdateValues)
                            {
                                // Update mode passes the year index along with the model's current
                                // year count and FDefaultTerms. The index is -1 when called from
                                // Convert, or the new year's index when called from
                                // AddFinancialYear.
                                this.KeyRatioEngineModel().Terms.UpdateTerms(lvKeyRatioDefault, aYearIndex, this.KeyRatioEngineModel().FinancialYearCount(), this.FDefaultTerms);
                            }
                            else
                            {
                                // Rebuild mode appends this entry's terms, so an archive with
                                // several entries contributes terms from each, in archive order.
                                this.KeyRatioEngineModel().Terms.AddTerms(lvKeyRatioDefault);
                            }
                        }
                    }
                }
                else
                {
                    global::CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(global::CYVEVIAMessagesUnit.TErrMsgKind.Information, 1402, global::Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(global::KeyRatioResourceStrings.Units.KeyRatioResourceStrings), "KeyRatioResourceStrings:rsFileNotFound"), new object[] { lvKeyRatioLocalDefaultFile.Name }), "", "");
                }
            }
            finally
            {
                // Close runs in finally, so the archive is closed even when opening, extracting or
                // parsing throws.
                lvKeyRatioLocalDefaultFile.Close();
            }
            // Default selections and observers are reapplied only after a rebuild; in update mode
            // the existing model keeps its own selections and observers.
            if (!OnlyUpdateValues)
            {
                this.SetDefaultSelections();
            }
            if (!OnlyUpdateValues)
            {
                this.InitObservers();
            }
            return Result;
        }

        /// <summary>
        /// An update-only reload for a single year index. AddFinancialYear uses it to fill a newly
        /// added year with default values.
        /// </summary>
        public bool ResetToDefaultValueFromFile(int aYearIndex)
        {
            return this.LoadDefaultKeyRatio(true, aYearIndex);
        }

        /// <summary>
        /// The order matters. Observers come off before the inner manager loads, Convert then
        /// refreshes values from the default archive, and only after that are observers reattached.
        /// DefaultTerms is then overwritten with the manager's own value, whatever the stream
        /// contained. Returns true on every path that completes.
        /// </summary>
        public bool LoadFromStream(global::Borland.Vcl.TStream S)
        {
            this.ModelManager.RemoveAllObservers();
            // The same '1' argument is passed here as in SaveToStream.
            this.ModelManager.LoadFromStream("1", S);
            this.Convert(this.ModelManager.AppVersionInFile);
            this.InitObservers();
            bool Result = true;
            if (this.KeyRatioEngineModel() != null)
            {
                this.KeyRatioEngineModel().DefaultTerms = this.FDefaultTerms;
            }
            return Result;
        }

        /// <summary>
        /// Returns true on every call; the inner manager writes with the same '1' argument that
        /// LoadFromStream reads with.
        /// </summary>
        public bool SaveToStream(global::Borland.Vcl.TStream S)
        {
            this.ModelManager.SaveToStream("1", S, null);
            return true;
        }

        /// <summary>
        /// A params array can be the caller's own array, so cloning it keeps the reader from
        /// altering that array.
        /// </summary>
        public void LoadFromOldFormat(global::Borland.Vcl.TStream Stream, params global::Borland.Delphi.TDateTime[] YearList)
        {
            if (YearList != null)
            {
                YearList = ((global::Borland.Delphi.TDateTime[])(YearList.Clone()));
            }
            // All reading is handed to TKeyRatioConvertOldFormat, which receives both this manager
            // and its current engine model.
            global::KeyRatioConvertOldFormatUnit.TKeyRatioConvertOldFormat.Read(global::KeyRatioConvertOldFormatUnit.TKeyRatioConvertOldFormat.al.fe, Stream, this, this.KeyRatioEngineModel(), YearList);
        }

        /// <summary>
        /// Marks each term model selected exactly when its Term appears in the comma-separated
        /// FDefaultTerms, and deselects every other term. Matching ignores case because
        /// CaseSensitive is switched off before the list is filled. Example: DefaultTerms
        /// 'roe,Quick' selects terms 'ROE' and 'quick' and clears all others. Nothing changes when
        /// DefaultTerms is empty or null or when no model exists.
        /// </summary>
        public void SetDefaultSelections()
        {
            // Wrapping both sides in StringBuilder turns a null FDefaultTerms into '', so null is
            // treated the same as empty.
            if (new System.Text.StringBuilder(this.FDefaultTerms).ToString() != new System.Text.StringBuilder("").ToString() && this.KeyRatioEngineModel() != null)
            {
                global::Borland.Vcl.TStringList TermList = new global::Borland.Vcl.TStringList();
                TermList.CaseSensitive = false;
                try
                {
                    TermList.CommaText = this.FDefaultTerms;
                    global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel lvModel;
                    for (int i = 0, lvModelCount = this.KeyRatioEngineModel().Terms.ModelCount(); i < lvModelCount; i++)
                    {
                        // Every model in Terms is cast to TKeyRatioCalculatedValueModel, so a term
                        // of any other type throws InvalidCastException here.
                        lvModel = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.KeyRatioEngineModel().Terms.GetModel(i)));
                        lvModel.Selected = TermList.IndexOf(lvModel.Term) >= 0;
                    }
                }
                finally
                {
                    TermList.Free();
                }
            }
        }

        /// <summary>
        /// Hands the comparison to the comparative file's own SetDefaultSelections. It does nothing
        /// when DefaultTerms is empty, when no model exists, or when Index is not below the
        /// comparative file count.
        /// </summary>
        public void SetDefaultSelectionsOnComparativeFileModel(int Index)
        {
            if (new System.Text.StringBuilder(this.FDefaultTerms).ToString() != new System.Text.StringBuilder("").ToString() && this.KeyRatioEngineModel() != null && this.KeyRatioEngineModel().ComparativeFiles.ModelCount() > Index)
            {
                global::KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel lvModel = ((global::KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel)(this.KeyRatioEngineModel().ComparativeFiles.GetModel(Index)));
                lvModel.SetDefaultSelections(this.FDefaultTerms);
            }
        }

        /// <summary>
        /// Works in two steps: the engine model adds the year and reports its index, then default
        /// values for that year alone are loaded from the archive. Result is false if the add
        /// fails. It is also false if the add succeeds but no default entry could be read, for
        /// example when the archive is missing.
        /// </summary>
        public bool AddFinancialYear([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aStartDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aEndDate)
        {
            bool Result;
            int lvIndex;
            Result = this.KeyRatioEngineModel().AddFinancialYear(aStartDate, aEndDate, out lvIndex);
            if (Result)
            {
                Result = this.ResetToDefaultValueFromFile(lvIndex);
            }
            return Result;
        }

        /// <summary>
        /// These year operations forward to the engine model without a null check, so each needs a
        /// loaded model.
        /// </summary>
        public bool DeleteFinancialYear([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aStartDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aEndDate)
        {
            return this.KeyRatioEngineModel().DeleteFinancialYear(aStartDate, aEndDate);
        }

        public bool ChangeFinancialYear([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aOldStartDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aOldEndDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aNewStartDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aNewEndDate)
        {
            return this.KeyRatioEngineModel().ChangeFinancialYear(aOldStartDate, aOldEndDate, aNewStartDate, aNewEndDate);
        }

        public void ConvertToNewYear()
        {
            this.KeyRatioEngineModel().ConvertToNewYear();
        }

        public void DeleteOldYears(int aMaxNumberOfYears)
        {
            this.KeyRatioEngineModel().DeleteOldYears(aMaxNumberOfYears);
        }

        /// <summary>
        /// Finds the year by its exact start and end pair. An unknown pair gives index -1, and the
        /// method then returns false without touching any term.
        /// </summary>
        public bool UpdateCalculatedRow([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aStartDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aEndDate, string aTerm, double aValue)
        {
            bool Result = false;
            int lvIndex = this.KeyRatioEngineModel().FindIndexFromFinancialYear(aStartDate, aEndDate);
            if (lvIndex != -1)
            {
                Result = this.UpdateCalculatedRowByIndex(lvIndex, aTerm, aValue);
            }
            return Result;
        }

        /// <summary>
        /// Writes one term's value for one year. It returns false when there is no model, when
        /// aIndex is not below the year count, when the term address is unknown, or when that
        /// year's calculation is overridden, so an overridden cell keeps its value. A Currency term
        /// is stored divided by its Divider: 250000 with Divider 1000 stores 250.
        /// </summary>
        public bool UpdateCalculatedRowByIndex(int aIndex, string aTerm, double aValue)
        {
            bool Result = false;
            double lvNewValue = 0;
            global::KeyRatioEngineModelUnit.TKeyRatioTermsModel lvTerms;
            if (this.KeyRatioEngineModel() != null && aIndex < this.KeyRatioEngineModel().Years.ModelCount())
            {
                lvTerms = this.KeyRatioEngineModel().Terms;
                global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel lvModel = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(lvTerms.GetModelWithAddress(aTerm)));
                if (lvModel != null && !lvModel.get_CalculationOverride(aIndex))
                {
                    // The comparison is exact and case sensitive, so only the text 'Currency'
                    // takes the divided path.
                    if (new System.Text.StringBuilder(lvModel.TypeOfUnit).ToString() == new System.Text.StringBuilder("Currency").ToString())
                    {
                        lvNewValue = aValue / lvModel.Divider;
                        // A Divider of 0 makes the quotient infinite, or NaN when the value is
                        // also 0. Such results throw OverflowException instead of being stored.
                        if (double.IsInfinity(lvNewValue) || double.IsNaN(lvNewValue))
                        {
                            throw new global::System.OverflowException();
                        }
                        lvModel.set_Value(aIndex, lvNewValue);
                    }
                    else
                    {
                        lvModel.set_Value(aIndex, aValue);
                    }
                    Result = true;
                }
            }
            return Result;
        }

        [return: global::Borland.Delphi.TDate]
        public global::Borland.Delphi.TDateTime GetFinancialYearStartFromIndex(int aIndex)
        {
            return this.KeyRatioEngineModel().FindFinancialYearStartFromIndex(aIndex);
        }

        [return: global::Borland.Delphi.TDate]
        public global::Borland.Delphi.TDateTime GetFinancialYearEndFromIndex(int aIndex)
        {
            return this.KeyRatioEngineModel().FindFinancialYearEndFromIndex(aIndex);
        }

        /// <summary>
        /// Index lookups return whatever the engine model returns; UpdateCalculatedRow treats -1 as
        /// not found.
        /// </summary>
        public int GetIndexOfFinancialYear([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aStartDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aEndDate)
        {
            return this.KeyRatioEngineModel().FindIndexFromFinancialYear(aStartDate, aEndDate);
        }

        public int GetIndexOfFinancialYearFromStartDate([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aStartDate)
        {
            return this.KeyRatioEngineModel().FindIndexFromFinancialYearStartDate(aStartDate);
        }

        public int GetIndexOfFinancialYearFromEndDate([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aEndDate)
        {
            return this.KeyRatioEngineModel().FindIndexFromFinancialYearEndDate(aEndDate);
        }

        /// <summary>
        /// Resolves the year index first and passes it on unchecked; the overload then tests it
        /// with YearExists.
        /// </summary>
        public double GetValueForYearAndTerm([global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aStartDate, [global::Borland.Delphi.TDate] global::Borland.Delphi.TDateTime aEndDate, string aTerm)
        {
            int lvYearIndex = this.KeyRatioEngineModel().FindIndexFromFinancialYear(aStartDate, aEndDate);
            return this.GetValueForYearAndTerm(lvYearIndex, aTerm);
        }

        /// <summary>
        /// Returns 0 both for an unknown term and for a year the term has no value for, so a 0
        /// result cannot tell a real zero from missing data. The null-conditional makes a null term
        /// compare unequal to true, which selects the 0 branch.
        /// </summary>
        public double GetValueForYearAndTerm(int aIndex, string aTerm)
        {
            double Result;
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel lvTerm = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.KeyRatioEngineModel().Terms.GetModelWithAddress(aTerm)));
            if (lvTerm?.YearExists(aIndex) == true)
            {
                Result = lvTerm.get_Value(aIndex);
            }
            else
            {
                Result = 0;
            }
            return Result;
        }

        /// <summary>
        /// Can return null for an unknown address, which is the same lookup the other term getters
        /// null-check.
        /// </summary>
        public global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel GetTermModel(string aTerm)
        {
            return ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.KeyRatioEngineModel().Terms.GetModelWithAddress(aTerm)));
        }

        /// <summary>
        /// Returns an empty string, not null, for an unknown term. GetDefinitionForTerm and
        /// GetMeaningForTerm follow the same rule.
        /// </summary>
        public string GetNameForTerm(string aTerm)
        {
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel lvTerm = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.KeyRatioEngineModel().Terms.GetModelWithAddress(aTerm)));
            string Result;
            if (lvTerm != null)
            {
                Result = lvTerm.Name;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        public string GetDefinitionForTerm(string aTerm)
        {
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel lvTerm = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.KeyRatioEngineModel().Terms.GetModelWithAddress(aTerm)));
            string Result;
            if (lvTerm != null)
            {
                Result = lvTerm.Definition;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        public string GetMeaningForTerm(string aTerm)
        {
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel lvTerm = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.KeyRatioEngineModel().Terms.GetModelWithAddress(aTerm)));
            string Result;
            if (lvTerm != null)
            {
                Result = lvTerm.Meaning;
            }
            else
            {
                Result = "";
            }
            return Result;
        }

        /// <summary>
        /// While State has the mmsDestroying bit set, this answers false without touching the
        /// model, so it can be called during teardown. Otherwise it needs a loaded model.
        /// </summary>
        public bool FinancialYearExists()
        {
            bool Result;
            if ((((int)(this.State)) & ((int)(global::DataModelTypes.TModelManagerState.mmsDestroying))) != 0)
            {
                Result = false;
            }
            else
            {
                Result = this.KeyRatioEngineModel().FinancialYearExists();
            }
            return Result;
        }

        /// <summary>
        /// Uses the same guard as FinancialYearExists and answers 0 while State has the
        /// mmsDestroying bit set.
        /// </summary>
        public int FinancialYearCount()
        {
            int Result;
            if ((((int)(this.State)) & ((int)(global::DataModelTypes.TModelManagerState.mmsDestroying))) != 0)
            {
                Result = 0;
            }
            else
            {
                Result = this.KeyRatioEngineModel().FinancialYearCount();
            }
            return Result;
        }

        /// <summary>
        /// This is the central accessor for the model. It returns null when the inner manager or
        /// its model is missing, and otherwise the model cast to TKeyRatioEngineModel, which throws
        /// if the inner manager holds another model type.
        /// </summary>
        public global::KeyRatioEngineModelUnit.TKeyRatioEngineModel KeyRatioEngineModel()
        {
            global::KeyRatioEngineModelUnit.TKeyRatioEngineModel Result;
            if (this.ModelManager != null && this.ModelManager.Model != null)
            {
                Result = ((global::KeyRatioEngineModelUnit.TKeyRatioEngineModel)(this.ModelManager.Model));
            }
            else
            {
                Result = null;
            }
            return Result;
        }

        /// <summary>
        /// Registration is passed to the inner manager; RemoveExternalValuesEvent passes the same
        /// handler to undo it.
        /// </summary>
        public void AddExternalValuesEvent(global::KeyRatioCalculatedValueModelUnit.TFuncExtCalc Event)
        {
            this.ModelManager.AddExternalValuesEvent(Event);
        }

        public void RemoveExternalValuesEvent(global::KeyRatioCalculatedValueModelUnit.TFuncExtCalc Event)
        {
            this.ModelManager.RemoveExternalValuesEvent(Event);
        }

        /// <summary>
        /// aFileName defaults to '' and aUseSNIFromFile defaults to false; both go unchanged to the
        /// comparative-files collection.
        /// </summary>
        public bool AddComparativeFile(int aYear, global::KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string aFileName, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(false)] bool aUseSNIFromFile)
        {
            return this.KeyRatioEngineModel().ComparativeFiles.AddComparativeFile(aYear, aTypeOfComparativeValues, aFileName, aUseSNIFromFile);
        }

        public bool AddComparativeFile(string aFileName)
        {
            return this.KeyRatioEngineModel().ComparativeFiles.AddComparativeFile(aFileName);
        }

        public bool DeleteComparativeFile(int aYear, global::KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues)
        {
            return this.KeyRatioEngineModel().ComparativeFiles.DeleteComparativeFile(aYear, aTypeOfComparativeValues);
        }

        public bool ComparativeValuesExists()
        {
            return this.KeyRatioEngineModel().ComparativeValuesExists();
        }

        /// <summary>
        /// Returns -1 for an index outside 0 to count-1 instead of throwing; the engine model
        /// itself is used without a null check.
        /// </summary>
        public int GetComparativeFileYearFromIndex(int aIndex)
        {
            int Result = -1;
            global::KeyRatioEngineModelUnit.TKeyRatioEngineModel lvEngineModel = this.KeyRatioEngineModel();
            if (aIndex >= 0 && aIndex < lvEngineModel.ComparativeFiles.ModelCount())
            {
                Result = ((global::KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel)(lvEngineModel.ComparativeFiles.GetModel(aIndex))).Year;
            }
            return Result;
        }

        public global::KeyRatioUtilityClassesUnit.TTypeOfComparativeValues GetComparativeFileFirstAvailableType(int aYear)
        {
            return this.KeyRatioEngineModel().GetComparativeFileFirstAvailableType(aYear);
        }

        /// <summary>
        /// Any number of term addresses can be passed; the check itself is done by the terms
        /// collection.
        /// </summary>
        public bool IsThereManualValues([global::System.Runtime.InteropServices.InAttribute] params string[] Terms)
        {
            return this.KeyRatioEngineModel().Terms.IsThereManualValues(Terms);
        }

        /// <summary>
        /// Shows the term selection form over the engine model and returns the form's Execute
        /// result.
        /// </summary>
        public bool SelectTerms(global::Borland.Vcl.TStringList Selections)
        {
            return global::SelectKeyRatioTermsFormUnit.TSelectKeyRatioTermsForm.Execute(this.KeyRatioEngineModel(), Selections);
        }

        /// <summary>
        /// Frames receive the inner ModelManager rather than this wrapper, so they work on the same
        /// model that this manager holds.
        /// </summary>
        public global::Borland.Vcl.TFrame GetKeyRatioFrame(global::System.ComponentModel.Component aOwner, global::Borland.Vcl.TWinControl aParent, global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aOptions)
        {
            return global::KeyRatioFrameClassesUnit.TKeyRatioFrameFactory.CreateFrame(aOwner, aParent, aOptions, this.ModelManager);
        }

        public global::Borland.Vcl.TFrame GetComparativeValueBasicFrame(global::System.ComponentModel.Component aOwner, global::KeyRatioUtilityClassesUnit.TGoToSelectedValues aGoToSelectedValues, global::KeyRatioUtilityClassesUnit.TGetFileNamesToImport aGetFileNameToImport, global::KeyRatioUtilityClassesUnit.TGetSNICode aGetSNICode, global::KeyRatioUtilityClassesUnit.TGenerateStaFiles aGenerateStaFiles)
        {
            return new global::KeyRatioComparativeValuesBasicFrameUnit.TComparativeValuesBasicFrame(aOwner, this.ModelManager, aGoToSelectedValues, aGetFileNameToImport, aGetSNICode, aGenerateStaFiles);
        }

        public global::Borland.Vcl.TFrame GetComparativeValueFrame(global::System.ComponentModel.Component aOwner, global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aOptions, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(-1)] int aDisplayYear, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::KeyRatioUtilityClassesUnit.TTypeOfComparativeValues.tcvCountry)] global::KeyRatioUtilityClassesUnit.TTypeOfComparativeValues aTypeOfComparativeValues)
        {
            return new global::KeyRatioComparativeValuesFrameUnit.TComparativeValuesFrame(aOwner, this.ModelManager, aOptions, aDisplayYear, aTypeOfComparativeValues);
        }

        /// <summary>
        /// Walks every group in the options and every setting in each group, looking up the
        /// setting's term in the engine model. Groups with a null list and unknown terms are
        /// skipped. Result is reassigned for each found term, but both loop conditions test
        /// !Result, so the walk stops at the first selected term. Example: settings for one
        /// unselected term and then one selected term give true.
        /// </summary>
        public bool IsThereAnythingSelectedForKeyRatioReport(global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aOptions)
        {
            bool Result = false;
            int i;
            global::KeyRatioUtilityClassesUnit.TKeyRatioGroup lvGroup;
            int j;
            global::KeyRatioUtilityClassesUnit.TKeyRatioSetting lvSetting;
            global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel lvSelection;
            for (i = 0; i < aOptions.GetListOfKeyRatioGroups().Count && !Result; i++)
            {
                lvGroup = ((global::KeyRatioUtilityClassesUnit.TKeyRatioGroup)(aOptions.GetListOfKeyRatioGroups().get_Items(i)));
                if (lvGroup.KeyRatioList != null)
                {
                    for (j = 0; j < lvGroup.KeyRatioList.Count && !Result; j++)
                    {
                        lvSetting = ((global::KeyRatioUtilityClassesUnit.TKeyRatioSetting)(lvGroup.KeyRatioList.get_Items(j)));
                        lvSelection = ((global::KeyRatioCalculatedValueModelUnit.TKeyRatioCalculatedValueModel)(this.KeyRatioEngineModel().Terms.GetModelWithAddress(lvSetting.Term)));
                        if (lvSelection != null)
                        {
                            Result = lvSelection.Selected;
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Uses the same walk as the key-ratio check, but looks terms up in the comparative file
        /// that matches the options' ComparativeYear and ComparativeType. With no matching file the
        /// answer is false without any walk.
        /// </summary>
        public bool IsThereAnythingSelectedForComparativeValueReport(global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aOptions)
        {
            bool Result = false;
            int i;
            global::KeyRatioUtilityClassesUnit.TKeyRatioGroup lvGroup;
            global::KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel lvComparativeFile = this.KeyRatioEngineModel().ComparativeFiles.FindComparativeFile(aOptions.ComparativeYear, aOptions.ComparativeType);
            if (lvComparativeFile != null)
            {
                int j;
                global::KeyRatioUtilityClassesUnit.TKeyRatioSetting lvSetting;
                global::KeyRatioComparativeValueModelUnit.TKeyRatioComparativeValueModel lvSelection;
                for (i = 0; i < aOptions.GetListOfKeyRatioGroups().Count && !Result; i++)
                {
                    lvGroup = ((global::KeyRatioUtilityClassesUnit.TKeyRatioGroup)(aOptions.GetListOfKeyRatioGroups().get_Items(i)));
                    if (lvGroup.KeyRatioList != null)
                    {
                        for (j = 0; j < lvGroup.KeyRatioList.Count && !Result; j++)
                        {
                            lvSetting = ((global::KeyRatioUtilityClassesUnit.TKeyRatioSetting)(lvGroup.KeyRatioList.get_Items(j)));
                            lvSelection = lvComparativeFile.GetComparativeModel(lvSetting.Term);
                            if (lvSelection != null)
                            {
                                Result = lvSelection.Selected;
                            }
                        }
                    }
                }
            }
            return Result;
        }

        /// <summary>
        /// Builds a print tree through the assigned handler and passes it the inner model manager.
        /// A missing handler throws before any selection is checked. When nothing in the options is
        /// selected the result is null and the handler is not called.
        /// </summary>
        public object GetKeyRatioPrintTree(global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, global::KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] global::Borland.Vcl.TAction aAction)
        {
            object Result;
            if (this.FOnGetKeyRatioPrintTree != null)
            {
                if (this.IsThereAnythingSelectedForKeyRatioReport(aKeyRatioVisualOptions))
                {
                    Result = this.FOnGetKeyRatioPrintTree(aKeyRatioVisualOptions, this.ModelManager, aKeyRatioReportType, aAction);
                }
                else
                {
                    Result = null;
                }
            }
            else
            {
                throw new global::System.Exception("TKeyRatioModelManager.OnGetKeyRatioPrintTree not assigned. No printout possible.");
            }
            return Result;
        }

        /// <summary>
        /// Follows the same pattern as GetKeyRatioPrintTree: it throws with no handler, returns
        /// null with no comparative selection, and otherwise passes the handler's result back.
        /// </summary>
        public object GetComparativeValuesPrintTree(global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, global::KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType)
        {
            object Result;
            if (this.get_OnGetComparativeValuesPrintTree() != null)
            {
                if (this.IsThereAnythingSelectedForComparativeValueReport(aKeyRatioVisualOptions))
                {
                    Result = this.get_OnGetComparativeValuesPrintTree()(aKeyRatioVisualOptions, this.ModelManager, aKeyRatioReportType);
                }
                else
                {
                    Result = null;
                }
            }
            else
            {
                throw new global::System.Exception("TKeyRatioModelManager.GetComparativeValuesPrintTree not assigned. No printout possible.");
            }
            return Result;
        }

        /// <summary>
        /// There is no selection check here; the handler receives only the inner model manager.
        /// </summary>
        public object GetComparativeValuesListPrintTree()
        {
            object Result;
            if (this.get_OnGetComparativeValuesListPrintTree() != null)
            {
                Result = this.get_OnGetComparativeValuesListPrintTree()(this.ModelManager);
            }
            else
            {
                throw new global::System.Exception("TKeyRatioModelManager.GetComparativeValuesListPrintTree not assigned. No printout possible.");
            }
            return Result;
        }

        /// <summary>
        /// Printing is delegated, and an empty handler slot throws instead of returning quietly. By
        /// default ReportBehaviour is rbPrint, one printout is made, and no report document is
        /// passed.
        /// </summary>
        public void PrintKeyRatioReport(global::DataProviderInterfaceUnit.IDataProvider DataProvider, global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, global::KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, string aExportMethods, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::CyveviaSystemTypes.TReportBehaviour.rbPrint)] global::CyveviaSystemTypes.TReportBehaviour ReportBehaviour, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int NoOfPrintOuts, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] object aKeyRatioReportDocument)
        {
            if (this.FOnPrintKeyRatioReport != null)
            {
                this.FOnPrintKeyRatioReport(DataProvider, this.ModelManager, aKeyRatioVisualOptions, aKeyRatioReportType, aExportMethods, ReportBehaviour, NoOfPrintOuts, aKeyRatioReportDocument);
            }
            else
            {
                throw new global::System.Exception("TKeyRatioModelManager.OnPrintKeyRatioReport not assigned. No printout possible.");
            }
        }

        /// <summary>
        /// Follows the same pattern and defaults as PrintKeyRatioReport, using the comparative
        /// report handler.
        /// </summary>
        public void PrintComparativeReport(global::DataProviderInterfaceUnit.IDataProvider DataProvider, global::KeyRatioUtilityClassesUnit.TKeyRatioVisualOptions aKeyRatioVisualOptions, global::KeyRatioUtilityClassesUnit.TKeyRatioReportType aKeyRatioReportType, string aExportMethods, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::CyveviaSystemTypes.TReportBehaviour.rbPrint)] global::CyveviaSystemTypes.TReportBehaviour ReportBehaviour, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int NoOfPrintOuts, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] object aKeyRatioReportDocument)
        {
            if (this.get_OnPrintComparativeReport() != null)
            {
                this.get_OnPrintComparativeReport()(DataProvider, this.ModelManager, aKeyRatioVisualOptions, aKeyRatioReportType, aExportMethods, ReportBehaviour, NoOfPrintOuts, aKeyRatioReportDocument);
            }
            else
            {
                throw new global::System.Exception("TKeyRatioModelManager.OnPrintComparativeReport not assigned. No printout possible.");
            }
        }

        /// <summary>
        /// This list report takes no visual options or report type, so the handler gets only the
        /// provider, the model manager and the output settings.
        /// </summary>
        public void PrintComparativeListReport(global::DataProviderInterfaceUnit.IDataProvider DataProvider, string aExportMethods, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(global::CyveviaSystemTypes.TReportBehaviour.rbPrint)] global::CyveviaSystemTypes.TReportBehaviour ReportBehaviour, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(1)] int NoOfPrintOuts, [global::System.Runtime.InteropServices.DefaultParameterValueAttribute(null)] object aKeyRatioReportDocument)
        {
            if (this.get_OnPrintComparativeListReport() != null)
            {
                this.get_OnPrintComparativeListReport()(DataProvider, this.ModelManager, aExportMethods, ReportBehaviour, NoOfPrintOuts, aKeyRatioReportDocument);
            }
            else
            {
                throw new global::System.Exception("TKeyRatioModelManager.OnPrintComparativeListReport not assigned. No printout possible.");
            }
        }

        /// <summary>
        /// Forwards to the engine model with no null check.
        /// </summary>
        public void ShowHelp(string aTerm)
        {
            this.KeyRatioEngineModel().ShowHelp(aTerm);
        }

        /// <summary>
        /// A temporary conversion manager runs the tag conversion on the inner model manager and is
        /// freed in finally, even if the conversion throws.
        /// </summary>
        public void ConvertTag(string FileName, string TagName)
        {
            global::MvConversionUnit.TConversionManager lvManager = new global::MvConversionUnit.TConversionManager(null);
            try
            {
                lvManager.ConvertTag(this.ModelManager, FileName, TagName);
            }
            finally
            {
                lvManager.Free();
            }
        }

        /// <summary>
        /// Writes the model to KeyRatioModelManagerDebugfile.xml, which is joined directly onto
        /// ProgramPath. The first SaveToStream argument here is the current date and time text,
        /// where normal saving passes '1'. The file stream is freed in finally.
        /// </summary>
        public void DumpKeyRatioModelToFile(string ProgramPath)
        {
            global::Borland.Vcl.TFileStream S = new global::Borland.Vcl.TFileStream(ProgramPath + "KeyRatioModelManagerDebugfile.xml", 65535);
            try
            {
                this.ModelManager.SaveToStream(global::Borland.Vcl.Units.SysUtils.DateToStr(global::Borland.Vcl.Units.SysUtils.Date()) + "  " + global::Borland.Vcl.Units.SysUtils.TimeToStr(global::Borland.Vcl.Units.SysUtils.Time()), S, null);
            }
            finally
            {
                S.Free();
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::DataModelTypes.TModelManagerState State
        {
            get
            {
                return this.GetState();
            }
            set
            {
                this.SetState(value);
            }
        }

        /// <summary>
        /// Defaults to the executable's folder. Changing it before LoadDefaultKeyRatio makes the
        /// default archive be read from another directory.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string PathToDefaultFile
        {
            get
            {
                return this.FPathToDefaultFile;
            }
            set
            {
                this.FPathToDefaultFile = value;
            }
        }

        /// <summary>
        /// Read-only; LoadDefaultKeyRatio sets the name it uses on each call.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string DefaultFileName
        {
            get
            {
                return this.FDefaultFileName;
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool AnythingChanged
        {
            get
            {
                return this.GetAnythingChanged();
            }
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetAnythingChanged(value);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string SNICode
        {
            get
            {
                return this.GetSNICode();
            }
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetSNICode(value);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool UseAverageFormula
        {
            get
            {
                return this.GetUseAverageFormula();
            }
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetUseAverageFormula(value);
            }
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool FuncSplit
        {
            get
            {
                return this.GetFuncSplit();
            }
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetFuncSplit(value);
            }
        }

        /// <summary>
        /// The manager owns this instance: it is created in the constructor and freed by Dispose.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public global::KeyRatioCalculatedValueModelUnit.TKRModelManager ModelManager
        {
            get
            {
                return this.FModelManager;
            }
        }

        /// <summary>
        /// The getter reports whether the nesting counter is at 0, and the setter nests as
        /// described in SetCalculateOn.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public bool CalculateOn
        {
            get
            {
                return this.GetCalculateOn();
            }
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetCalculateOn(value);
            }
        }

        /// <summary>
        /// The setter also pushes the value into the current model when one exists.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public string DefaultTerms
        {
            get
            {
                return this.FDefaultTerms;
            }
            [param: global::System.Runtime.InteropServices.InAttribute()]
            set
            {
                this.SetDefaultTerms(value);
            }
        }

        /// <summary>
        /// The handler accessors lock on this instance through MethodImplOptions.Synchronized.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetKeyRatioPrintTree get_OnGetKeyRatioPrintTree()
        {
            return this.FOnGetKeyRatioPrintTree;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetKeyRatioPrintTree(TGetKeyRatioPrintTree Value)
        {
            this.FOnGetKeyRatioPrintTree = Value;
        }

        /// <summary>
        /// The event syntax sits over a single handler slot. Adding replaces any previous handler
        /// instead of combining with it. Removing clears the slot only when the given handler is
        /// the one stored, so removing a stale handler leaves the current one in place. The other
        /// print events below follow the same rules.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public event TGetKeyRatioPrintTree OnGetKeyRatioPrintTree
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnGetKeyRatioPrintTree(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnGetKeyRatioPrintTree() == value)
                {
                    this.set_OnGetKeyRatioPrintTree(null);
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetComparativeValuesPrintTree get_OnGetComparativeValuesPrintTree()
        {
            return this.FOnGetComparativeValuesPrintTree;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetComparativeValuesPrintTree(TGetComparativeValuesPrintTree Value)
        {
            this.FOnGetComparativeValuesPrintTree = Value;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public event TGetComparativeValuesPrintTree OnGetComparativeValuesPrintTree
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnGetComparativeValuesPrintTree(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnGetComparativeValuesPrintTree() == value)
                {
                    this.set_OnGetComparativeValuesPrintTree(null);
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetComparativeValuesListPrintTree get_OnGetComparativeValuesListPrintTree()
        {
            return this.FOnGetComparativeValuesListPrintTree;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetComparativeValuesListPrintTree(TGetComparativeValuesListPrintTree Value)
        {
            this.FOnGetComparativeValuesListPrintTree = Value;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public event TGetComparativeValuesListPrintTree OnGetComparativeValuesListPrintTree
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnGetComparativeValuesListPrintTree(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnGetComparativeValuesListPrintTree() == value)
                {
                    this.set_OnGetComparativeValuesListPrintTree(null);
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TPrintKeyRatioReport get_OnPrintKeyRatioReport()
        {
            return this.FOnPrintKeyRatioReport;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPrintKeyRatioReport(TPrintKeyRatioReport Value)
        {
            this.FOnPrintKeyRatioReport = Value;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public event TPrintKeyRatioReport OnPrintKeyRatioReport
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnPrintKeyRatioReport(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnPrintKeyRatioReport() == value)
                {
                    this.set_OnPrintKeyRatioReport(null);
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TPrintComparativeReport get_OnPrintComparativeReport()
        {
            return this.FOnPrintComparativeReport;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPrintComparativeReport(TPrintComparativeReport Value)
        {
            this.FOnPrintComparativeReport = Value;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public event TPrintComparativeReport OnPrintComparativeReport
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnPrintComparativeReport(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnPrintComparativeReport() == value)
                {
                    this.set_OnPrintComparativeReport(null);
                }
            }
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TPrintComparativeListReport get_OnPrintComparativeListReport()
        {
            return this.FOnPrintComparativeListReport;
        }

        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPrintComparativeListReport(TPrintComparativeListReport Value)
        {
            this.FOnPrintComparativeListReport = Value;
        }

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public event TPrintComparativeListReport OnPrintComparativeListReport
        {
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnPrintComparativeListReport(value);
            }
            [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (this.get_OnPrintComparativeListReport() == value)
                {
                    this.set_OnPrintComparativeListReport(null);
                }
            }
        }

        /// <summary>
        /// Frees this instance through the Delphi object helper.
        /// </summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public global::Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These class-level queries take the metaclass instance as Self and forward it to
        /// TObjectHelper.
        /// </summary>
        [global::Borland.Delphi.TMethod(4u)]
        public static string ClassName(TKeyRatioModelManager.TKeyRatioModelManagerMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool ClassNameIs(TKeyRatioModelManager.TKeyRatioModelManagerMeta Self, [global::System.Runtime.InteropServices.InAttribute] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [global::Borland.Delphi.TMethod(4u)]
        [return: global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.__na21253d601aa31a4612b438b))]
        public static global::Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TKeyRatioModelManager.TKeyRatioModelManagerMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Type ClassInfo(TKeyRatioModelManager.TKeyRatioModelManagerMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static bool InheritsFrom(TKeyRatioModelManager.TKeyRatioModelManagerMeta Self, global::Borland.Delphi.__na21253d601aa31a4612b438b AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static global::System.Reflection.MemberInfo MethodAddress(TKeyRatioModelManager.TKeyRatioModelManagerMeta Self, [global::System.Runtime.InteropServices.InAttribute] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [global::Borland.Delphi.TMethod(4u)]
        public static string MethodName(TKeyRatioModelManager.TKeyRatioModelManagerMeta Self, global::System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// The instance-level helpers pass this object to TObjectHelper.
        /// </summary>
        public object FieldAddress([global::System.Runtime.InteropServices.InAttribute] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        [global::System.CLSCompliant(false)]
        [global::System.Runtime.InteropServices.ComVisible(false)]
        public partial class TKeyRatioModelManagerMeta : global::Borland.Delphi.__na21253d601aa31a4612b438b
        {
            /// <summary>
            /// Stores the type handle of TKeyRatioModelManager in FInstanceTypeHandle.
            /// </summary>
            public TKeyRatioModelManagerMeta()
            {
                this.FInstanceTypeHandle = typeof(global::KeyRatioModelManagerClassUnit.TKeyRatioModelManager).TypeHandle;
            }

            /// <summary>
            /// Assigns a new metaclass instance to fb, then forces the static constructor of
            /// TKeyRatioModelManager to run.
            /// </summary>
            static TKeyRatioModelManagerMeta()
            {
                global::KeyRatioModelManagerClassUnit.TKeyRatioModelManager.TKeyRatioModelManagerMeta.fb = new global::KeyRatioModelManagerClassUnit.TKeyRatioModelManager.TKeyRatioModelManagerMeta();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioModelManagerClassUnit.TKeyRatioModelManager).TypeHandle);
            }

            /// <summary>
            /// Lets code that holds only the metaclass create a manager through the parameterless
            /// constructor.
            /// </summary>
            public virtual object CreateInstance()
            {
                return new global::KeyRatioModelManagerClassUnit.TKeyRatioModelManager();
            }
        }

        /// <summary>
        /// Forces the unit's static initialization to run before this class is used.
        /// </summary>
        static TKeyRatioModelManager()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::KeyRatioModelManagerClassUnit.Units.KeyRatioModelManagerClassUnit).TypeHandle);
        }

        /// <summary>
        /// Extracts one archive entry into a memory stream and parses it as a key ratio default
        /// document. The stream is freed in finally whether or not parsing succeeds. The result can
        /// be null, which LoadDefaultKeyRatio checks for before using it.
        /// </summary>
        private static global::KeyRatioXml.IXMLKeyRatioDefaultType LoadKeyRatioDefaultFromZip(string FileName, global::CYVEVIAZipFileUnit.IZipFile ZipFile)
        {
            global::KeyRatioXml.IXMLKeyRatioDefaultType Result = null;
            {
                global::Borland.Vcl.TStream Stream;
                Stream = new global::Borland.Vcl.TMemoryStream();
                try
                {
                    ZipFile.UnZip(Stream, FileName);
                    // Rewinds to 0 so that parsing reads the extracted data from its start rather
                    // than from wherever writing stopped.
                    Stream.Position = 0;
                    Result = global::KeyRatioXml.Units.KeyRatioXml.LoadKeyRatioDefault(Stream);
                }
                finally
                {
                    Stream.Free();
                }
            }
            return Result;
        }
    }
}
