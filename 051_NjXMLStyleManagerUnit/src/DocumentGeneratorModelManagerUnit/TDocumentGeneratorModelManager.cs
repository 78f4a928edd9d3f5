/*
 * Manages the document generator models of one storage unit. It finds, inserts and deletes them by
 * integer identifier, and pairs each one with a word processor model through an attribute carrying
 * the same identifier. Writing goes through IStorageWriteEntry, where WriteChildren saves all
 * views and then adds each model the settings allow; reading goes through the nested TReadEntry,
 * which reads the children, restores the sum-address flag, then repairs template file paths with
 * UpdateModelsMetadata. Init registers DGDStyleEvent with the style manager, so views are saved
 * before styles are shown and documents are reloaded afterwards; FreeInterface removes that
 * observer. FSettings is created in the constructor and freed in Dispose.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using DGDStreamUnit;
using Borland.Vcl.Units;
using StorageTypes;
using DocumentGeneratorModelUnit;
using DocumentGeneratorViewOptionsUnit;
using WordProcessorModelUnit;
using WordProcessorModelManagerUnit;
using WordProcessorAttributes;
using WordProcessorTypes;
using DataModelTypes;
using PelviZo;
using CYVEVIAEventUnit;
using TorvaVio;
using DocumentGeneratorTypes;
using NorteTo;
using ScreenCursorStackUnit;
using DocumentGeneratorStrings;
using DocumentGeneratorViewFactoryUnit;
using TemplateMetadataUnit;
using TemplateManagerUnit;
using StorageXmlIndexUnit;
using DocumentGeneratorModelManagerSettingsUnit;
using NjXMLStyleManagerUnit;
using DGDStyleModelManagerUnit;

namespace DocumentGeneratorModelManagerUnit
{
    [TUnitName("DocumentGeneratorModelManagerUnit")]
    public partial class TDocumentGeneratorModelManager: TMEPModelManager, IStorageWriteEntry
    {
        /// <summary>
        /// Value returned by GetEntryType, identifying this manager's entry when storage is
        /// written.
        /// </summary>
        internal const string StorageId = "DocumentGeneratorModelManager";
        internal TDocumentGeneratorModelManagerSettings FSettings;

        /// <summary>
        /// Observer registered in Init. Saving before styles are shown puts pending view edits into
        /// the models, and reloading afterwards lets documents pick up changed styles; any other
        /// command is ignored.
        /// </summary>
        internal void DGDStyleEvent(TNjXMLStyleManager Sender, TDGDStyleCommand Command, object Data)
        {
            switch (Command)
            {
                case TDGDStyleCommand.dscBeforeShowStyles:
                    SaveAllViews();
                    break;
                case TDGDStyleCommand.dscAfterShowStyles:
                    ReloadDocuments();
                    break;
            }
        }

        /// <summary>
        /// Repairs each model's template file path. If the file's directory does not occur in the
        /// current template paths, or the file is gone, it searches those paths for templates with
        /// the same extension, type and kind. It matches first by the model's template name, then
        /// by its based-on name, and points the metadata at the found file. If neither name is
        /// found it throws, which stops the loop, so later models are not updated.
        /// </summary>
        internal void UpdateModelsMetadata()
        {
            TObjectList MetaDatalist = new TObjectList();
            TTemplateMetadata MetaData;
            String SubDir, DocumentSubPath;
            try
            {
                // Both paths are uppercased so the AnsiPos containment test below ignores case.
                String DocumentPath = SysUtils.AnsiUpperCaseFileName(Settings.DoOnGetTemplatePaths());
                for (int Index = 0; Index <= ModelsCount - 1; ++Index)
                {
                    MetaData = this[Index].TemplateMetaData;
                    if (MetaData == null)
                        continue;
                    DocumentSubPath = SysUtils.AnsiUpperCaseFileName(SysUtils.ExtractFilePath(MetaData.Filename));
                    // AnsiPos is nonzero when the model's directory appears anywhere within the
                    // template path string; such a model whose file exists keeps its current path.
                    if (SysUtils.AnsiPos(DocumentSubPath, DocumentPath) != 0 && SysUtils.FileExists(MetaData.Filename))
                        continue;
                    // Cleared for each model so templates found for an earlier model cannot
                    // satisfy this model's name lookup.
                    MetaDatalist.Clear();
                    // Despite its name, SubDir holds the file extension; for a file ending in
                    // ".ext" the search mask becomes "*.ext".
                    SubDir = SysUtils.ExtractFileExt(MetaData.Filename);
                    TTemplateManager.GetTemplateList(TTemplateManager.MetaTTemplateManager.Instance, DocumentPath, "*" + SubDir, MetaData.TemplateType, "", MetaData.Kind, MetaDatalist, "");
                    TTemplateMetadata TempMetaData = GetMetaDataWithName(MetaDatalist, MetaData.Name);
                    if (TempMetaData == null)
                    {
                        TempMetaData = GetMetaDataWithName(MetaDatalist, MetaData.BasedOnName);
                    }
                    if (TempMetaData != null)
                    {
                        this[Index].TemplateMetaData.SetFileName(TempMetaData.Filename);
                        continue;
                    }
                    else
                    {
                        // The exception escapes the loop, but the finally block still frees the
                        // list.
                        throw ExceptionHelper.CreateFmt(typeof(Exception), "Can not find document template %0:s, based on %1:s", new object[] { MetaData.Description, MetaData.BasedOnName });
                    }
                }
            }
            finally
            {
                MetaDatalist.Free();
            }
        }

        /// <summary>
        /// Linear scan returning the first entry whose Name equals the given name under C# ordinal,
        /// case-sensitive string equality; returns null if none match or the list is empty.
        /// </summary>
        private static TTemplateMetadata GetMetaDataWithName(TObjectList MetaDatalist, String Name)
        {
            TTemplateMetadata MetaData;
            for (int Index = 0; Index <= MetaDatalist.Count - 1; ++Index)
            {
                MetaData = (TTemplateMetadata)MetaDatalist[Index];
                if (MetaData.Name == Name)
                {
                    return MetaData;
                }
            }
            return null;
        }

        internal TDocumentGeneratorModel Get_DocumentGeneratorModel(int Index)
        {
            // Cast of the base collection's entry; all models are added by InsertModel as
            // TDocumentGeneratorModel.
            return (TDocumentGeneratorModel)base[Index];
        }

        internal string GetDescription()
        {
            return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings), "DocumentGeneratorStrings:DgdManagerStorageDescription");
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
        /// Views are saved first so the written models hold the current editor contents;
        /// Settings.DoOnOkToWrite decides per model whether it is added as a child entry.
        /// </summary>
        internal void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
        {
            SaveAllViews();
            for (int Index = 0; Index <= ModelsCount - 1; ++Index)
            {
                if (Settings.DoOnOkToWrite(this[Index]))
                {
                    aWriteManager.AddEntry(this[Index], aParentEntry);
                }
            }
        }

        void IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        /// <summary>
        /// WriteFirst and WriteNext return null, so this entry contributes no stream of its own,
        /// only index attributes and child entries.
        /// </summary>
        internal TStream WriteFirst(TWriteSettings aSettings)
        {
            return default(TStream);
        }

        TStream IStorageWriteEntry.WriteFirst(TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }

        internal TStream WriteNext(TWriteSettings aSettings)
        {
            return default(TStream);
        }

        TStream IStorageWriteEntry.WriteNext(TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }

        /// <summary>
        /// The attribute is written only when the flag is set; TReadEntry tests only its presence,
        /// so the '1' value itself is never read back.
        /// </summary>
        internal virtual void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
            if (FSettings.UseSumFieldAddress)
            {
                aNode.SetAttribute("use-sum-address", '1');
            }
        }

        void IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }

        protected internal override IMEPView CreateView(Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView)
        {
            return TDocumentGeneratorViewFactory.CreateView(Model, ((TDocumentGeneratorViewOptions)Options), CurrentView, AOwner);
        }

        /// <summary>
        /// Order matters: base initialization first, then the initializator fills FSettings, then
        /// the style observer is attached to the style manager obtained from this storage unit.
        /// </summary>
        protected internal override void Init(IMEPModelManagerInitializator ModelManagerInitializator)
        {
            base.Init(ModelManagerInitializator);

            ModelManagerInitializator.InitModelManager(FSettings);

            TDGDStyleModelManager.GetStyleManager(StorageUnit).AddObserver(DGDStyleEvent);
        }

        /// <summary>
        /// The observer is removed only while a style model manager is still present in the storage
        /// unit.
        /// </summary>
        protected internal override TFreeState FreeInterface()
        {
            if (StorageUnit.FindModelManager(typeof(TDGDStyleModelManager)) != null)
            {
                TDGDStyleModelManager.GetStyleManager(StorageUnit).RemoveObserver(DGDStyleEvent);
            }
            return base.FreeInterface();
        }

        public TDocumentGeneratorModelManager(): base()
        {
            FSettings = new TDocumentGeneratorModelManagerSettings();
        }

        public override void Dispose()
        {
            // The Disposed_ guard makes repeated Dispose calls do nothing after the first.
            if (!Disposed_)
            {
                FSettings.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        public TDocumentGeneratorModel FindModel(int aIdentifier)
        {
            for (int i = 0; i <= ModelsCount - 1; ++i)
            {
                if (this[i].Identifier == aIdentifier)
                {
                    return this[i];
                }
            }
            return null;
        }

        /// <summary>
        /// Idempotent: an existing identifier returns the existing model, and DoOnModelCreated
        /// fires only for a newly created one.
        /// </summary>
        public TDocumentGeneratorModel InsertModel(int aIdentifier, string aDocumentKindsIncluded = "")
        {
            var result = FindModel(aIdentifier);
            if (result == null)
            {
                result = new TDocumentGeneratorModel(this, aIdentifier, aDocumentKindsIncluded);
                AddModel(result);
                FSettings.DoOnModelCreated(result);
            }
            return result;
        }

        /// <summary>
        /// For a known identifier, the view is closed through an event before the model is removed,
        /// and then the settings are told the storage unit id and model identifier; an unknown
        /// identifier does nothing.
        /// </summary>
        public void DeleteModel(int aIdentifier)
        {
            var Model = FindModel(aIdentifier);
            if (Model != null)
            {
                CloseView(Model);
                DeleteModel(Model);
                FSettings.DoOnModelDeleted(StorageUnit.Id, aIdentifier);
            }
        }

        public void DeleteAllModels()
        {
            // Runs from the last index down, because each deletion shifts later models to lower
            // indices.
            for (int i = (ModelsCount - 1); i >= 0 ; i--)
            {
               DeleteModel(this[i].Identifier);
            }
        }

        /// <summary>
        /// Returns null when the word processor model has no document generator attribute or when
        /// no model here has that identifier.
        /// </summary>
        public TDocumentGeneratorModel FindModel(TWordProcessorModel WpModel)
        {
            TDocumentGeneratorWordProcessorAttribute Attribute;
            Attribute = TDocumentGeneratorWordProcessorAttribute.GetInstance(WpModel);
            if (Attribute != null)
                return FindModel(Attribute.Identifier);
            return null;
        }

        /// <summary>
        /// Scans word processor models from last to first for one whose attribute identifier equals
        /// the model's identifier. If none matches and AutoCreate is set, it takes the lowest
        /// unused word processor identifier, inserts a model there and tags it; for example, with
        /// existing identifiers 0, 1 and 3 it picks 2. If there is no word processor manager, the
        /// result is null.
        /// </summary>
        public TWordProcessorModel GetWpModel(TDocumentGeneratorModel Model, Boolean AutoCreate = true)
        {
            TWordProcessorModel result = default(TWordProcessorModel);
            TWordProcessorModelManager WpManager;
            int i;
            TDocumentGeneratorWordProcessorAttribute Attribute;
            IWordProcessorAttribute TempWpAttribute;
            WpManager = (TWordProcessorModelManager)StorageUnit.FindModelManager(typeof(TWordProcessorModelManager));
            if (WpManager != null)
            {
                for (i = WpManager.ModelsCount - 1; i >= 0; --i)
                {
                    // The attribute is looked up by this fixed key string and may be absent on a
                    // given model.
                    TempWpAttribute = WpManager[i].GetAttribute("{0A30AA8D-7B3A-49BF-977D-266BA1245199}");
                    if (TempWpAttribute != null)
                    {
                        Attribute = (TDocumentGeneratorWordProcessorAttribute)TempWpAttribute.GetInstance();
                        if (Attribute != null)
                        {
                            if (Attribute.Identifier == Model.Identifier)
                            {
                                return WpManager[i];
                            }
                        }
                    }
                }
                if (AutoCreate)
                {
                    // Empty loop body: counts up from 0 until FindModel returns null, leaving i at
                    // the first free identifier.
                    for (i = 0; WpManager.FindModel(i) != null; ++i)
                    {
                    }
                    result = WpManager.InsertModel(i);
                    result.Attributes.Add(new TDocumentGeneratorWordProcessorAttribute(Model.Identifier));
                }
                else result = null;
            }
            return result;
        }

        /// <summary>
        /// Nothing is deleted while the word processor manager is reading, and AutoCreate false
        /// keeps GetWpModel from creating a model only to delete it.
        /// </summary>
        public void DeleteWpModel(TDocumentGeneratorModel Model)
        {
            TWordProcessorModelManager WpManager;
            WpManager = (TWordProcessorModelManager)StorageUnit.FindModelManager(typeof(TWordProcessorModelManager));
            if (WpManager != null && (WpManager.State & DataModelTypes.TModelManagerState.mmsReading) == 0)
            {
                var WpModel = GetWpModel(Model, false);
                if (WpModel != null)
                {
                    WpManager.DeleteModel(WpModel.Identifier);
                }
            }
        }

        public void CloseView(TDocumentGeneratorModel Model)
        {
            // The view is closed indirectly by firing a global event that carries the model.
            TMEPEventManager.GetInstance().FireEvent(TMEPEvent.meDeleteCYVEVIAView, Model);
        }

        public void SaveAllViews()
        {
            // The hourglass is popped in finally so the cursor is restored even if a SaveView
            // throws; such an exception leaves later models unsaved.
            TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
            try
            {
                for (int i = 0; i <= ModelsCount - 1; ++i)
                {
                    this[i].SaveView();
                }
            }
            finally
            {
                TScreenCursorStack.PopScreenCursor();
            }
        }

        public void ReloadDocuments()
        {
            TScreenCursorStack.PushScreenCursor(TCursor.crHourGlass);
            try
            {
                for (int i = 0; i <= ModelsCount - 1; ++i)
                {
                    this[i].ReloadDocument();
                }
            }
            finally
            {
                TScreenCursorStack.PopScreenCursor();
            }
        }

        public TDocumentGeneratorModel FindModelWithDGDStream(TDGDStream DGDStream)
        {
            TDocumentGeneratorModel Model;
            for (int Index = 0; Index <= ModelsCount - 1; ++Index)
            {
                Model = this[Index];
                if (Model.HasDGDStream(DGDStream))
                {
                    return Model;
                }
            }
            return null;
        }

        /// <summary>
        /// Matches DgdFileName case-insensitively and returns the stream of the first matching
        /// model, or null.
        /// </summary>
        public TDGDStream FindDGDStream(String FileName)
        {
            for (int Index = 0; Index <= ModelsCount - 1; ++Index)
            {
                if (SysUtils.AnsiSameText(FileName, this[Index].DgdFileName))
                {
                    return this[Index].DGDStream;
                }
            }
            return null;
        }

        public IExternalGroupSettings GetExternalGroupSettings(TDocumentGeneratorModel Model, String Address)
        {
            // Delegates to the settings, which decide the group settings for the model and
            // address.
            return Settings.DoGetExternalGroupSettings(Model, Address);
        }

        [IndexerName("Models")]
        [Browsable(false)]
        public TDocumentGeneratorModel this[int Index]
        {
            get
            {
                return Get_DocumentGeneratorModel(Index);
            }
        }

        [Browsable(false)]
        public TDocumentGeneratorModelManagerSettings Settings
        {
            get
            {
                return FSettings;
            }
        }

        internal partial class TReadEntry : TStorageReadEntry
        {
            internal Boolean FUseSumFieldAddress;

            protected internal override void ReadFromIndex(IXMLNode aNode)
            {
                // Presence of the attribute alone sets the flag, whatever its value.
                FUseSumFieldAddress = aNode.HasAttribute("use-sum-address");
            }

            /// <summary>
            /// aInfo is either a storage unit, from which this manager type is inserted or
            /// obtained, or the manager itself. Children are read before the flag is stored and
            /// metadata is updated, so UpdateModelsMetadata sees every loaded model. It always
            /// returns true, but exceptions from UpdateModelsMetadata propagate.
            /// </summary>
            public override Boolean ReadChildren(IReadManager aReadManager, object aInfo)
            {
                int Index;
                TDocumentGeneratorModelManager Manager;
                if (aInfo is TMEPStorageUnit)
                    Manager = (TDocumentGeneratorModelManager)((TMEPStorageUnit)(aInfo)).InsertModelManager(typeof(TDocumentGeneratorModelManager));
                else
                    Manager = (TDocumentGeneratorModelManager)(aInfo);
                for (Index = 0; Index <= ChildCount - 1; ++Index)
                {
                    aReadManager.ReadEntry(this[Index], Manager);
                }
                Manager.Settings.UseSumFieldAddress = FUseSumFieldAddress;
                Manager.UpdateModelsMetadata();
                return true;
            }

            public TReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData): base(aIndexNode, MetaData) { }
        }

        /// <summary>
        /// Factory used to create this model manager; each call returns a new instance.
        /// </summary>
        internal class TCreator : IMEPModelManagerCreator
        {
            internal IMEPModelManager CreateModelManager()
            {
                return new TDocumentGeneratorModelManager();
            }

            IMEPModelManager IMEPModelManagerCreator.CreateModelManager()
            {
                return this.CreateModelManager(); ;
            }
        }
    }
}
