/*
 * Manages the models of one audit storage unit. It owns a hierarchical model store and helpers for
 * access, key ratios, client info and import history, and it finds or creates the screen models
 * (audit forms, audit step, empty, accounts balances, row manager and import control). CreateView
 * maps each of those models to a view. The language is read from the model store at
 * "/root/language-id", or taken from the global locale when that is absent, and it selects the
 * country-specific object, which supplies the navigation tree stored under "/root/tree". The
 * storage unit id ties this manager to its parent storage unit and to the form models it creates.
 * On save, Write queues archive entries and, for zip writers, adds index files.
 */
#pragma warning disable 109

namespace AuditModelManagerUnit
{

        using System;
        using System.ComponentModel;
        using System.Text;
        using global::Borland.Delphi;
        using global::MvModelUnit;
        using global::ImportControlModelUnit;
        using global::SimpleCheckoutTypesUnit;
        using global::CountrySpecificBaseUnit;
        using global::MailManagerUnit;
        using global::DGDStyleModelManagerUnit;
        using global::MvNavigationTreeUnit;
        using global::AccountsManagerUnit;
        using global::AuditKeyRatioUnit;
        using global::CountrySpecificDanUnit;
        using global::CountrySpecificEnuUnit;
        using global::CountrySpecificNorUnit;
        using global::ReMultiUser;
        using global::StorageTypes;
        using global::TiClientInfoUnit;
        using global::AccountsBalancesUnit;
        using global::CountrySpecificSveUnit;
        using global::MvAuditStepModelsUnit;
        using global::MvAuditStepUnit;
        using global::MvAuditStepViewUnit;
        using global::CydeLia;
        using global::StructuredInfoUnit;
        using global::LogNetUnit;
        using global::DataModelTypes;
        using global::TorvaVio;
        using global::CYVEVIAModelUnit;
        using global::AuditMvModelUnit;
        using global::AuditMvViewUnit;
        using global::MvEmptyDocUnit;
        using global::EmptyViewUnit;
        using global::AccountsBalancesDocumentViewUnit;
        using global::ReRowManagerDocumentUnit;
        using global::ReRowManagerViewUnit;
        using global::WpfViewFactoryUnit;
        using global::AuditStorageUnit;
        using global::StorageXmlIndexUnit;
        using Borland.Vcl;
        using CyveviaSystemTypes;
        using ServiceProviderUnit;
        using ISieImportControlServiceUnit;
        using AuditAppUnit.Units;
        using static global::AuditAppUnit.Units.AuditAppUnit;
        using SysUtils = global::Borland.Vcl.Units.SysUtils;
        using Windows = global::Borland.Vcl.Units.Windows;

    [TUnitName("AuditModelManagerUnit")]
    public partial class TAuditModelManager : TMEPModelManager, IStorageWriteEntry, IStorageWriter
    {
        /// <summary>
        /// Hierarchical model store queried by address strings such as "/root/tree". It is created
        /// in the constructor and freed in Destroy.
        /// </summary>
        internal TModelManager FModelManager;
        internal TAccessManager FAccessManager;
        /// <summary>
        /// Stays null until GetAuditKeyRatioManager first creates it.
        /// </summary>
        internal TAuditKeyRatioManager FAuditKeyRatioManager;
        /// <summary>
        /// Cached country-specific object; GetCountrySpecific replaces it whenever the language it
        /// was built for no longer matches LocalLanguage.
        /// </summary>
        internal TBaseCountrySpecific FCountrySpecific;
        internal TTiClientInfo FClientInfo;
        internal bool FAskKlient;
        internal bool FAddToClient;
        internal string FTigerFilePath;
        internal bool FIsBureauFile;
        internal bool FIsBureauOperationClosed;
        /// <summary>
        /// Replaced by a fresh instance from the service provider in the constructor and in
        /// ClearImportHistory.
        /// </summary>
        internal IImportHistory FImportHistory;
        /// <summary>
        /// Starts from the global locale id and overrides it with the value of the
        /// "/root/language-id" model when the store holds one, so a language saved in the file
        /// takes precedence over the machine's locale.
        /// </summary>
        internal uint GetLanguageID()
        {
            uint Result;
            TIntMd lMd;
            Result = (uint)CyveviaSystemTypes.TMEPGlobal.GetInstance().LocaleId;
            if (this.ModelManager != null)
            {
                lMd = (MvModelUnit.TIntMd)this.ModelManager.GetModelWithAddress("/root/language-id");
                if (lMd != null)
                    Result = (uint)lMd.Value;
            }
            return Result;
        }
        internal string GetLocalLanguage()
        {
            // The string returned here is what GetCountrySpecific compares, case-insensitively,
            // with codes such as "SVE" and "ENU".
            return GetLocalString(this.LanguageID, 3);
        }
        internal string GetLocalString(uint aLanguage, int aLocalInfo)
        {
            string Result;
            StringBuilder S;
            S = new StringBuilder();
            // On failure the result is the Windows error code as decimal text, so a caller
            // comparing it with language codes simply finds no match.
            if (Windows.GetLocaleInfo(aLanguage, (uint)aLocalInfo, S, IntPtr.Size) != 0)
                Result = S.ToString();
            else
                Result = SysUtils.IntToStr(Windows.GetLastError());
            return Result;
        }
        internal TAccessManager GetAccessManager()
        {
            return FAccessManager;
        }
        /// <summary>
        /// Created on first access and bound to the parent storage unit found by this manager's
        /// storage id.
        /// </summary>
        internal TAuditKeyRatioManager GetAuditKeyRatioManager()
        {
            TAuditKeyRatioManager Result;
            if (FAuditKeyRatioManager == null)
                FAuditKeyRatioManager = new TAuditKeyRatioManager(GetParentAppStorageUnit());
            Result = FAuditKeyRatioManager;
            return Result;
        }
        internal TModelManager GetModelManager()
        {
            return FModelManager;
        }
        internal TBaseCountrySpecific GetCountrySpecific()
        {
            TBaseCountrySpecific Result;
            // Rebuilds when nothing is cached or when the cached object's language differs,
            // compared case-insensitively. For example, after the language model changes from SVE
            // to NOR, the Swedish object is freed and a TNorCountrySpecific is created.
            if (FCountrySpecific == null || !SysUtils.AnsiSameText(this.LocalLanguage, FCountrySpecific.LocalLanguage))
            {
                object lObject = FCountrySpecific;
                // The old object is freed before the new one is chosen. If the language is none of
                // the four handled codes, the exception therefore leaves the field null, and the
                // next call tries again instead of returning the stale object.
                SysUtils.FreeAndNil(ref lObject);
                FCountrySpecific = lObject as TBaseCountrySpecific;
                if (SysUtils.AnsiSameText(this.LocalLanguage, "SVE"))
                    FCountrySpecific = new TSveCountrySpecific(GetParentAppStorageUnit());
                else if (SysUtils.AnsiSameText(this.LocalLanguage, "NOR"))
                    FCountrySpecific = new TNorCountrySpecific(GetParentAppStorageUnit());
                else if (SysUtils.AnsiSameText(this.LocalLanguage, "DAN"))
                    FCountrySpecific = new TDanCountrySpecific(GetParentAppStorageUnit());
                else if (SysUtils.AnsiSameText(this.LocalLanguage, "ENU"))
                    FCountrySpecific = new TEnuCountrySpecific(GetParentAppStorageUnit());
                else
                    throw new Exception(this.LocalLanguage + " not supported in TReRoot.GetCountrySpecific.");
            }
            Result = FCountrySpecific;
            return Result;
        }
        internal TDGDStyleModelManager GetStyleManager()
        {
            // Obtained from the storage unit on every access; no reference is cached in a field
            // here.
            return (TDGDStyleModelManager)base.StorageUnit.InsertModelManager(TDGDStyleModelManager.TMeta.Instance);
        }
        protected internal override IMEPView CreateView(Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView)
        {
            IMEPView Result;
            string lResult;
            // Stays "Error" unless the model-to-view selection finishes, so the END log line
            // records whether view creation threw.
            lResult = "Error";
            TLog.Msg(TLog.ev.bmb, "{10A94B04-7E09-4A66-A44B-DB0516DDF9F1}", TLogLevel.llNormal, TLogType.ltNone, "CREATE VIEW ------------ START : ");
            try
            {
                // The view is chosen by the concrete model class; any other model kind yields a
                // null view.
                if (Model.GetInstance() is TAuditMvModel)
                    Result = new TAuditMvView(AOwner);
                else if (Model.GetInstance() is TMvAuditStepModel)
                    Result = new TAuditStepFrame(AOwner);
                else if (Model.GetInstance() is TEmptyModel)
                    Result = new TEmptyFrame(AOwner);
                else if (Model.GetInstance() is TAccountsBalancesModel)
                    Result = new TAccountsBalancesFrame(AOwner);
                else if (Model.GetInstance() is TReRowManagerModel)
                    Result = new TReRowManagerFrame(AOwner);
                else
                    Result = null;
                lResult = "Ok";
            }
            finally
            {
                // Runs even when view creation throws, so every START log line is paired with an
                // END line.
                TLog.Msg(TLog.ev.bmb, "{89D13740-A3A8-47BB-BAAF-0AA8E89EF865}", TLogLevel.llNormal, TLogType.ltNone, "CREATE VIEW ------------ END : [" + lResult + "]");
            } /* try */
            return Result;
        }
        protected internal override IMEPView CreateWpfView(IMEPModel Model, object Options)
        {
            return TWpfViewFactory.CreateView(Model, Options, null);
        }
        /// <summary>
        /// Order matters: InsertImportHistory reads the service provider, so an
        /// ISieImportControlService must be registered there before any manager is constructed.
        /// Otherwise the call through the null service reference throws.
        /// </summary>
        public TAuditModelManager()
        {
            FModelManager = new TModelManager(null);
            FCountrySpecific = null;
            FAccessManager = new TAccessManager();
            FAuditKeyRatioManager = null;
            FIsBureauOperationClosed = false;
            InitClientInfo();
            InsertImportHistory();
        }
        public override void Destroy()
        {
            // The Disposed_ flag makes a second Destroy call do nothing.
            if (!Disposed_)
            {
                TLog.Msg(TLog.ev.bmb, "{4C90F53C-AB28-4CA7-A0D1-03D6676C6D23}", TLogLevel.llNormal, TLogType.ltNone, "TAuditModelManager.Destroy START");
                try
                {
                    object lObject;
                    // Each owned helper is freed, and its field is left null through the cast of
                    // the cleared reference.
                    lObject = FModelManager;
                    SysUtils.FreeAndNil(ref lObject);
                    FModelManager = lObject as TModelManager;
                    lObject = FCountrySpecific;
                    SysUtils.FreeAndNil(ref lObject);
                    FCountrySpecific = lObject as TBaseCountrySpecific;
                    lObject = FAccessManager;
                    SysUtils.FreeAndNil(ref lObject);
                    FAccessManager = lObject as TAccessManager;
                    lObject = FAuditKeyRatioManager;
                    SysUtils.FreeAndNil(ref lObject);
                    FAuditKeyRatioManager = lObject as TAuditKeyRatioManager;
                    lObject = FClientInfo;
                    SysUtils.FreeAndNil(ref lObject);
                    FClientInfo = lObject as TTiClientInfo;
                    // The base class is destroyed only after the owned helpers.
                    base.Destroy();
                    TLog.Msg(TLog.ev.bmb, "{A10D2894-06A9-425A-B75E-EDD599B50047}", TLogLevel.llNormal, TLogType.ltNone, "TAuditModelManager.Destroy OK");
                }
                finally
                {
                    // Logged in finally so that END appears even if freeing throws; in that case
                    // Disposed_ stays false.
                    TLog.Msg(TLog.ev.bmb, "{A86029BA-2710-4DD0-B5B1-26E2620AA7AC}", TLogLevel.llNormal, TLogType.ltNone, "TAuditModelManager.Destroy END");
                } /* try */
                Disposed_ = true;
            }
        }
        public void LoadModelToManager(TStream Stream)
        {
            // Clears the step models' GUID read-write list so that the load starts from an empty
            // list. The application's internal version is passed as text along with the stream.
            TStepMd.ClearGuidReadWriteList(TStepMd.fp.bmv);
            this.ModelManager.LoadFromStream(AuditApp.Version.Internal.ToString(), Stream);
        }
        public override bool HasDelphiView(IMEPModel Model)
        {
            // Import control models are the one kind reported as having no Delphi view; every
            // other model answers true.
            return !(Model is TImportControlModel);
        }
        /// <summary>
        /// Frees any previous client info before replacing it. Calling this again therefore resets
        /// the service id and stage ids to the fixed values below.
        /// </summary>
        public void InitClientInfo()
        {
            if (FClientInfo != null)
                FClientInfo.Free();
            FClientInfo = new TTiClientInfo();
            FClientInfo.ServiceId = -3;
            FClientInfo.AddStageId(-6, -10);
            FClientInfo.AddStageId(-37, -10);
            FClientInfo.AddStageId(-38, -10);
        }
        /// <summary>
        /// The IStorageWriteEntry members report no description or entry type, always permit
        /// writing, and produce no streams, children or index nodes. Content is saved through the
        /// entries that Write adds.
        /// </summary>
        public string GetDescription()
        {
            return null;
        }
        public string GetEntryType()
        {
            return null;
        }
        public bool OkToWrite()
        {
            return true;
        }
        public void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
        {
        }
        public TStream WriteFirst(TWriteSettings aSettings)
        {
            return null;
        }
        public TStream WriteNext(TWriteSettings aSettings)
        {
            return null;
        }
        public void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
        {
        }
        /// <summary>
        /// Queues four archive entries, each with this manager as owner: form pages, access, client
        /// info and import history.
        /// </summary>
        public void Write(IWriteManager WriteManager, IXMLEntryType ParentEntry = null)
        {
            bool lSupports;
            ZipStorageUnit.IZipWriteManager lZip;
            TStream lStream;
            string lS;
            lS = "";
            lS += "1";
            WriteManager.AddEntry(new TMvXmlFormArchiveWriteEntry(this, "mvaudit_formpages", ""), null);
            lS += "2";
            WriteManager.AddEntry(new TAccessArchivewriteEntry(this, "access", ""), null);
            lS += "3";
            WriteManager.AddEntry(new TClientInfoArchiveWriteEntry(this, "clientinfo", ""), null);
            lS += "4";
            WriteManager.AddEntry(new TImportHistoryArchiveWriteEntry(this, "import-history", ""), null);
            lS += "H";
            // Index files are zipped only when the write manager also implements IZipWriteManager;
            // for other writers only the four entries above are queued.
            lSupports = SysUtils.Supports(WriteManager, typeof(ZipStorageUnit.IZipWriteManager).TypeHandle, out object tempRefLZip);
            lZip = tempRefLZip as ZipStorageUnit.IZipWriteManager;
            if (lSupports)
            {
                lS += "5";
                lStream = new TMemoryStream();
                try
                {
                    // "WkAudit1.idx" is zipped for every zip writer, and "shared.idx" is added as
                    // well when the access manager reports the file as shared.
                    lZip.Zip(lStream, "WkAudit1.idx");
                    lS += "6";
                    if (AccessManager.FileShared())
                    {
                        lZip.Zip(lStream, "shared.idx");
                        lS += "7";
                    }
                }
                finally
                {
                    // The memory stream is freed in finally even if zipping throws.
                    lStream.Free();
                } /* try */
            }
        }
        /// <summary>
        /// Finds the parent storage unit in the application's list by this manager's storage unit
        /// id.
        /// </summary>
        public BaseAppStorageUnit.TBaseAppStorageUnit GetParentAppStorageUnit()
        {
            return AuditApp.AuditStorageUnitList.Find(base.StorageUnit.Id);
        }
        /// <summary>
        /// Returns the single child of the "/root/tree" node, which is the root item of the
        /// navigation tree.
        /// </summary>
        public TItemMd GetTreeModel(bool AutoCreate = true)
        {
            TItemMd Result;
            TMd lTreeMd;
            Result = null;
            if (FModelManager != null)
            {
                lTreeMd = FModelManager.GetModelWithAddress("/root/tree");
                // When the tree node is missing and AutoCreate is true, InsertTreeModel builds it
                // and the address is read again.
                if (lTreeMd == null && AutoCreate)
                {
                    InsertTreeModel();
                    lTreeMd = ModelManager.GetModelWithAddress("/root/tree");
                }
                // Yields null when the tree node has no children or more than one, and also when
                // there is no model store.
                if (lTreeMd != null && lTreeMd.ModelCount() == 1)
                    Result = (TItemMd)lTreeMd.GetModel(0);
            }
            return Result;
        }
        /// <summary>
        /// Deletes any existing "/root/tree" node and adds a new "tree" node under the root whose
        /// only child comes from the country-specific tree factory. That is the one-child shape
        /// GetTreeModel expects, and the tree's content follows the current language.
        /// </summary>
        public void InsertTreeModel()
        {
            TMd lTree;
            if (this.ModelManager != null)
                this.ModelManager.DeleteModel(new TAddress("/root/tree", "", TAddress.__nfe5fc5a67987b8b69b9e7ad3.adDefault));
            lTree = this.ModelManager.AddModel(this.ModelManager.Model, new TMd("tree"));
            lTree.AddModel(CountrySpecific.TreeFactory(), true);
        }
        /// <summary>
        /// Scans this manager's models in order and returns the first TAuditMvModel matching this
        /// storage unit id and the form address, or null.
        /// </summary>
        public TMEPModel FindAuditMvModel(string FormAddress)
        {
            TMEPModel Result;
            int I;
            TAuditStorageUnit lStorage;
            lStorage = AuditApp.AuditStorageUnitList.Find(base.StorageUnit.Id);
            int batchCount = base.ModelsCount;
            for (int batchI = 0; batchI < batchCount; batchI++)
            {
                I = batchI;
                if (this[I] is TAuditMvModel && (this[I] as TAuditMvModel).IsEqual(base.StorageUnit.Id, FormAddress))
                {
                    Result = (TAuditMvModel)this[I];
                    return Result;
                }
            }
            Result = null;
            return Result;
        }
        public TMEPModel InsertAuditMvModel(string FormAddress)
        {
            TMEPModel Result;
            TLog.Msg(TLog.ev.bmb, "{F6B8EC1B-0143-4840-8253-791B0B402941}", TLogLevel.llNormal, TLogType.ltNone, "InsertAuditMvModel");
            // Find-or-create keeps at most one audit form model per form address for this storage
            // unit.
            Result = FindAuditMvModel(FormAddress);
            if (Result == null)
            {
                TAuditStorageUnit lStorage;

                lStorage = AuditApp.AuditStorageUnitList.Find(base.StorageUnit.Id);
                Result = new TAuditMvModel(base.StorageUnit.Id, FormAddress);
                base.AddModel(Result);
            }
            return Result;
        }
        /// <summary>
        /// Unlike the private search, this never returns null: a missing tree or a missing matching
        /// node raises an exception naming the form id. Calling GetTreeModel with its default
        /// argument also builds the tree when it is absent.
        /// </summary>
        public TMvFormItemMd FindTreeItemMd([TAliasTypeAttribute(typeof(TMd.__n79f14a4544ea1e3731fc84c3))] TMd.__n79f14a4544ea1e3731fc84c3 AnyAuditFormMd, string FormId)
        {
            TMvFormItemMd Result;

            Result = null;
            TItemMd lTreeMd;
            lTreeMd = GetTreeModel();
            if (lTreeMd != null)
                Result = DoFindTreeItemMd(AnyAuditFormMd, FormId, lTreeMd);
            if (Result == null)
                throw new Exception("Can not find tree node for " + FormId);
            return Result;
        }

        /// <summary>
        /// Searches depth-first, parent before children. A node matches when it is a TMvFormItemMd
        /// whose AuditFormMdStr equals the class name of AnyAuditFormMd, whose Year is 0 and whose
        /// FormId equals FormId. Both string comparisons are ordinal, with null treated as empty.
        /// </summary>
        private static TMvFormItemMd DoFindTreeItemMd(TMd.__n79f14a4544ea1e3731fc84c3 AnyAuditFormMd, string FormId, TItemMd ItemMd)
        {
            int I;
            TMvFormItemMd Result = null;
            if (ItemMd is TMvFormItemMd)
            {
                TMvFormItemMd lItemMd;
                lItemMd = ItemMd as TMvFormItemMd;
                if ((string.CompareOrdinal(lItemMd.AuditFormMdStr ?? "", TMd.ClassName(AnyAuditFormMd) ?? "") == 0) &&
                    (lItemMd.Year == 0) &&
                    (string.CompareOrdinal(lItemMd.FormId ?? "", FormId ?? "") == 0))
                {
                    Result = lItemMd;
                    return Result;
                }
            }
            int batchCount = ItemMd.ModelCount();
            for (int batchI = 0; batchI < batchCount; batchI++)
            {
                I = batchI;
                // Every child is cast to TItemMd, so a child of another type makes the cast throw.
                // The first match found in any subtree stops the loop.
                Result = DoFindTreeItemMd(AnyAuditFormMd, FormId, (TItemMd)ItemMd.GetModel(I));
                if (Result != null)
                {
                    break;
                }
            }
            return Result;
        }
        /// <summary>
        /// Reuses the first audit step model found and overwrites only its Post. Year takes effect
        /// only when a new model is created.
        /// </summary>
        public TMEPModel InsertAuditStepModel(string Year, string Post)
        {
            TMEPModel Result;
            int I;
            TMvAuditStepModel lModel;
            int batchCount = base.ModelsCount;
            for (int batchI = 0; batchI < batchCount; batchI++)
            {
                I = batchI;
                if (this[I] is TMvAuditStepModel)
                {
                    lModel = this[I] as TMvAuditStepModel;
                    lModel.Post = Post;
                    Result = lModel;
                    return Result;
                }
            }
            Result = new TMvAuditStepModel(this, Year, Post);
            base.AddModel(Result);
            return Result;
        }
        /// <summary>
        /// Returns the existing empty model if there is one, otherwise creates and adds one. The
        /// accounts balances, row manager and import control inserts below follow the same
        /// find-or-create pattern, so each keeps at most one model of its kind.
        /// </summary>
        public TMEPModel InsertEmptyModel()
        {
             TMEPModel Result;
             int I;
            int batchCount = base.ModelsCount;
            for (int batchI = 0; batchI < batchCount; batchI++)
            {
                I = batchI;
                if (this[I] is TEmptyModel)
                {
                    Result = this[I] as TEmptyModel;
                    return Result;
                }
            }
            Result = new TEmptyModel(this);
            base.AddModel(Result);
            return Result;
        }
        public TMEPModel InsertAccountsBalancesModel()
        {
             TMEPModel Result;
             int I;
            int batchCount = base.ModelsCount;
            for (int batchI = 0; batchI < batchCount; batchI++)
            {
                I = batchI;
                if (this[I] is TAccountsBalancesModel)
                {
                    Result = this[I] as TAccountsBalancesModel;
                    return Result;
                }
            }
            Result = new TAccountsBalancesModel(this);
            base.AddModel(Result);
            return Result;
        }
        public TMEPModel InsertReRowManagerModel()
        {
             TMEPModel Result;
             int I;
            int batchCount = base.ModelsCount;
            for (int batchI = 0; batchI < batchCount; batchI++)
            {
                I = batchI;
                if (this[I] is TReRowManagerModel)
                {
                    Result = this[I] as TReRowManagerModel;
                    return Result;
                }
            }
            Result = new TReRowManagerModel(this);
            base.AddModel(Result);
            return Result;
        }
        public TMEPModel InsertImportControlModel()
        {
             TMEPModel Result;
            int I;
            TImportControlModel lModel;
            int batchCount = base.ModelsCount;
            for (int batchI = 0; batchI < batchCount; batchI++)
            {
                I = batchI;
                if (this[I] is TImportControlModel)
                {
                    lModel = (TImportControlModel)this[I];
                    Result = lModel;
                    return Result;
                }
            }
            Result = new TImportControlModel(this);
            base.AddModel(Result);
            return Result;
        }
        /// <summary>
        /// Drops the current history and immediately obtains a new one from the import control
        /// service.
        /// </summary>
        public void ClearImportHistory()
        {
            FImportHistory = null;
            InsertImportHistory();
        }
        public void InsertImportHistory()
        {
            // Requires the service to be registered in TServiceProvider; otherwise the call
            // through the null service reference throws.
            FImportHistory = TServiceProvider.GetInstance().SieImportControlServices.NewImportHistory();
        }
        [Browsable(false)]
        public uint LanguageID
        {
            get
            {
                // Recomputed on every read, so a change to the "/root/language-id" model shows up
                // at once.
                return this.GetLanguageID();
            }
        }
        [Browsable(false)]
        public string LocalLanguage
        {
            get
            {
                // Calls GetLocaleInfo on every read; the result is not cached.
                return GetLocalLanguage();
            }
        }
        [Browsable(false)]
        public TModelManager ModelManager
        {
            get
            {
                return GetModelManager();
            }
        }
        [Browsable(false)]
        public TAccessManager AccessManager
        {
            get
            {
                return GetAccessManager();
            }
        }
        [Browsable(false)]
        public TAuditKeyRatioManager AuditKeyRatioManager
        {
            get
            {
                return GetAuditKeyRatioManager();
            }
        }
        [Browsable(false)]
        public TDGDStyleModelManager StyleManager
        {
            get
            {
                return GetStyleManager();
            }
        }
        [Browsable(false)]
        public TBaseCountrySpecific CountrySpecific
        {
            get
            {
                // A read may free and replace the cached country object after a language change,
                // so callers should not keep an earlier instance across such a change.
                return GetCountrySpecific();
            }
        }
        [Browsable(false)]
        public TTiClientInfo ClientInfo
        {
            get
            {
                return FClientInfo;
            }
            set
            {
                // Stores the reference as given; Destroy frees whatever object this field holds at
                // that time.
                FClientInfo = value;
            }
        }
        [Browsable(false)]
        public bool AskKlient
        {
            get
            {
                return FAskKlient;
            }
            set
            {
                FAskKlient = value;
            }
        }
        [Browsable(false)]
        public string TigerFilePath
        {
            get
            {
                return FTigerFilePath;
            }
            set
            {
                FTigerFilePath = value;
            }
        }
        [Browsable(false)]
        public bool AddToClient
        {
            get
            {
                return FAddToClient;
            }
            set
            {
                FAddToClient = value;
            }
        }
        [Browsable(false)]
        public bool IsBureauFile
        {
            get
            {
                return FIsBureauFile;
            }
            set
            {
                FIsBureauFile = value;
            }
        }
        [Browsable(false)]
        public bool IsBureauOperationClosed
        {
            get
            {
                return FIsBureauOperationClosed;
            }
            set
            {
                FIsBureauOperationClosed = value;
            }
        }
        [Browsable(false)]
        public IImportHistory ImportHistory
        {
            get
            {
                // Read-only here; it changes only through InsertImportHistory and
                // ClearImportHistory.
                return FImportHistory;
            }
        }

    }
}
