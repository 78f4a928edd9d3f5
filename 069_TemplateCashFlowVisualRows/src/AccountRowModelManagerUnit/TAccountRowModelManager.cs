/*
 * Manages a set of account row data managers and the visual row managers built on them, and reads
 * and writes them as financial-statement templates. Data row managers are stored as models in the
 * base model manager and looked up by class and case-insensitive Id; visual row managers are kept
 * in a separate list keyed by their own Id plus their data manager's Id. The Insert methods are
 * find-or-create: creating a visual manager first creates its data manager if needed. OpenTemplate
 * and SaveTemplate move the income statement and balance sheet managers to and from a template
 * file, and a copy of that file's metadata is kept. As a storage write entry, the object writes
 * this metadata as its own stream and each model as a child entry.
 */
using System;
using System.ComponentModel;
using MainAccountListUnit;
using TorvaVio;
using DataModelTypes;
using CustomRuntimeRows;
using CYVEVIAEventUnit;
using CustomDataRows;
using AccountRows;
using CustomVisualRows;
using AccountVisualRows;
using StorageManagerUnit;
using StorageTypes;
using TemplateFileUnit;
using StorageXmlIndexUnit;
using SelectTemplateFileNameUnit;
using TemplateManagerUnit;
using TemplateMetadataUnit;
using AccountRowManagerTypes;
using TemplateFileBaseUnit;
using ConsolidatedRows;
using CashFlowRows;
using ConsolidatedVisualRows;
using CashFlowVisualRows;
using CustomRuntimeVisualRows;
using CYVEVIAMessagesUnit;
using AccountRowManagerStrings;
using TClassReference = Borland.Delphi.__na21253d601aa31a4612b438b;

namespace AccountRowModelManagerUnit
{
    [Borland.Delphi.TUnitNameAttribute("AccountRowModelManagerUnit")]
    public partial class TAccountRowModelManager : TorvaVio.TMEPModelManager, StorageTypes.IStorageWriteEntry
    {
        /// <summary>
        /// Backing field for AccountList; InsertRowManager passes it to each data row manager it
        /// creates.
        /// </summary>
        internal MainAccountListUnit.IMainAccountList FAccountList;
        /// <summary>
        /// Visual row managers, kept apart from the base model list; each entry's DataRowManager is
        /// one of the models, and entries leave this list when their data manager is deleted or
        /// when they report that they are being destroyed.
        /// </summary>
        internal Borland.Vcl.TObjectList FVisualRowManagers;
        /// <summary>
        /// Called once for each new visual or cash flow visual manager to supply its summation
        /// object; when unset, null is passed instead.
        /// </summary>
        internal TOnGetSummationObj FOnGetSummationObj;
        /// <summary>
        /// Raised after a data row manager has been given its Id and added as a model.
        /// </summary>
        internal TOnRowManagerCreated FOnRowManagerCreated;
        /// <summary>
        /// Raised after a visual row manager has been given its Id, subscribed to and added to
        /// FVisualRowManagers.
        /// </summary>
        internal TOnVisualRowManagerCreated FOnVisualRowManagerCreated;
        /// <summary>
        /// Must be set before UpdateModelsMetadata runs, because DoGetTemplatePaths throws when it
        /// is missing.
        /// </summary>
        internal TGetTemplatePathsEvent FOnGetTemplatePaths;
        /// <summary>
        /// Metadata of the last opened, initialised or saved template, owned by this object; null
        /// means no template is loaded, and then WriteFirst writes nothing and SaveTemplate refuses
        /// to save.
        /// </summary>
        internal TemplateMetadataUnit.TTemplateMetadata FTemplateMetadata;
        /// <summary>
        /// Supplies the account list for cash flow row managers; CashFlowAccountList throws when it
        /// is missing.
        /// </summary>
        internal TGetCashFlowAccountListEvent FOnGetCashFlowAccountList;
        public const string IncomeStatementId = "IncomeStatement";
        public const string BalanceSheetId = "BalanceSheet";
        public const string CashFlowId = "CashFlow";
        public const string DefaultVisualId = "default";
        /// <summary>
        /// Extension without a leading dot, as passed to the file name dialog in SaveTemplate.
        /// </summary>
        public const string TemplateExtension = "arm";
        /// <summary>
        /// Description shown for this storage entry, read from the resource string table.
        /// </summary>
        internal string GetDescription() => Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:AccountRowModelManagerStorageDescription");
        string StorageTypes.IStorageWriteEntry.GetDescription()
        {
            return this.GetDescription();
        }

        /// <summary>
        /// Entry type name, the same string ImportFromWkAudit searches for when reading this format
        /// back.
        /// </summary>
        internal string GetEntryType() => "AccountRowModelManager";
        string StorageTypes.IStorageWriteEntry.GetEntryType()
        {
            return this.GetEntryType();
        }

        /// <summary>
        /// Writing is never refused.
        /// </summary>
        internal bool OkToWrite() => true;
        bool StorageTypes.IStorageWriteEntry.OkToWrite()
        {
            return this.OkToWrite();
        }

        /// <summary>
        /// Adds every data row manager as a child entry under aParentEntry, in model order; visual
        /// row managers are not written here and the settings are not used.
        /// </summary>
        internal void WriteChildren(StorageTypes.IWriteManager aWriteManager, [System.Runtime.InteropServices.In] StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
            for (int Index = 0; Index < this.ModelsCount; Index++)
                aWriteManager.AddEntry(this[Index], aParentEntry);
        }

        void StorageTypes.IStorageWriteEntry.WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
        {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }

        /// <summary>
        /// Returns a new memory stream holding the template metadata, or null when no template is
        /// loaded, so an entry without a template carries no data stream.
        /// </summary>
        internal Borland.Vcl.TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
        {
            Borland.Vcl.TStream tempResult;
            if (this.FTemplateMetadata != null)
            {
                tempResult = new Borland.Vcl.TMemoryStream();
                this.FTemplateMetadata.Write(tempResult);
            }
            else
            {
                tempResult = null;
            }

            return tempResult;
        }

        Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteFirst(StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteFirst(aSettings);
        }

        /// <summary>
        /// Null signals that WriteFirst's stream is the only one.
        /// </summary>
        internal Borland.Vcl.TStream WriteNext(StorageTypes.TWriteSettings aSettings) => null;
        Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteNext(StorageTypes.TWriteSettings aSettings)
        {
            return this.WriteNext(aSettings);
        }

        /// <summary>
        /// Nothing is added to the index node.
        /// </summary>
        internal void WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
        {
        }

        void StorageTypes.IStorageWriteEntry.WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
        {
            this.WriteToIndex(aNode, aSettings);
        }

        /// <summary>
        /// Backs the RowManagers indexer; it casts the base model, so a model of any other type
        /// would raise an invalid cast.
        /// </summary>
        internal CustomRuntimeRows.TCustomRuntimeDataRowManager GetDataRowManager(int Index) => (CustomRuntimeRows.TCustomRuntimeDataRowManager)base[Index];
        /// <summary>
        /// Observer added to each visual manager in InsertAnyVisualRowManager; on the destroying
        /// notice it takes the row's manager out of the list with Extract, which removes an item
        /// without the list freeing it.
        /// </summary>
        internal void VisualRowManagerNotification(CustomVisualRows.TVisualRowManagerCommand aCommand, CustomVisualRows.TCustomVisualRow aData)
        {
            if (aCommand == CustomVisualRows.TVisualRowManagerCommand.vrmcDestroying)
                this.FVisualRowManagers.Extract(aData.RowManager);
        }

        /// <summary>
        /// Shared insert step for every data manager type; the Id is set before the model is added
        /// so a handler of the created event already sees it.
        /// </summary>
        internal void InsertAnyRowManager(CustomRuntimeRows.TCustomRuntimeDataRowManager Manager, [System.Runtime.InteropServices.In] string Id)
        {
            Manager.Id = Id;
            base.AddModel(Manager);
            if (this.FOnRowManagerCreated != null)
                this.FOnRowManagerCreated(this, Manager);
        }

        /// <summary>
        /// Shared insert step for every visual manager type: sets its Id, subscribes to its destroy
        /// notice, stores it, and then raises the created event.
        /// </summary>
        internal void InsertAnyVisualRowManager(CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager Manager, [System.Runtime.InteropServices.In] string Id)
        {
            Manager.Id = Id;
            Manager.AddObserver(new CustomVisualRows.TVisualRowManagerNotification(VisualRowManagerNotification));
            FVisualRowManagers.Add(Manager);
            if (FOnVisualRowManagerCreated != null)
                FOnVisualRowManagerCreated(this, Manager);
        }

        /// <summary>
        /// Linear search over the models for the first one that is an instance of ManagerClass or a
        /// subclass of it and whose Id equals Id ignoring case; for example "balancesheet" finds
        /// the manager with Id "BalanceSheet". Returns null when none matches.
        /// </summary>
        internal CustomRuntimeRows.TCustomRuntimeDataRowManager FindAnyRowManager([System.Runtime.InteropServices.In] TClassReference ManagerClass, [System.Runtime.InteropServices.In] string Id)
        {
            for (int Index = 0; Index < this.ModelsCount; Index++)
            {
                CustomRuntimeRows.TCustomRuntimeDataRowManager Manager = this[Index];
                if (ManagerClass.InstanceType.IsInstanceOfType(Manager) && Borland.Vcl.Units.SysUtils.AnsiSameText(Manager.Id, Id))
                    return Manager;
            }

            return null;
        }

        /// <summary>
        /// Linear search over the visual managers; a match needs the class test, VisualId equal to
        /// the manager's Id and DataId equal to its data manager's Id, both ignoring case. Returns
        /// null when none matches.
        /// </summary>
        internal CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager FindAnyVisualRowManager([System.Runtime.InteropServices.In] TClassReference ManagerClass, [System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId)
        {
            for (int Index = 0; Index < this.FVisualRowManagers.Count; Index++)
            {
                CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager Manager = (CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager)this.FVisualRowManagers.get_Items(Index);
                if (ManagerClass.InstanceType.IsInstanceOfType(Manager)
                    && Borland.Vcl.Units.SysUtils.AnsiSameText(Manager.Id, VisualId)
                    && Borland.Vcl.Units.SysUtils.AnsiSameText(Manager.DataRowManager.Id, DataId))
                    return Manager;
            }

            return null;
        }

        /// <summary>
        /// Does nothing for null, so the Delete wrappers can pass a failed lookup straight in.
        /// </summary>
        internal void DeleteAnyRowManager(CustomDataRows.TCustomDataRowManager Manager)
        {
            if (Manager != null)
            {
                // Walks backwards so removing an item does not shift an unvisited one; with visual
                // managers A, B and C where A and C use Manager, index 2 removes C, index 1 keeps
                // B and index 0 removes A.
                for (int Index = this.FVisualRowManagers.Count - 1; Index >= 0; Index--)
                {
                    if (System.Object.Equals(((CustomVisualRows.TCustomVisualRowManager)this.FVisualRowManagers.get_Items(Index)).DataRowManager, Manager))
                        this.FVisualRowManagers.Delete(Index);
                }

                // The model itself is removed only after every visual manager built on it has gone
                // from the list.
                base.DeleteModel(Manager);
            }
        }

        /// <summary>
        /// Only removes the visual manager from the list; its data row manager stays as a model.
        /// </summary>
        internal void DeleteAnyVisualRowManager(CustomVisualRows.TCustomVisualRowManager Manager)
        {
            if (Manager != null)
                FVisualRowManagers.Remove(Manager);
        }

        /// <summary>
        /// Returns the caller-supplied template search paths, or throws when OnGetTemplatePaths is
        /// not set.
        /// </summary>
        internal string DoGetTemplatePaths()
        {
            if (this.get_OnGetTemplatePaths() != null)
                return this.get_OnGetTemplatePaths()();
            else
                throw new Exception("TAccountRowModelManager.DoGetTemplatePaths: Event OnGetTemplatePaths not set.");
        }

        /// <summary>
        /// Returns the caller-supplied cash flow account list, or throws when
        /// OnGetCashFlowAccountList is not set.
        /// </summary>
        internal MainAccountListUnit.IMainAccountList GetCashFlowAccountList()
        {
            if (this.get_OnGetCashFlowAccountList() != null)
                return this.get_OnGetCashFlowAccountList()();
            else
                throw new Exception("TAccountRowModelManager.GetCashFlowAccountList: OnCreateCashFlowAccountList not implemented.");
        }

        /// <summary>
        /// No view is built for this model manager; null is always returned.
        /// </summary>
        protected internal override DataModelTypes.IMEPView CreateView(System.ComponentModel.Component AOwner, DataModelTypes.IMEPModel Model, Object Options, DataModelTypes.IMEPView CurrentView)
        {
            return null;
        }

        /// <summary>
        /// Initialisation is handed to the initializator, which receives this manager.
        /// </summary>
        protected internal override void Init(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator) => ModelManagerInitializator.InitModelManager(this);
        /// <summary>
        /// Repoints the template metadata of each model whose template file is no longer in one of
        /// the configured template paths or no longer exists, by finding a template of the same
        /// extension, type and kind there.
        /// </summary>
        protected internal void UpdateModelsMetadata()
        {
            // Upper-cased once so the per-model folder test below is a case-insensitive substring
            // search.
            string TemplatePaths = Borland.Vcl.Units.SysUtils.AnsiUpperCaseFileName(this.DoGetTemplatePaths());
            Borland.Vcl.TObjectList MetaDataList = new Borland.Vcl.TObjectList();
            try
            {
                for (int Index = 0; Index < this.ModelsCount; Index++)
                {
                    TemplateMetadataUnit.TTemplateMetadata TemplateMetadata = this[Index].TemplateMetaData;
                    if (TemplateMetadata != null)
                    {
                        TemplateMetadataUnit.TTemplateMetadata Metadata;
                        string TemplatePath;
                        // The model's template folder, upper-cased to match TemplatePaths; AnsiPos
                        // returning 0 means it was not found in that string.
                        string MetaDataTemplatePath = Borland.Vcl.Units.SysUtils.AnsiUpperCaseFileName(Borland.Vcl.Units.SysUtils.ExtractFilePath(TemplateMetadata.Filename));
                        if ((Borland.Vcl.Units.SysUtils.AnsiPos(MetaDataTemplatePath, TemplatePaths) == 0) ||
                            !Borland.Vcl.Units.SysUtils.FileExists(TemplateMetadata.Filename))
                        {
                            // The list is refilled for every model needing a lookup, so results
                            // from an earlier model do not leak into this one.
                            MetaDataList.Clear();
                            // Holds the extension, dot included, so the mask passed below is '*'
                            // followed by it; a file ending in ".arm" gives "*.arm".
                            TemplatePath = Borland.Vcl.Units.SysUtils.ExtractFileExt(TemplateMetadata.Filename);
                            TemplateManagerUnit.TTemplateManager.GetTemplateList(TemplateManagerUnit.TTemplateManager.__na470db0d4169fb55d3b458eb.__nb235c1e93c71e7796b98d39c, TemplatePaths, '*' + TemplatePath, TemplateMetadata.TemplateType, "", TemplateMetadata.Kind, MetaDataList, "");
                            // A template with the same Name is preferred; only if none exists is
                            // the BasedOnName template used, and if neither exists the model keeps
                            // its old file name.
                            Metadata = Find(MetaDataList, TemplateMetadata.Name);
                            if (Metadata == null)
                                Metadata = Find(MetaDataList, TemplateMetadata.BasedOnName);
                            if (Metadata != null)
                                this[Index].TemplateMetaData.SetFileName(Metadata.Filename);
                        }
                    }
                }
            }
            finally
            {
                // The list and every metadata object collected in it are released here, after the
                // chosen file name has been copied out by SetFileName.
                MetaDataList.Free();
            }
        }

        /// <summary>
        /// Returns the first metadata in list order whose Name gives 0 from the comparison call, or
        /// null for an empty list or no match.
        /// </summary>
        private static TemplateMetadataUnit.TTemplateMetadata Find(Borland.Vcl.TObjectList MetaDatalist, [System.Runtime.InteropServices.In] string Name)
        {
            for (int Index = 0; Index < MetaDatalist.Count; Index++)
            {
                TemplateMetadataUnit.TTemplateMetadata Metadata = (TemplateMetadataUnit.TTemplateMetadata)MetaDatalist.get_Items(Index);
                if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(Metadata.Name, Name) == 0)
                    return Metadata;
            }

            return null;
        }

        /// <summary>
        /// The visual manager list must exist before any Insert or Find call uses it.
        /// </summary>
        public TAccountRowModelManager() : base()
        {
            FVisualRowManagers = new Borland.Vcl.TObjectList();
        }

        /// <summary>
        /// Disposed_ keeps a second call from freeing the list and metadata again; the base dispose
        /// runs after this class's own objects are released.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                FVisualRowManagers.Free();
                System.Object TempObj1 = FTemplateMetadata;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj1);
                FTemplateMetadata = TempObj1 as TemplateMetadataUnit.TTemplateMetadata;
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Find-or-create: a second call with the same Id, in any letter case, returns the existing
        /// manager and raises no created event.
        /// </summary>
        public AccountRows.TDataRowManager InsertRowManager([System.Runtime.InteropServices.In] string Id)
        {
            AccountRows.TDataRowManager tempResult = FindRowManager(Id);
            if (tempResult == null)
            {
                tempResult = new AccountRows.TDataRowManager(AccountList, this);
                InsertAnyRowManager(tempResult, Id);
            }

            return tempResult;
        }

        /// <summary>
        /// Typed lookup that goes through FindAnyRowManager with the data row manager class.
        /// </summary>
        public AccountRows.TDataRowManager FindRowManager([System.Runtime.InteropServices.In] string Id) => (AccountRows.TDataRowManager)FindAnyRowManager(AccountRows.TDataRowManager.aq.pd, Id);
        /// <summary>
        /// Finding nothing deletes nothing.
        /// </summary>
        public void DeleteRowManager([System.Runtime.InteropServices.In] string Id) => DeleteAnyRowManager(FindRowManager(Id));
        /// <summary>
        /// Find-or-create keyed on both Ids; creating also inserts the data row manager DataId if
        /// it is missing, so one call can build both levels.
        /// </summary>
        public AccountVisualRows.TVisualRowManager InsertVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId)
        {
            AccountVisualRows.TVisualRowManager tempResult = FindVisualRowManager(DataId, VisualId);
            if (tempResult == null)
            {
                CustomRuntimeVisualRows.TCustomSummation Summation;
                if (FOnGetSummationObj != null)
                    Summation = FOnGetSummationObj(DataId, VisualId);
                else
                    Summation = null;
                // InsertRowManager runs first, so the data manager already exists and has its Id
                // when the visual manager is built on it.
                tempResult = new AccountVisualRows.TVisualRowManager(InsertRowManager(DataId), Summation);
                InsertAnyVisualRowManager(tempResult, VisualId);
            }

            return tempResult;
        }

        /// <summary>
        /// Typed lookup keyed on both the data and visual Ids.
        /// </summary>
        public AccountVisualRows.TVisualRowManager FindVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId) => (AccountVisualRows.TVisualRowManager)FindAnyVisualRowManager(AccountVisualRows.TVisualRowManager.bj.pv, DataId, VisualId);
        /// <summary>
        /// Finding nothing deletes nothing.
        /// </summary>
        public void DeleteVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId) => DeleteAnyVisualRowManager(FindVisualRowManager(DataId, VisualId));
        /// <summary>
        /// Find-or-create for a consolidated data manager, which is built from this model manager
        /// alone and takes no account list.
        /// </summary>
        public ConsolidatedRows.TConsolidatedRowManager InsertConsolidatedRowManager([System.Runtime.InteropServices.In] string Id)
        {
            ConsolidatedRows.TConsolidatedRowManager tempResult = FindConsolidatedRowManager(Id);
            if (tempResult == null)
            {
                tempResult = new ConsolidatedRows.TConsolidatedRowManager(this);
                InsertAnyRowManager(tempResult, Id);
            }

            return tempResult;
        }

        /// <summary>
        /// Typed lookup that goes through FindAnyRowManager with the consolidated manager class.
        /// </summary>
        public ConsolidatedRows.TConsolidatedRowManager FindConsolidatedRowManager([System.Runtime.InteropServices.In] string Id) => (ConsolidatedRows.TConsolidatedRowManager)FindAnyRowManager(ConsolidatedRows.TConsolidatedRowManager.eu.td, Id);
        public void DeleteConsolidatedRowManager([System.Runtime.InteropServices.In] string Id) => DeleteAnyRowManager(FindConsolidatedRowManager(Id));
        /// <summary>
        /// Find-or-create; unlike the other visual kinds, no summation object is requested.
        /// </summary>
        public ConsolidatedVisualRows.TConsolidatedVisualRowManager InsertConsolidatedVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId)
        {
            ConsolidatedVisualRows.TConsolidatedVisualRowManager tempResult = FindConsolidatedVisualRowManager(DataId, VisualId);
            if (tempResult == null)
            {
                // The consolidated data manager is looked up or created before the visual manager
                // is built on it.
                tempResult = new ConsolidatedVisualRows.TConsolidatedVisualRowManager(InsertConsolidatedRowManager(DataId));
                InsertAnyVisualRowManager(tempResult, VisualId);
            }

            return tempResult;
        }

        /// <summary>
        /// Typed lookup keyed on both the data and visual Ids.
        /// </summary>
        public ConsolidatedVisualRows.TConsolidatedVisualRowManager FindConsolidatedVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId) => (ConsolidatedVisualRows.TConsolidatedVisualRowManager)FindAnyVisualRowManager(ConsolidatedVisualRows.TConsolidatedVisualRowManager.ex.tg, DataId, VisualId);
        public void DeleteConsolidatedVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId) => DeleteAnyVisualRowManager(FindConsolidatedVisualRowManager(DataId, VisualId));
        /// <summary>
        /// Find-or-create; creating reads CashFlowAccountList, which throws when
        /// OnGetCashFlowAccountList is not set.
        /// </summary>
        public CashFlowRows.TCashFlowRowManager InsertCashFlowRowManager([System.Runtime.InteropServices.In] string Id)
        {
            CashFlowRows.TCashFlowRowManager tempResult = FindCashFlowRowManager(Id);
            if (tempResult == null)
            {
                // The account list comes from the cash flow event, not from AccountList.
                tempResult = new CashFlowRows.TCashFlowRowManager(CashFlowAccountList, this);
                InsertAnyRowManager(tempResult, Id);
            }

            return tempResult;
        }

        /// <summary>
        /// Typed lookup that goes through FindAnyRowManager with the cash flow manager class.
        /// </summary>
        public CashFlowRows.TCashFlowRowManager FindCashFlowRowManager([System.Runtime.InteropServices.In] string Id) => (CashFlowRows.TCashFlowRowManager)FindAnyRowManager(CashFlowRows.TCashFlowRowManager.di.rt, Id);
        public void DeleteCashFlowRowManager([System.Runtime.InteropServices.In] string Id) => DeleteAnyRowManager(FindCashFlowRowManager(Id));
        /// <summary>
        /// Find-or-create for a cash flow visual manager; the summation object is requested only
        /// when a new one is built.
        /// </summary>
        public CashFlowVisualRows.TCashFlowVisualRowManager InsertCashFlowVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId)
        {
            CashFlowVisualRows.TCashFlowVisualRowManager tempResult = FindCashFlowVisualRowManager(DataId, VisualId);
            if (tempResult == null)
            {
                CustomRuntimeVisualRows.TCustomSummation Summation;
                if (FOnGetSummationObj != null)
                    Summation = FOnGetSummationObj(DataId, VisualId);
                else
                    Summation = null;
                // The cash flow data manager is looked up or created before the visual manager is
                // built on it.
                tempResult = new CashFlowVisualRows.TCashFlowVisualRowManager(InsertCashFlowRowManager(DataId), Summation);
                InsertAnyVisualRowManager(tempResult, VisualId);
            }

            return tempResult;
        }

        /// <summary>
        /// Typed lookup keyed on both the data and visual Ids.
        /// </summary>
        public CashFlowVisualRows.TCashFlowVisualRowManager FindCashFlowVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId) => (CashFlowVisualRows.TCashFlowVisualRowManager)FindAnyVisualRowManager(CashFlowVisualRows.TCashFlowVisualRowManager.dw.sf, DataId, VisualId);
        public void DeleteCashFlowVisualRowManager([System.Runtime.InteropServices.In] string DataId, [System.Runtime.InteropServices.In] string VisualId) => DeleteAnyVisualRowManager(FindCashFlowVisualRowManager(DataId, VisualId));
        /// <summary>
        /// Loads the income statement and balance sheet rows from a template file, creating either
        /// manager if it is missing, and keeps a copy of the file's metadata.
        /// </summary>
        public void OpenTemplate(string FileName, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool KeepIntervals)
        {
            Borland.Vcl.TMemoryStream DataStream;
            // The before-open event fires only for managers that already exist; ones created while
            // loading get no event.
            AccountRows.TDataRowManager Manager = FindRowManager(IncomeStatementId);
            if (Manager != null)
                CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.cyveviaBeforeOpenTemplate, Manager);
            Manager = FindRowManager(BalanceSheetId);
            if (Manager != null)
                CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.cyveviaBeforeOpenTemplate, Manager);
            TemplateFileUnit.TTemplateFile TemplateFile = new TemplateFileUnit.TTemplateFile(FileName, TemplateFileBaseUnit.TTemplateFileMode.tfmRead);
            DataStream = new Borland.Vcl.TMemoryStream();
            try
            {
                // The old metadata is freed before the copy from the new file is taken.
                System.Object TempObj1 = this.FTemplateMetadata;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj1);
                this.FTemplateMetadata = TempObj1 as TemplateMetadataUnit.TTemplateMetadata;
                this.FTemplateMetadata = TemplateFile.Metadata.CreateCopy();
                // Both entries share one memory stream, so it is cleared between them to keep the
                // balance sheet load from reading income statement data.
                TemplateFile.ExtractStream("IncomeStatement.xml", DataStream);
                InsertRowManager(AccountRowModelManagerUnit.TAccountRowModelManager.IncomeStatementId).LoadStream(DataStream, KeepIntervals);
                DataStream.Clear();
                TemplateFile.ExtractStream("BalanceSheet.xml", DataStream);
                InsertRowManager(AccountRowModelManagerUnit.TAccountRowModelManager.BalanceSheetId).LoadStream(DataStream, KeepIntervals);
            }
            finally
            {
                // Freed even when extraction or loading throws.
                DataStream.Free();
                TemplateFile.Free();
            }
        }

        /// <summary>
        /// Asks for a target file name and metadata with the selection dialog, writes both
        /// statements into a new template file, and returns true only when the file was written.
        /// </summary>
        public bool SaveTemplate(string FilePath, string SearchPath, [System.Runtime.InteropServices.DefaultParameterValue("")] string TemplateFileName)
        {
            TemplateFileUnit.TTemplateFile TempTemplateFile;
            Borland.Vcl.TMemoryStream DataStream;
            bool tempResult = false;
            TemplateMetadataUnit.TTemplateMetadata Metadata = default(TemplateMetadataUnit.TTemplateMetadata);
            // With no template loaded, error 1907 is shown and false is returned without opening
            // the dialog.
            if (this.FTemplateMetadata == null)
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.Error, 1907, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings), "AccountRowManagerStrings:NoTemplateToSave"), "", "");
            else if (SelectTemplateFileNameUnit.TSelectTemplateFileName.Execute(FilePath, SearchPath, TemplateExtension, "AccountRowManager", this.FTemplateMetadata, 0, out Metadata, ref TemplateFileName, ""))
            {
                TempTemplateFile = new TemplateFileUnit.TTemplateFile(TemplateFileName, TemplateFileBaseUnit.TTemplateFileMode.tfmWrite);
                try
                {
                    TempTemplateFile.Metadata.Assign(Metadata);
                    DataStream = new Borland.Vcl.TMemoryStream();
                    try
                    {
                        // Each statement is written to the shared stream and stored as its own
                        // entry, with a Clear between them so the entries do not overlap.
                        FindRowManager(AccountRowModelManagerUnit.TAccountRowModelManager.IncomeStatementId).SaveAsTemplate(DataStream);
                        TempTemplateFile.AddDataStream("IncomeStatement.xml", DataStream);
                        DataStream.Clear();
                        this.FindRowManager(AccountRowModelManagerUnit.TAccountRowModelManager.BalanceSheetId).SaveAsTemplate(DataStream);
                        TempTemplateFile.AddDataStream("BalanceSheet.xml", DataStream);
                        // Metadata is written after both data entries have been added.
                        TempTemplateFile.WriteMetadata();
                    }
                    finally
                    {
                        DataStream.Free();
                    }

                    // The loaded metadata is replaced by a copy of the metadata just written, so
                    // later saves and WriteFirst use the new file's details.
                    System.Object TempObj3 = this.FTemplateMetadata;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj3);
                    this.FTemplateMetadata = TempObj3 as TemplateMetadataUnit.TTemplateMetadata;
                    this.FTemplateMetadata = TempTemplateFile.Metadata.CreateCopy();
                    tempResult = true;
                }
                finally
                {
                    TempTemplateFile.Free();
                    // The metadata returned by the dialog is freed here as well; only the copy
                    // taken above is kept.
                    Borland.Delphi.TObjectHelper.Free(Metadata);
                }
            }

            return tempResult;
        }

        /// <summary>
        /// True after OpenTemplate, InitTemplateMetaData or a successful SaveTemplate.
        /// </summary>
        public bool IsTemplateLoaded() => this.FTemplateMetadata != null;
        /// <summary>
        /// Replaces only the kept metadata with a copy from the file's header; no row data is
        /// loaded.
        /// </summary>
        public void InitTemplateMetaData(string FileName)
        {
            TemplateFileUnit.TTemplateFile TemplateFile = new TemplateFileUnit.TTemplateFile(FileName, TemplateFileBaseUnit.TTemplateFileMode.tfmRead);
            try
            {
                Borland.Delphi.TObjectHelper.Free(this.FTemplateMetadata);
                this.FTemplateMetadata = TemplateFile.Metadata.CreateCopy();
            }
            finally
            {
                TemplateFile.Free();
            }
        }

        /// <summary>
        /// Fires the before-open event for the given manager, then lets that manager load the file
        /// itself with the other-kind flag.
        /// </summary>
        public void OpenRowManagerTemplate(string FileName, CustomRuntimeRows.TCustomRuntimeDataRowManager RowManager, [System.Runtime.InteropServices.DefaultParameterValue(false)] bool KeepIntervals)
        {
            CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.cyveviaBeforeOpenTemplate, RowManager);
            RowManager.LoadTemplate(FileName, KeepIntervals, AccountRowManagerTypes.TARMKind.armOther);
        }
        /// <summary>
        /// Delegates entirely to the row manager, which returns its own success flag.
        /// </summary>
        public bool SaveRowManagerTemplate(string FilePath, string SearchPath, CustomRuntimeRows.TCustomRuntimeDataRowManager RowManager, [System.Runtime.InteropServices.DefaultParameterValue("")] string TemplateFileName) => RowManager.SaveTemplate(FilePath, SearchPath, TemplateFileName);
        /// <summary>
        /// Reads row managers from a storage file, trying this class's entry type first and falling
        /// back to the older row-manager-package format.
        /// </summary>
        public void ImportFromWkAudit(string aFileName, object aInfo)
        {
            Borland.Vcl.TObjectList RowManagerStorageList;
            StorageTypes.IReadManager ReadManager = StorageManagerUnit.TStorageManager.GetReadManager(aFileName);
            RowManagerStorageList = new Borland.Vcl.TObjectList();
            StorageXmlIndexUnit.IXMLFileType RootNode = null;
            try
            {
                // Only the first entry found is read, even when the file holds several.
                ReadManager.CreateEntriesWithClass("AccountRowModelManager", typeof(AccountRowModelManagerUnit.TAccountRowModelManagerReadEntry), RowManagerStorageList, out RootNode);
                if (RowManagerStorageList.Count > 0)
                    ReadManager.ReadEntry(RowManagerStorageList.get_Items(0) as AccountRowModelManagerUnit.TAccountRowModelManagerReadEntry, aInfo);
                else
                {
                    // The same list and root node variables are reused for the fallback search,
                    // since the first search found nothing.
                    ReadManager.CreateEntriesWithClass("row-manager-package", typeof(AccountRows.TOldDataRowManagerReadEntry), RowManagerStorageList, out RootNode);
                    // The older format is read only when it holds exactly two entries; any other
                    // count reads nothing and raises no error.
                    if (RowManagerStorageList.Count == 2)
                    {
                        ReadManager.ReadEntry((AccountRows.TOldDataRowManagerReadEntry)RowManagerStorageList.get_Items(0), aInfo);
                        ReadManager.ReadEntry((AccountRows.TOldDataRowManagerReadEntry)RowManagerStorageList.get_Items(1), aInfo);
                    }
                }
            }
            finally
            {
                // Freeing the list frees the read-entry objects it holds; clearing the two
                // interface variables drops the references held by this method.
                RowManagerStorageList.Free();
                RootNode = null;
                ReadManager = null;
            }
        }

        /// <summary>
        /// Exposes the models as data row managers by index, from 0 to ModelsCount - 1.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("RowManagers")]
        [
        System.ComponentModel.Browsable(false)]
        public CustomRuntimeRows.TCustomRuntimeDataRowManager this[int Index] => GetDataRowManager(Index);
        #region Properties
        [
        System.ComponentModel.Browsable(false)]
        public MainAccountListUnit.IMainAccountList AccountList
        {
            get => FAccountList;
            set => FAccountList = value;
        }
        /// <summary>
        /// Evaluated on every read by calling the cash flow event, so it throws when that event is
        /// not set.
        /// </summary>
        [
        System.ComponentModel.Browsable(false)]
        public MainAccountListUnit.IMainAccountList CashFlowAccountList => GetCashFlowAccountList();
        /// <summary>
        /// Read-only view of the kept metadata; it stays owned by this object and is freed when
        /// replaced or on dispose.
        /// </summary>
        [
        System.ComponentModel.Browsable(false)]
        public TemplateMetadataUnit.TTemplateMetadata TemplateMetaData => FTemplateMetadata;
        /// <summary>
        /// Synchronized, so reads and writes lock on this instance.
        /// </summary>
        [
        System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnGetSummationObj get_OnGetSummationObj() => FOnGetSummationObj;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetSummationObj(TOnGetSummationObj Value) => FOnGetSummationObj = Value;

        /// <summary>
        /// Holds a single handler: add replaces any earlier one, and remove clears it whatever
        /// handler is passed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TOnGetSummationObj OnGetSummationObj
        {
            [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetSummationObj(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetSummationObj(null);
            }
        }
        [
        System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnRowManagerCreated get_OnRowManagerCreated() => FOnRowManagerCreated;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnRowManagerCreated(TOnRowManagerCreated Value) => FOnRowManagerCreated = Value;

        /// <summary>
        /// Holds a single handler: add replaces any earlier one, and remove clears it whatever
        /// handler is passed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TOnRowManagerCreated OnRowManagerCreated
        {
            [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnRowManagerCreated(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                set_OnRowManagerCreated(null);
            }
        }
        [
        System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TOnVisualRowManagerCreated get_OnVisualRowManagerCreated() => FOnVisualRowManagerCreated;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnVisualRowManagerCreated(TOnVisualRowManagerCreated Value) => FOnVisualRowManagerCreated = Value;

        /// <summary>
        /// Holds a single handler: add replaces any earlier one, and remove clears it whatever
        /// handler is passed.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TOnVisualRowManagerCreated OnVisualRowManagerCreated
        {
            [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnVisualRowManagerCreated(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                set_OnVisualRowManagerCreated(null);
            }
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetTemplatePathsEvent get_OnGetTemplatePaths() => FOnGetTemplatePaths;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetTemplatePaths(TGetTemplatePathsEvent Value) => FOnGetTemplatePaths = Value;

        /// <summary>
        /// Holds a single handler: add replaces any earlier one, and remove clears it whatever
        /// handler is passed; when cleared, UpdateModelsMetadata throws.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TGetTemplatePathsEvent OnGetTemplatePaths
        {
            [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetTemplatePaths(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetTemplatePaths(null);
            }
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public TGetCashFlowAccountListEvent get_OnGetCashFlowAccountList() => FOnGetCashFlowAccountList;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnGetCashFlowAccountList(TGetCashFlowAccountListEvent Value) => FOnGetCashFlowAccountList = Value;

        /// <summary>
        /// Holds a single handler: add replaces any earlier one, and remove clears it whatever
        /// handler is passed; when cleared, creating a cash flow row manager throws.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TGetCashFlowAccountListEvent OnGetCashFlowAccountList
        {
            [
            System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetCashFlowAccountList(value);
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                set_OnGetCashFlowAccountList(null);
            }
        }
        #endregion

        /// <summary>
        /// Runs the unit-level class constructor before this class is first used.
        /// </summary>
        static TAccountRowModelManager()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountRowModelManagerUnit.Units.AccountRowModelManagerUnit).TypeHandle);
        }
    }
}
