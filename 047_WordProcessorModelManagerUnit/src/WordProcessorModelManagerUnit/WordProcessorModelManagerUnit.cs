/*
 * Manages word processor models and writes them out as the child entries of its own storage entry.
 * Models live in the base manager's list and are reached by position through the Models indexer or
 * by identifier through FindModel. InsertModel and DeleteModel use FindModel to keep one model per
 * identifier. Writing calls SaveAllViews before WriteChildren hands the models that the settings
 * accept to the write manager; the manager itself writes no stream or index data. Views are built
 * by the TWpViewFactory registry, and the owned settings object is told when models are created or
 * deleted.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;

namespace WordProcessorModelManagerUnit
{
    namespace Units
    {
        public partial class WordProcessorModelManagerUnit
        {
        }
    }

    [Borland.Delphi.TUnitNameAttribute("WordProcessorModelManagerUnit")]
    public partial class TWordProcessorModelManager : TorvaVio.TMEPModelManager, StorageTypes.IStorageWriteEntry
    {
        /// <summary>
        /// Owned list exposed through OldAttributeStreams. It is created in the constructor and
        /// freed in Dispose, and nothing in this class adds to it.
        /// </summary>
        internal Borland.Vcl.TObjectList FOldAttributeStreams;

        internal WordProcessorModelUnit.TWordProcessorModel Get_WordProcessorModel(int Index)
        {
            // The cast throws an InvalidCastException if the base list holds an item that is not a
            // TWordProcessorModel.
            return (WordProcessorModelUnit.TWordProcessorModel)base[Index];
        }

        /// <summary>
        /// Owned settings object: WriteChildren uses it as the write filter, and it receives the
        /// model created and deleted notifications. It is freed in Dispose.
        /// </summary>
        internal WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings FSettings;

        internal string GetDescription()
        {
            String result;
            // The description is loaded from a resource string of WordProcessorStrings rather than
            // held in code.
            result = Borland.Delphi.Units.System.LoadResString(typeof(WordProcessorStrings.Units.WordProcessorStrings), "WordProcessorStrings:WpManagerStorageDescription");
            return result;
        }
        string StorageTypes.IStorageWriteEntry.GetDescription() { return this.GetDescription(); }

        internal string GetEntryType()
        {
            String result;
            result = "WordProcessorModelManager";
            return result;
        }

        string StorageTypes.IStorageWriteEntry.GetEntryType() { return this.GetEntryType(); }

        internal bool OkToWrite()
        {
            // Always true, so the manager entry itself is always written; filtering happens per
            // model in WriteChildren.
            return true;
        }
        bool StorageTypes.IStorageWriteEntry.OkToWrite() { return this.OkToWrite(); }


        internal void WriteChildren(StorageTypes.IWriteManager aWriteManager, [In] StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
            int i;
            int last;
            int first;

            // Each model's view is saved before any model is handed to the write manager.
            SaveAllViews();

            first = 0;
            // The loop bound is read once. With 3 models, last becomes 3 after the increment and
            // indices 0, 1 and 2 are visited. With no models, last is -1 and the loop is skipped.
            // The other loops in this class use the same pattern.
            last = this.ModelsCount - 1;
            i = first;
            if (last >= first)
            {
                last = last + 1;
                do
                {
                    // Only models the settings accept are added, each as a child of aParentEntry;
                    // aSettings is not used.
                    if (Settings.DoOnOkToWrite(this[i]))
                    {
                        aWriteManager.AddEntry(this[i], aParentEntry);
                    }
                    i = i + 1;
                }
                while (!(i == last));
            }
        }

        void StorageTypes.IStorageWriteEntry.WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        internal Borland.Vcl.TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
        {
            // Both stream calls return null, so the manager entry carries no data stream of its
            // own, only its child entries.
            return null;
        }
        Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteFirst(StorageTypes.TWriteSettings aSettings) { return this.WriteFirst(aSettings); }

        internal Borland.Vcl.TStream WriteNext(StorageTypes.TWriteSettings aSettings)
        {
            return null;
        }
        Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteNext(StorageTypes.TWriteSettings aSettings) { return this.WriteNext(aSettings); }

        internal void WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
        {
        }
        void StorageTypes.IStorageWriteEntry.WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings) { this.WriteToIndex(aNode, aSettings); }

        protected internal override DataModelTypes.IMEPView CreateView(System.ComponentModel.Component AOwner, DataModelTypes.IMEPModel Model, Object Options, DataModelTypes.IMEPView CurrentView)
        {
            // AOwner is not passed on; the factory returns the view from the first registered
            // creator that accepts the model.
            return WpViewFactoryUnit.TWpViewFactory.CreateView(Model, Options, CurrentView);
        }

        protected internal override DataModelTypes.IMEPView CreateWpfView(DataModelTypes.IMEPModel Model, Object Options)
        {
            // Uses the same factory as CreateView, with no current view to pass.
            return WpViewFactoryUnit.TWpViewFactory.CreateView(Model, Options, null);
        }

        protected internal override void Init(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
        {
            // Base initialisation runs before the initializator receives the settings object.
            base.Init(ModelManagerInitializator);
            ModelManagerInitializator.InitModelManager(FSettings);
        }

        protected internal override DataModelTypes.TFreeState FreeInterface()
        {
            return base.FreeInterface();
        }

        public TWordProcessorModelManager()
        {
            FSettings = new WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings();
            FOldAttributeStreams = new Borland.Vcl.TObjectList();
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                // Owned objects are freed before the base manager is disposed, and the flag keeps
                // a repeated call from freeing them twice.
                FOldAttributeStreams.Free();
                FSettings.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }

        public WordProcessorModelUnit.TWordProcessorModel FindModel(int aIdentifier)
        {
            WordProcessorModelUnit.TWordProcessorModel result = null;
            int i;
            int last;
            int first;

            first = 0;
            last = this.ModelsCount - 1;
            i = first;
            if (last >= first)
            {
                last = last + 1;
                do
                {
                    // Returns the first model with this identifier, or null if none matches or the
                    // manager is empty.
                    if (this[i].Identifier == aIdentifier)
                    {
                        result = this[i];
                        break;
                    }
                    i = i + 1;
                }
                while (!(i == last));
            }
            return result;
        }

        public void FindModelsWithAttribute(Borland.Vcl.TList List, [In] string AttributeId)
        {
            int i;
            int last;
            int first;

            first = 0;
            last = this.ModelsCount - 1;
            i = first;
            if (last >= first)
            {
                last = last + 1;
                do
                {
                    // Matching models are appended to the caller's list, which is not cleared
                    // first, so items already in it remain.
                    if (!(this[i].GetAttribute(AttributeId) == null))
                    {
                        List.Add(this[i]);
                    }
                    i = i + 1;
                }
                while (!(i == last));
            }
        }

        public WordProcessorModelUnit.TWordProcessorModel InsertModel(int aIdentifier)
        {
            WordProcessorModelUnit.TWordProcessorModel result;

            // A duplicate identifier returns the existing model, and the created notification is
            // raised only for a model created here.
            result = FindModel(aIdentifier);
            if (result == null)
            {
                result = new WordProcessorModelUnit.TWordProcessorModel(this, aIdentifier);
                AddModel(result);
                FSettings.DoOnModelCreated(result);
            }
            return result;
        }

        public void DeleteModel(int aIdentifier)
        {
            WordProcessorModelUnit.TWordProcessorModel tempModel;

            tempModel = FindModel(aIdentifier);
            if (!(tempModel == null))
            {
                // The close-view event fires while the model is still in the manager. The model is
                // then removed, and the settings get the storage unit id and the identifier. An
                // unknown identifier does nothing.
                CloseView(tempModel);
                base.DeleteModel(tempModel);  
                FSettings.DoOnModelDeleted(base.StorageUnit.Id, aIdentifier);
            }
        }

        public void SaveAllViews()
        {
            int i;
            int last;
            int first;

            // The hourglass cursor is pushed for the whole loop and popped in finally, so the
            // cursor stack stays balanced even if a SaveView call throws.
            ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
            try
            {
                first = 0;
                last = this.ModelsCount - 1;
                i = first;

                if (last >= first)
                {
                    last = last + 1;
                    do
                    {
                        this[i].SaveView();
                        i = i + 1;
                    }
                    while (!(i == last));
                }
            }
            finally
            {
                ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
            }
        }

        public override bool HasDelphiView(DataModelTypes.IMEPModel Model)
        {
            // Reports no Delphi view for any model passed in.
            return false;
        }

        public void CloseView(WordProcessorModelUnit.TWordProcessorModel Model)
        {
            // Closing is requested by firing a CloseView event with the model through the shared
            // event manager rather than by touching a view directly.
            CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.CloseView, Model);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ShowWpTextlogoDlg(TClass Self, bool ShowLogo, bool ShowPageNo, bool ShowTitle, bool ShowGraphLogo, 
            WordProcessorModelUnit.TWordProcessorModel WpModel, WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings Settings)
        {
            // Self is not used; the flags, the model and the settings are forwarded unchanged to
            // the dialog in Wplogo.
            return Wplogo.Units.Wplogo.ShowWpTextlogoDlg(ShowLogo, ShowPageNo, ShowTitle, ShowGraphLogo, WpModel, Settings);
        }

        public void ReloadDocuments()
        {
            int i;
            int last;
            int first;

            // Uses the same cursor handling as SaveAllViews, with each model reloading its
            // document instead.
            ScreenCursorStackUnit.TScreenCursorStack.PushScreenCursor(Borland.Vcl.Units.Controls.crHourGlass);
            try
            {
                first = 0;
                last = this.ModelsCount - 1;
                i = first;

                if (last >= first)
                {
                    last = last + 1;
                    do
                    {
                        this[i].ReloadDocument();
                        i = i + 1;
                    }
                    while (!(i == last));
                }
            }
            finally
            {
                ScreenCursorStackUnit.TScreenCursorStack.PopScreenCursor();
            }
        }

        /// <summary>
        /// IndexerName exposes the indexer as Models to other .NET languages. The index is passed
        /// to the base list without a range check here.
        /// </summary>
        [property:System.Runtime.CompilerServices.IndexerName("Models")]
        [System.ComponentModel.Browsable(false)]
        public WordProcessorModelUnit.TWordProcessorModel this[int Index]
        {
            get { return Get_WordProcessorModel(Index);  }
        }

        [System.ComponentModel.Browsable(false)]
        public WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings Settings
        {
            get { return FSettings;  }
        }

        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TObjectList OldAttributeStreams
        {
            get { return FOldAttributeStreams;  }
        }
    }
}
