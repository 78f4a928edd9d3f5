/*
 * Keeps one open document's model managers, metadata, financial years and save state together, and
 * drives new-year conversion, autosave and full saves. Most manager properties are looked up again
 * on every access, either through StorageUnit.InsertModelManager or through AuditManager, so
 * little state lives here beyond lock flags, a few lazily built helpers and the calculation list.
 * The Init* methods wire callbacks into each manager. Financial-year requests are answered from
 * CompDataUnit.TCompData, row-manager events raise AnythingChanged and reapply key-ratio settings,
 * and model changes mark the tree status as stale. Init creates the metadata node and an empty
 * first year, and metadata reads and writes depend on that node existing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Borland.Vcl;
using Borland.Delphi;
using System.Runtime.InteropServices;
namespace AuditStorageUnit
{
    [Borland.Delphi.TUnitNameAttribute("AuditStorageUnit")]
    public partial class TAuditStorageUnit : BaseAppStorageUnit.TBaseAppStorageUnit, TaStatementUnit.IAppData
    {
        /// <summary>
        /// Set and read only through the AutoWriteFailed property. AutoWrite reports failure
        /// through its return value and does not touch this flag itself.
        /// </summary>
        internal bool FAutoWriteFailed;
        /// <summary>
        /// Built lazily by InitAccountRowModelManager and handed to the row model manager as its
        /// account list. Dispose clears it only after base.Dispose has run.
        /// </summary>
        internal MainAccountListUnit.IMainAccountList FMainAccountList;
        /// <summary>
        /// Created lazily by GetPostAccountList and created again unconditionally in Init, so after
        /// Init the list always comes from Init's arguments (1, 2).
        /// </summary>
        internal AccountUnit.IPostAccountList FPostAccountList;
        /// <summary>
        /// Lazily created and loaded by GetAptaSelectionQueriesHandler, and released in Dispose.
        /// </summary>
        internal ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler FAptaSelectionQueriesHandler;
        /// <summary>
        /// Starts true, is set true again in Init, and is raised by ModelManagerChanged on every
        /// model change, so readers see true until something outside this class clears it.
        /// </summary>
        internal bool FUpdatedTreeStatusNeeded;
        /// <summary>
        /// Number of years passed to TMainAccountList in InitAccountRowModelManager. The
        /// constructor sets it to 6 and nothing in this class changes it.
        /// </summary>
        internal int FNoOfYearInMAccL;
        internal bool FCheckedOut;
        /// <summary>
        /// Only ever set to null here. Dispose frees it only when it is non-null.
        /// </summary>
        internal KeyRatioListOfKeyRatioGroupsUnitSVE.TLSKeyRatioValueSVE FLSKeyRatioValueSVE;
        /// <summary>
        /// Holds the TCalculation and TShareSummation objects that Init creates for this unit.
        /// Dispose frees it and leaves the field null.
        /// </summary>
        internal Borland.Vcl.TInterfaceList FCalculationList;
        /// <summary>
        /// Created once in the constructor from the application's factory, with this unit as its
        /// argument. It is exposed read-only.
        /// </summary>
        internal WpItemMdTreeBuilderInterfaceUnit.IWpItemMdTreeBuilder FWpItemMdTreeBuilder;
        internal MvNavigationTreeUnit.IUserControlHandler FUserControlHandler;
        /// <summary>
        /// True when the user has locked the file. ConvertYear then skips the save prompt and the
        /// extra UserLockFile call, and clears this flag and the date afterwards.
        /// </summary>
        internal bool FUserHasLockedFile;
        /// <summary>
        /// Companion text to FUserHasLockedFile. ConvertYear resets it to an empty string together
        /// with the flag.
        /// </summary>
        internal string FUserHasLockedFileDate;
        internal string FLastVisitedPost;
        [System.Diagnostics.DebuggerNonUserCode]
        internal FinancialYearsManagerUnit.TFinancialYearsManager GetFinancialYears()
        {
            // Nothing is cached here: every call asks the storage unit for the manager registered
            // under the meta instance. The other InsertModelManager getters below follow the same
            // pattern.
            return ((FinancialYearsManagerUnit.TFinancialYearsManager)(this.StorageUnit.InsertModelManager(FinancialYearsManagerUnit.TFinancialYearsManager.MetaTFinancialYearsManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountRows.TDataRowManager GetIncomeStatementDataRowManager()
        {
            // The data row managers are keyed by the data id alone ("IncomeStatement" or
            // "BalanceSheet"). The visual ones below add a second id.
            return (this.AccountRowModelManager.InsertRowManager("IncomeStatement"));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountRows.TDataRowManager GetBalanceSheetDataRowManager()
        {
            return (this.AccountRowModelManager.InsertRowManager("BalanceSheet"));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountVisualRows.TVisualRowManager GetUserIncomeStatementVisualRowManager()
        {
            // The "default" visual managers are the User* pair. Init gives them a shared
            // synchronizer of their own, separate from the pair used by the key-ratio views.
            return (this.AccountRowModelManager.InsertVisualRowManager("IncomeStatement", "default"));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountVisualRows.TVisualRowManager GetUserBalanceSheetVisualRowManager()
        {
            return (this.AccountRowModelManager.InsertVisualRowManager("BalanceSheet", "default"));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountVisualRows.TVisualRowManager GetIncomeStatementVisualRowManager()
        {
            // The "keyratio" visual managers are the ones InitRowManager recognises. It attaches
            // the key-ratio attribute setting to exactly these two.
            return (this.AccountRowModelManager.InsertVisualRowManager("IncomeStatement", "keyratio"));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountVisualRows.TVisualRowManager GetBalanceSheetVisualRowManager()
        {
            return (this.AccountRowModelManager.InsertVisualRowManager("BalanceSheet", "keyratio"));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountRowModelManagerUnit.TAccountRowModelManager GetAccountRowModelManager()
        {
            return ((AccountRowModelManagerUnit.TAccountRowModelManager)(this.StorageUnit.InsertModelManager(AccountRowModelManagerUnit.TAccountRowModelManager.MetaTAccountRowModelManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AccountsManagerInterfaceUnit.IAccountsManager GetAccountsManager()
        {
            return ((AccountsManagerUnit.TAccountsManager)(this.StorageUnit.InsertModelManager(AccountsManagerUnit.TAccountsManager.MetaTAccountsManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal PrivaRel.TAptaQueryManager GetAptaQueryManager()
        {
            return ((PrivaRel.TAptaQueryManager)(this.StorageUnit.InsertModelManager(PrivaRel.TAptaQueryManager.MetaTAptaQueryManager.Instance)));
        }
        internal ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler GetAptaSelectionQueriesHandler()
        {
            // Built on first use only. After that the loaded handler is kept, so a later change of
            // IsSystemTemplateMode does not reload the file from the other folder.
            if (this.FAptaSelectionQueriesHandler == null)
            {
                this.FAptaSelectionQueriesHandler = new ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler();
                // In system template mode the file is read from the templates path. Otherwise it
                // comes from the program folder. The field was assigned just above, so the
                // property call here returns that same instance instead of building a second one.
                if (AuditAppUnit.Units.AuditAppUnit.AuditApp.IsSystemTemplateMode)
                    this.AptaSelectionQueriesHandler.LoadFromFile(RePaths.Units.RePaths.GetTemplatesPath(true) + "SelectionQueries.xml");
                else
                    this.FAptaSelectionQueriesHandler.LoadFromFile(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "SelectionQueries.xml");
            }
            return this.FAptaSelectionQueriesHandler;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AuditKeyRatioUnit.TAuditKeyRatioManager GetAuditKeyRatioManager()
        {
            // This getter and the ones below that read AuditManager go through
            // GetAuditModelManager, which itself calls InsertModelManager, so each property read
            // costs one manager lookup.
            return AuditManager.AuditKeyRatioManager;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal AuditModelManagerUnit.TAuditModelManager GetAuditModelManager()
        {
            return ((AuditModelManagerUnit.TAuditModelManager)(this.StorageUnit.InsertModelManager(AuditModelManagerUnit.TAuditModelManager.MetaTAuditModelManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal KeyRatioModelManagerClassUnit.TKeyRatioModelManager GetKeyRatioManager()
        {
            return ((KeyRatioModelManagerClassUnit.TKeyRatioModelManager)(this.StorageUnit.InsertModelManager(KeyRatioModelManagerClassUnit.TKeyRatioModelManager.MetaTKeyRatioModelManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal TaQueryManagerUnit.TTaQueryManager GetTaQueryManager()
        {
            return ((TaQueryManagerUnit.TTaQueryManager)(this.StorageUnit.InsertModelManager(TaQueryManagerUnit.TTaQueryManager.MetaTTaQueryManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal uint GetLanguageID()
        {
            return AuditManager.LanguageID;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal string GetLocalLanguage()
        {
            return AuditManager.LocalLanguage;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal MvModelUnit.TModelManager GetModelManager()
        {
            return AuditManager.ModelManager;
        }
        internal void ModelManagerChanged(MvModelUnit.TModelManager Manager)
        {
            // Any change in the model makes the document count as unsaved and asks for a fresh
            // tree status. Both flags stay set until other code clears them.
            this.AnythingChanged = true;
            this.UpdatedTreeStatusNeeded = true;
        }
        /// <summary>
        /// Runs once the model manager reports a loaded file. It takes the class of AuditApp.Cnv
        /// and calls its RunCnvFile with this unit and both version strings, so the file can be
        /// converted between the application version and the version it was written with.
        /// </summary>
        internal void ModelManagerManagerLoaded(MvModelUnit.TModelManager sender, string AppVersion, string FileAppVersion)
        {
            (Borland.Delphi.Units.System.GetMetaFromObject(AuditAppUnit.Units.AuditAppUnit.AuditApp.Cnv) as AuditConversionUnit.TAuditConversion.ov).RunCnvFile(this, AppVersion, FileAppVersion);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal CountrySpecificBaseUnit.TBaseCountrySpecific GetCountrySpecific()
        {
            return AuditManager.CountrySpecific;
        }
        internal AccountUnit.IPostAccountList GetPostAccountList()
        {
            // Lazy creation with the same arguments Init uses, so a unit used before Init still
            // gets a post account list.
            if (this.FPostAccountList == null)
                this.FPostAccountList = new AccountUnit.TPostAccountList(this, true, 1, 2);
            return this.FPostAccountList;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal WordProcessorModelManagerUnit.TWordProcessorModelManager GetWpModelManager()
        {
            return ((WordProcessorModelManagerUnit.TWordProcessorModelManager)(this.StorageUnit.InsertModelManager(WordProcessorModelManagerUnit.TWordProcessorModelManager.MetaTWordProcessorModelManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal ReMultiUser.TAccessManager GetAccessManager()
        {
            return AuditManager.AccessManager;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal ExternalDocumentUnit.TExternalDocumentManager GetExternalDocumentManager()
        {
            return ((ExternalDocumentUnit.TExternalDocumentManager)(this.StorageUnit.InsertModelManager(ExternalDocumentUnit.TExternalDocumentManager.MetaTExternalDocumentManager.Instance)));
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal string GetFileName()
        {
            // Either link may be null before storage is attached. The getter then returns an empty
            // string and the setter below does nothing, so FileName reads and writes never fail at
            // that point.
            if ((this.StorageUnit != null) && (this.StorageUnit.FileStorage != null))
                return this.StorageUnit.FileStorage.FileName;
            else
                return "";
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal void SetFileName([In] string Value)
        {
            if ((this.StorageUnit != null) && (this.StorageUnit.FileStorage != null))
                this.StorageUnit.FileStorage.FileName = Value;
        }
        internal CustomRuntimeVisualRows.TCustomSummation OnGetSummationObj([In] string DataId, [In] string VisualId)
        {
            // StrComp is a case-sensitive, ordinal comparison: "IncomeStatement" gets the
            // income-statement summation, "BalanceSheet" the balance-sheet one, and any other id,
            // including a different casing, gets null.
            if (Borland.Delphi.Units.System.StrComp(DataId, "IncomeStatement") == 0)
                return new AccountRowManagerSummation.TIncomeStatementSummation();
            else
                if (Borland.Delphi.Units.System.StrComp(DataId, "BalanceSheet") == 0)
                    return new AccountRowManagerSummation.TBalanceSheetSummation();
                else
                    return null;
        }
        internal void OnRowManagerCreated(AccountRowModelManagerUnit.TAccountRowModelManager Sender, CustomDataRows.TCustomDataRowManager aRowManager)
        {
            // Every data row manager the row model manager creates reports back to
            // RowManagerNotification, which is how user edits in the rows mark the document as
            // changed.
            aRowManager.AddObserver(new CustomDataRows.TRowManagerNotification(this.RowManagerNotification));
        }
        internal void OnVisualRowManagerCreated(AccountRowModelManagerUnit.TAccountRowModelManager Sender, CustomVisualRows.TCustomVisualRowManager aRowManager)
        {
            // The observer is added before InitRowManager runs, so later user changes to rows also
            // re-run InitRowManager through VisualRowManagerNotification.
            aRowManager.AddObserver(new CustomVisualRows.TVisualRowManagerNotification(this.VisualRowManagerNotification));
            this.InitRowManager(aRowManager);
        }
        internal void OnFinancialYearsEvent(FinancialYearsManagerUnit.TFinancialYearsManager Sender, FinancialYearsManagerUnit.TFinancialYearsEventCommand Command, FinancialYearsManagerUnit.TFinancialYearsEventData Data)
        {
            // Translates the financial-years manager's commands into edits of the year list kept
            // by CompDataUnit.TCompData. Commands not listed here, and
            // ec_AfterChangeFinancialYears, have no effect.
            switch (Command)
            {
                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_AddFinancialYears:
                    // Data.FinancialYear holds the new year. Only the start and end dates are
                    // passed on.
                    this.AddFinancialYear(Data.FinancialYear.GetStartDate(), Data.FinancialYear.GetEndDate());
                    break;

                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_ChangeFinancialYears:
                    // Data.OldFinancialYear identifies which stored year to overwrite.
                    // ChangeFinancialYear looks it up by its old dates.
                    this.ChangeFinancialYear(Data.FinancialYear.GetStartDate(), Data.FinancialYear.GetEndDate(), Data.OldFinancialYear.GetStartDate(), Data.OldFinancialYear.GetEndDate());
                    break;

                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_AfterChangeFinancialYears:
                    // Deliberately ignored: the change was already written when
                    // ec_ChangeFinancialYears arrived.
                    break;

                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_DeleteFinancialYears:
                    this.DeleteFinancialYear(Data.FinancialYear.GetStartDate(), Data.FinancialYear.GetEndDate());
                    break;

                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_UpdateFinancialYears:
                    // An update is forwarded to TCompData.NewFinancialYear instead of editing a
                    // single slot.
                    CompDataUnit.TCompData.NewFinancialYear(this, Data.FinancialYear.GetStartDate(), Data.FinancialYear.GetEndDate());
                    break;

                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_PreNewFinancialYear:
                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_PreNewFinancialPeriod:
                    // Year and period commands share one handler. The third argument is true only
                    // for the period variant. PreNewFinancialYearOrPeriod currently has an empty
                    // body.
                    this.PreNewFinancialYearOrPeriod(Data.FinancialYear.GetStartDate(), Data.FinancialYear.GetEndDate(), Command == FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_PreNewFinancialPeriod);
                    break;

                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_PostNewFinancialYear:
                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_PostNewFinancialPeriod:
                    // The same pattern after the new year exists. PostNewFinancialYearOrPeriod
                    // runs the application's financial-year conversion for this unit.
                    this.PostNewFinancialYearOrPeriod(Data.FinancialYear.GetStartDate(), Data.FinancialYear.GetEndDate(), Command == FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_PostNewFinancialPeriod);
                    break;

                case FinancialYearsManagerUnit.TFinancialYearsEventCommand.ec_AfterNewFinancialYear:
                    // After a new year, the stored year with the old dates is overwritten with the
                    // new dates, reusing the change path.
                    this.ChangeFinancialYear(Data.FinancialYear.GetStartDate(), Data.FinancialYear.GetEndDate(), Data.OldFinancialYear.GetStartDate(), Data.OldFinancialYear.GetEndDate());
                    break;
            }
        }
        internal string OnGetRowManagerPaths()
        {
            return CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath;
        }
        internal int GetFinancialYearsCount(FinancialYearsManagerUnit.TFinancialYearsManager aManager)
        {
            // Called back by the financial-years manager, which InitFinancialYearsManager switches
            // to VirtualData, so the count always comes from TCompData and not from the manager's
            // own storage.
            return CompDataUnit.TCompData.GetFinancialYearCount(this);
        }
        internal void GetFinancialYear(FinancialYearsManagerUnit.TFinancialYearsManager aManager, [In] int Index, [Borland.Delphi.TDate] ref TDateTime StartDate, [Borland.Delphi.TDate] ref TDateTime EndDate)
        {
            int YearNo;
            // The manager asks for zero-based indexes, while TCompData numbers years from 1. For
            // example, Index 0 reads year 1 and Index 2 reads year 3.
            YearNo = Index + 1;
            StartDate = CompDataUnit.TCompData.GetStartFinancialYearTDateTime(this, YearNo);
            EndDate = CompDataUnit.TCompData.GetEndFinancialYearTDateTime(this, YearNo);
        }
        internal void AddFinancialYear([In, Borland.Delphi.TDate] TDateTime StartDate, [In, Borland.Delphi.TDate] TDateTime EndDate)
        {
            int i;
            i = CompDataUnit.TCompData.GetFinancialYearCount(this);
            // Init seeds slot 1 with empty dates. If that is still the only slot and TCompData
            // does not report it as a financial year, the new dates fill slot 1 instead of
            // creating an empty first year followed by a real second one.
            if ((i == 1) && (!CompDataUnit.TCompData.IsFinancialYear(this, 1)))
            {
                // Both dates are converted to strings, which is the form SetFinancialYear takes.
                CompDataUnit.TCompData.SetFinancialYear(this, (string)StartDate, (string)EndDate, i);
            }
            else
            {
                // In the normal case the year is appended after the last one. With a count of 3 it
                // is written to slot 4.
                CompDataUnit.TCompData.SetFinancialYear(this, (string)StartDate, (string)EndDate, i + 1);
            }
        }
        internal void ChangeFinancialYear([In, Borland.Delphi.TDate] TDateTime NewStartDate, [In, Borland.Delphi.TDate] TDateTime NewEndDate, [In, Borland.Delphi.TDate] TDateTime OldStartDate, [In, Borland.Delphi.TDate] TDateTime OldEndDate)
        {
            int i;
            // Index values of 1 and above mean the old dates were found. Anything below 1 is
            // treated as not found.
            i = CompDataUnit.TCompData.FindFinancialYearIndex(this, OldStartDate, OldEndDate);
            if (i >= 1)
            {
                CompDataUnit.TCompData.SetFinancialYear(this, (string)NewStartDate, (string)NewEndDate, i);
            }
            else
            {
                // When the old year was never set (both dates zero, as when the first year is
                // entered), slot 1 takes the new dates. An unknown non-zero old year changes
                // nothing.
                if (OldStartDate == (TDateTime)0 && OldEndDate == (TDateTime)0)
                {
                    CompDataUnit.TCompData.SetFinancialYear(this, (string)NewStartDate, (string)NewEndDate, 1);
                }
            }
        }
        internal void DeleteFinancialYear([In, Borland.Delphi.TDate] TDateTime StartDate, [In, Borland.Delphi.TDate] TDateTime EndDate)
        {
            int i;
            i = CompDataUnit.TCompData.FindFinancialYearIndex(this, StartDate, EndDate);
            // The index is passed to DeleteFinancialYear exactly as FindFinancialYearIndex
            // returned it.
            CompDataUnit.TCompData.DeleteFinancialYear(this, i);
        }
        internal void PreNewFinancialYearOrPeriod([Borland.Delphi.TDate] TDateTime NewStartDate, [Borland.Delphi.TDate] TDateTime NewEndDate, bool NewPeriod)
        {
        }
        internal void PostNewFinancialYearOrPeriod([Borland.Delphi.TDate] TDateTime NewStartDate, [Borland.Delphi.TDate] TDateTime NewEndDate, bool NewPeriod)
        {
            // The conversion object used is the application-wide AuditApp.Cnv, with this unit
            // passed as the target.
            AuditAppUnit.Units.AuditAppUnit.AuditApp.Cnv.ConvertFinancialYear(this, NewStartDate, NewEndDate);
        }
        internal void RowManagerNotification([In] CustomDataRows.TRowManagerCommand aCommand, System.Object aData)
        {
            // Only changes made by the user count, and only when the reporting manager says it
            // changed. aData must be a TCustomDataRowManager for the cast to succeed.
            if ((aCommand == CustomDataRows.TRowManagerCommand.rmi_RowManagerChangedByUser) && ((CustomDataRows.TCustomDataRowManager)aData).Changed)
                this.AnythingChanged = true;
        }
        internal void VisualRowManagerNotification(CustomVisualRows.TVisualRowManagerCommand aCommand, CustomVisualRows.TCustomVisualRow aData)
        {
            // A user change to a row makes the settings of its manager be applied again. The cast
            // requires that manager to be an AccountVisualRows.TVisualRowManager.
            if (aCommand == CustomVisualRows.TVisualRowManagerCommand.rmi_RowChangedByUser)
                this.InitRowManager((AccountVisualRows.TVisualRowManager)aData.RowManager);
        }
        internal void InitRowManager(CustomVisualRows.TCustomVisualRowManager RowManager)
        {
            if (RowManager != null)
            {
                // FindModelManager looks the manager up without inserting it. When no row model
                // manager is registered, the key-ratio step is skipped and only the column
                // handling below runs.
                AccountRowModelManagerUnit.TAccountRowModelManager rowModelManager = (AccountRowModelManagerUnit.TAccountRowModelManager)this.StorageUnit.FindModelManager(AccountRowModelManagerUnit.TAccountRowModelManager.MetaTAccountRowModelManager.Instance);
                // Only the two "keyratio" visual managers get the key-ratio attribute. Reference
                // equality is used, so a manager with the same ids that is not registered there
                // will not match.
                if (rowModelManager != null)
                    if (object.Equals(RowManager, rowModelManager.FindVisualRowManager("IncomeStatement", "keyratio"))
                        || object.Equals(RowManager, rowModelManager.FindVisualRowManager("BalanceSheet", "keyratio")))
                    {
                        // The setting is looked up by its attribute id. The same id is listed
                        // among the visible columns below and is then hidden by
                        // HideRowManagerColumns.
                        RowAttributeUnit.IRowAttributeSetting setting = RowManager.AttributeSettings["{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}"];
                        // The setting is added only when it is missing. This keeps repeated calls
                        // from adding duplicates, because InitRowManager runs again after every
                        // user row change.
                        if (setting == null)
                        {
                            setting = new KeyRatioRowAttributeUnit.TKeyRatioRowAttributeSetting();
                            RowManager.AttributeSettings.AddSetting(setting);
                        }
                        ((KeyRatioRowAttributeUnit.TKeyRatioRowAttributeSetting)setting.GetInstance()).SetKeyRatioModelManager(this.KeyRatioManager);
                    }
            }
            // These three attribute columns are made visible first. HideRowManagerColumns runs
            // afterwards, so the column carrying the key-ratio attribute id is hidden in the end
            // even though it appears in this list.
            RowManager.SetVisibleColumns(new string[] { "{2E18B8B9-020A-41D6-9B21-E5068E55B934}", "{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}", "{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}" }, true);
            this.HideRowManagerColumns(RowManager);
        }
        internal void HideRowManagerColumns(CustomVisualRows.TCustomVisualRowManager RowManager)
        {
            CustomVisualRows.TColumnInfo ColInfo;
            // ColumnsInfo is indexed from 0 to Count - 1. With no columns the loop does not run.
            for (int Index = 0; Index <= RowManager.ColumnsInfo.Count - 1; Index++)
            {
                ColInfo = (CustomVisualRows.TColumnInfo)RowManager.ColumnsInfo.get_Items(Index);
                // The result is an AND, so this step can only hide columns: a column that is
                // already hidden stays hidden, and a visible one is hidden only when its attribute
                // id matches.
                ColInfo.Visible = ColInfo.Visible && Borland.Delphi.Units.System.StrComp(ColInfo.Attribute.GetId(), "{14CAAB61-5005-4C5F-BF7D-D72C7C922C58}") != 0;
            }
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal TiClientInfoUnit.TTiClientInfo GetClientInfo()
        {
            // Client info, the AskKlient flag, TigerFilePath, AddToClient and the bureau flags are
            // all stored on AuditManager. This unit only forwards reads and writes to it.
            return AuditManager.ClientInfo;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal bool GetAskKlient()
        {
            return AuditManager.AskKlient;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal void SetAskKlient([In] bool Value)
        {
            AuditManager.AskKlient = Value;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal void SetClientInfo([In] TiClientInfoUnit.TTiClientInfo Value)
        {
            AuditManager.ClientInfo = Value;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal bool GetAddToClient()
        {
            return AuditManager.AddToClient;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal string GetTigerFilePath()
        {
            return AuditManager.TigerFilePath;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal void SetAddToClient([In] bool Value)
        {
            AuditManager.AddToClient = Value;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal void SetTigerFilePath([In] string Value)
        {
            AuditManager.TigerFilePath = Value;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal bool GetIsBureauFile()
        {
            return AuditManager.IsBureauFile;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal void SetIsBureauFile([In] bool Value)
        {
            AuditManager.IsBureauFile = Value;
        }
        /// <summary>
        /// Starts a new financial year, optionally with given dates, and returns true only when the
        /// years manager created it. Zero dates mean that no dates were given: the user may then be
        /// asked to save first, and null date objects are passed on. For example, NewPeriod()
        /// passes 0 and 0 and so reaches the prompt.
        /// </summary>
        internal bool ConvertYear(TDateTime StartDate, TDateTime EndDate)
        {
            CYVEVIADateUnit.TCyveviaDate startMDate = null;
            CYVEVIADateUnit.TCyveviaDate endMDate = null;
            bool WriteYearOK = false;
            bool ContinueConvert = false;
            WriteYearOK = false;
            // With no financial years at all nothing happens and false is returned, without asking
            // the user anything.
            if (this.GetFinancialYears().Count > 0)
            {
                {
                    // Account observers are paused for the whole conversion. The finally block
                    // restarts them even when an exception leaves this method.
                    this.AccountsManager.StopObservers();
                    try
                    {
                        ContinueConvert = true;
                        // The nested else belongs to the inner if. The prompt is shown only when a
                        // date is zero, the user has not locked the file, and AnythingChanged is
                        // true. In every other case conversion goes ahead.
                        if (StartDate == (TDateTime)0 || EndDate == (TDateTime)0)
                            if (UserHasLockedFile)
                                ContinueConvert = true;
                            else
                                if (this.AnythingChanged)
                                    switch (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1322, "Nuvarande räkenskapsår ej sparat. Vill du spara?", CYVEVIAMessagesUnit.TAskMsgBtn.AskMsgBtnYesNoCancel))
                                    {
                                        case CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultYes:
                                            // Yes saves everything first, and a failed save
                                            // cancels the conversion. No carries on without
                                            // saving, and Cancel stops.
                                            ContinueConvert = AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, this, true);
                                            break;

                                        case CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultNo:
                                            ContinueConvert = true;
                                            break;

                                        case CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultCancel:
                                            ContinueConvert = false;
                                            break;
                                    }

                        if (ContinueConvert)
                        {
                            // The documentation options the user chooses are used both to create
                            // the PDF and for the UserLockFile call below.
                            NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf documentationOptions = NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.AskNewYearDocumentationPdf(NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.MetaTNewYearDocumentationPdf.Instance);
                            AuditConversionUnit.TAuditConversion.YearConvertCreatePDF(AuditConversionUnit.TAuditConversion.MetaTAuditConversion.Instance, documentationOptions);
                            // The file is locked here only when the user had not already locked
                            // it. Note that the argument is the application's active storage unit,
                            // not necessarily this one. A successful lock is logged.
                            if ((!UserHasLockedFile) && AuditAppUnit.Units.AuditAppUnit.AuditApp.UserLockFile(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, true, documentationOptions))
                                LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{BBF99E7E-55F9-4467-AE8C-B8FE45201B99}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditStorageUnit.ConvertYear - UserHasLockedFile");
                            // From here on the lock flags are cleared whatever UserLockFile
                            // returned, so the new year starts unlocked from this unit's point of
                            // view.
                            UserHasLockedFile = false;
                            UserHasLockedFileDate = "";
                            // All views are closed before the years manager builds the new year.
                            ViewUtils.TViewUtils.CloseAllViews();
                            // Date objects are built only when both dates are non-zero. Otherwise
                            // both stay null and NewFinancialYearOrPeriod receives nulls.
                            if (StartDate != (TDateTime)0 && EndDate != (TDateTime)0)
                            {
                                startMDate = new CYVEVIADateUnit.TCyveviaDate();
                                startMDate.DelphiDateFactor = StartDate;
                                endMDate = new CYVEVIADateUnit.TCyveviaDate();
                                endMDate.DelphiDateFactor = EndDate;
                            }
                            // Only a successful new year leads to unlocking and clearing the file
                            // name. On false the file keeps its name and lock, and the method
                            // returns false.
                            if (this.GetFinancialYears().NewFinancialYearOrPeriod(startMDate, endMDate))
                            {
                                try
                                {
                                    // Unlocking uses the current FileName, so it must run before
                                    // the name is cleared below. Any exception is ignored so the
                                    // conversion still counts as done.
                                    UnlockFile();
                                }
                                catch (Exception)
                                {
                                    //ignore if faile
                                }
                                // An empty name makes the next WriteAll go through InitWrite's
                                // empty-name branch, which forces Save As so the new year is saved
                                // under a new file.
                                FileName = "";
                                WriteYearOK = true;
                                // Only in client server mode are the period id cleared and the
                                // three status ids reset to the values shown.
                                if (tiTigerConnectionUnit.Units.tiTigerConnectionUnit.Tiger.ServerState == tiTigerConnectionUnit.TServerState.tsClientMode)
                                {
                                    ClientInfo.PeriodId = "";
                                    ClientInfo.SetStatusId(-6, -1);
                                    ClientInfo.SetStatusId(-37, -1);
                                    ClientInfo.SetStatusId(-38, -1);
                                }
                            }
                        }
                    }
                    finally
                    {
                        this.AccountsManager.StartObservers();
                    }
                }
            }
            // False whenever there were no years, the user cancelled, the save failed, or the
            // years manager refused the new year.
            return WriteYearOK;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal bool GetIsBureauOperationClosed()
        {
            return AuditManager.IsBureauOperationClosed;
        }
        [System.Diagnostics.DebuggerNonUserCode]
        internal void SetIsBureauOperationClosed([In] bool Value)
        {
            AuditManager.IsBureauOperationClosed = Value;
        }
        /// <summary>
        /// Sets field defaults and the word-processor tree builder only. Model nodes, metadata,
        /// calculations and the first year are created by Init.
        /// </summary>
        public TAuditStorageUnit()
            :
            base()
        {
            this.FAutoWriteFailed = false;
            this.FUpdatedTreeStatusNeeded = true;
            // Year count later handed to TMainAccountList in InitAccountRowModelManager.
            this.FNoOfYearInMAccL = 6;
            this.FLSKeyRatioValueSVE = null;
            this.FCalculationList = null;
            this.FPostAccountList = null;
            this.FAptaSelectionQueriesHandler = null;
            // The factory receives this unit while it is still being constructed.
            this.FWpItemMdTreeBuilder = AuditAppUnit.Units.AuditAppUnit.AuditApp.WpItemMdTreeBuilderFactory(this);
        }
        public override void Dispose()
        {
            // Disposed_ is set only after the try block completes. If an exception escapes, the
            // flag stays false and a later Dispose call runs the whole sequence again.
            if (!Disposed_)
            {
                KeyRatioModelManagerClassUnit.TKeyRatioModelManager keyRatioModelmgr;
                // The end log entry reports "Error" unless execution reached the end of the try
                // block, because the finally block logs whichever value ok holds.
                string ok = "Error";
                LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{2F84BF32-96AB-4EE2-9E4A-A21650B66414}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditStorageUnit.Destroy start");
                try
                {
                    this.ModelManager.OnChanged += null;
                    this.ModelManager.OnManagerLoaded += null;
                    this.FAptaSelectionQueriesHandler.Free();
                    keyRatioModelmgr = KeyRatioManager;
                    // The key-ratio external-value event is removed only when both managers can
                    // still be obtained, and before base.Dispose runs.
                    if ((keyRatioModelmgr != null) && (this.AuditKeyRatioManager != null))
                        keyRatioModelmgr.RemoveExternalValuesEvent(new KeyRatioCalculatedValueModelUnit.TFuncExtCalc(this.AuditKeyRatioManager.BasKeyRatioEvent));
                    this.FLSKeyRatioValueSVE?.Free();
                    // FreeAndNil needs a ref object variable, so the list is passed through a
                    // local and the field is then assigned the nulled result.
                    Object CalculationListObj = this.FCalculationList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref CalculationListObj);
                    this.FCalculationList = CalculationListObj as Borland.Vcl.TInterfaceList;
                    this.FPostAccountList = null;
                    // The base class is disposed before FMainAccountList is cleared. Fields that
                    // are not cleared here are left as they were.
                    base.Dispose();
                    this.FMainAccountList = null;
                    ok = "Ok";
                }
                finally
                {
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{DA8D5065-BA26-4B6E-9927-0ABA72F68A03}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditStorageUnit.Destroy end [" + ok + "]");
                }
                Disposed_ = true;
            }
        }
        public void Init()
        {
            // Change and load handlers are attached before the root model is assigned, so the
            // model work that follows goes through ModelManagerChanged.
            this.ModelManager.OnChanged += new MvModelUnit.TManagerChangeEvent(this.ModelManagerChanged);
            this.ModelManager.OnManagerLoaded += new MvModelUnit.TManagerLoadedEvent(this.ModelManagerManagerLoaded);
            // A new "root" model replaces any existing one. Every node created below hangs under
            // it.
            this.ModelManager.Model = new MvModelUnit.TMd("root");
            this.ModelManager.AddModel(this.ModelManager.Model, new MvModelUnit.TIntMd("language-id", "", CyveviaSystemTypes.TMEPGlobal.GetInstance().LocaleId));
            // Metadata nodes must exist before SetMetadataValue below, because SetMetadataValue
            // silently does nothing for a missing node.
            this.InsertDefaultMetadata(this.LocalLanguage);
            // The text combines the application's internal and visual version numbers.
            this.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdNewInInternalWp, "New in " + AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString() + " (visual " + AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Visual.ToString() + ")");
            // "years" is an indexed list model with a single "year" child added straight away.
            MvModelUnit.TMd model = this.ModelManager.AddModel(this.ModelManager.Model, new MvModelUnit.TIndLstMd("years"));
            this.ModelManager.AddModel(model, new MvModelUnit.TMd("year"));
            // Seeds slot 1 with empty dates. AddFinancialYear later reuses this slot for the first
            // real year.
            CompDataUnit.TCompData.SetFinancialYear(this, "", "", 1);
            // The calculation list is created here and freed in Dispose. Before Init runs, the
            // field is null.
            this.FCalculationList = new Borland.Vcl.TInterfaceList();
            this.FCalculationList.Add(new MvCalculationUnit.TCalculation(this));
            this.FCalculationList.Add(new MvCalculationUnit.TShareSummation(this));
            // The two "keyratio" managers share one synchronizer, and the two "default" (User*)
            // managers share a second one. Reading each property creates or fetches the manager
            // through the row model manager.
            CustomVisualRows.ISyncronizeVisualRowManagers sync = new SyncronizeVisualRowManagersUnit.TSyncronizeVisualRowManagers(null);
            this.BalanceSheetVisualRowManager.Syncronizer = sync;
            this.IncomeStatementVisualRowManager.Syncronizer = sync;
            sync = new SyncronizeVisualRowManagersUnit.TSyncronizeVisualRowManagers(null);
            this.UserBalanceSheetVisualRowManager.Syncronizer = sync;
            this.UserIncomeStatementVisualRowManager.Syncronizer = sync;
            // Replaces any list GetPostAccountList may have created earlier.
            this.FPostAccountList = new AccountUnit.TPostAccountList(this, true, 1, 2);
            this.FUpdatedTreeStatusNeeded = true;
            // Called only for its side effect of requesting the financial-years manager through
            // InsertModelManager. The result is not used.
            this.GetFinancialYears();
            this.AptaQueryManager.LoadTestQuestionsFromFile(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "AptaTestQuestions.xml");
            // The used-law type is reset to its default for the current language after all the
            // nodes above exist. With "SVE", for example, it becomes "ISA".
            this.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdUsedLawType, this.GetMetadataDefaultValue(this.LocalLanguage, BaseAppStorageUnit.TReMetaData.mdUsedLawType));
        }
        /// <summary>
        /// Same flow as ConvertYear(StartDate, EndDate), but the save prompt depends only on the
        /// lock flag and AnythingChanged, null dates are always passed, and the client-mode status
        /// reset is not done.
        /// </summary>
        public bool ConvertYear()
        {
            bool WriteYearOK = false;
            bool ContinueConvert = false;
            WriteYearOK = false;
            if (this.GetFinancialYears().Count > 0)
            {
                {
                    this.AccountsManager.StopObservers();
                    try
                    {
                        ContinueConvert = true;
                        // Without dates there is no date condition: the prompt appears whenever
                        // the file is not user-locked and has unsaved changes.
                        if (UserHasLockedFile)
                            ContinueConvert = true;
                        else
                            if (this.AnythingChanged)
                                switch (CYVEVIAMessagesUnit.TMEPMessages.AskMsg(1321, "Nuvarande räkenskapsår ej sparat. Vill du spara?", CYVEVIAMessagesUnit.TAskMsgBtn.AskMsgBtnYesNoCancel))
                                {
                                    case CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultYes:
                                        ContinueConvert = AuditAppUnit.Units.AuditAppUnit.AuditApp.WriteAll(true, false, this, true);
                                        break;

                                    case CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultNo:
                                        ContinueConvert = true;
                                        break;

                                    case CYVEVIAMessagesUnit.TAskMsgResult.AskMsgResultCancel:
                                        ContinueConvert = false;
                                        break;
                                }

                        if (ContinueConvert)
                        {
                            NewYearDocumentationPdfUnit.TAskResultNewYearDocumentationPdf documentationOptions = NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.AskNewYearDocumentationPdf(NewYearDocumentationPdfUnit.TNewYearDocumentationPdf.MetaTNewYearDocumentationPdf.Instance);
                            AuditConversionUnit.TAuditConversion.YearConvertCreatePDF(AuditConversionUnit.TAuditConversion.MetaTAuditConversion.Instance, documentationOptions);
                            if ((!UserHasLockedFile) && AuditAppUnit.Units.AuditAppUnit.AuditApp.UserLockFile(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, true, documentationOptions))
                                LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{BBF99E7E-55F9-4467-AE8C-B8FE45201B99}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditStorageUnit.ConvertYear - UserHasLockedFile");
                            UserHasLockedFile = false;
                            UserHasLockedFileDate = "";
                            ViewUtils.TViewUtils.CloseAllViews();
                            // Passing null for both dates leaves the years manager to choose the
                            // dates of the new year itself.
                            if (this.GetFinancialYears().NewFinancialYearOrPeriod(null, null))
                            {
                                try
                                {
                                    UnlockFile();
                                }
                                catch (Exception)
                                {
                                    //ignore if faile
                                }
                                // Clearing the name after unlocking forces Save As on the next
                                // WriteAll, as in the dated overload.
                                FileName = "";
                                WriteYearOK = true;
                            }
                        }
                    }
                    finally
                    {
                        this.AccountsManager.StartObservers();
                    }
                }
            }
            return WriteYearOK;
        }
        /// <summary>
        /// Zero dates select ConvertYear's prompting path and let the years manager pick the dates.
        /// </summary>
        public void NewPeriod()
        {
            this.NewPeriod((TDateTime)0, (TDateTime)0);
        }
        public void NewPeriod(TDateTime StartDate, TDateTime EndDate)
        {
            // Logs both dates as DateToStr formats them. Zero dates are logged as well.
            string Msg = "TAuditStorageUnit.NewPeriod start " + Borland.Vcl.Units.SysUtils.DateToStr(StartDate) + " - " + Borland.Vcl.Units.SysUtils.DateToStr(EndDate);
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{CEA38290-0024-4D8D-AF08-CC616547BE24}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, Msg);
            // The conversion runs on the application's active storage unit, which may be a
            // different unit from this one.
            if (AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.ConvertYear(StartDate, EndDate))
            {
                // Only after a successful conversion does the template guide open for a new
                // financial year and navigation return to the default page. Failure skips both but
                // still logs the end.
                TemplateGuideFormUnit.Units.TemplateGuideFormUnit.ExecTemplateGuide(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit, false, TemplateGuideFormUnit.TCalledFromType.cftNewFinancialYear, "");
                NavigationViewInterface.TNavigationViewServices.NavigationView.SetDefaultPage();
            }
            LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{1B3B2AD2-A7D2-4D61-965A-B7E2F643AE74}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "TAuditStorageUnit.NewPeriod  end");
        }
        public DataProviderInterfaceUnit.IDataProvider GetDataProvider()
        {
            return GetDataProvider(null);
        }
        public string GetActiveChartOfAccounts()
        {
            return GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts);
        }
        /// <summary>
        /// A supplied provider is extended in place and returned. Otherwise a new TDataProvider is
        /// created. In both cases the same three items are added, each with an empty key.
        /// </summary>
        public DataProviderInterfaceUnit.IDataProvider GetDataProvider(DataProviderInterfaceUnit.IDataProvider DataProvider)
        {
            DataProviderInterfaceUnit.IDataProvider Provider;
            if (DataProvider != null)
                Provider = DataProvider;
            else
                Provider = new DataProviderUnit.TDataProvider();
            // The items cover the model tree, addresses and account rows of this unit.
            Provider.Add("", new MvDataProviderItemUnit.TMvDataProviderItem(this.ModelManager));
            Provider.Add("", new NaAddressHandlerUnit.TNaAddr(this));
            Provider.Add("", new ARM_DataProviderItem.TARM_DataProviderItem(this));
            return Provider;
        }
        #region Properties
        /// <summary>
        /// Like the other manager getters, this asks the storage unit on every call.
        /// </summary>
        public DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager GetDgdModelManager()
        {
            return ((DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager)(this.StorageUnit.InsertModelManager(DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager.MetaTDocumentGeneratorModelManager.Instance)));
        }
        [System.ComponentModel.Browsable(false)]
        public uint LanguageID
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetLanguageID()); }
        }

        [System.ComponentModel.Browsable(false)]
        public string LocalLanguage
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetLocalLanguage()); }
        }
        /// <summary>
        /// AuditManager is the base for many properties here (language, client info, access
        /// manager, key ratios), so each of those reads also performs an InsertModelManager lookup.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public AuditModelManagerUnit.TAuditModelManager AuditManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAuditModelManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public MvModelUnit.TModelManager ModelManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetModelManager()); }
        }
        /// <summary>
        /// With AutoCreate true (the default), the audit manager is asked to create the tree model
        /// when it is missing.
        /// </summary>
        public MvNavigationTreeUnit.TItemMd GetTreeModel([DefaultParameterValue(true)] bool AutoCreate)
        {
            return AuditManager.GetTreeModel(AutoCreate);
        }
        public void InsertTreeModel()
        {
            AuditManager.InsertTreeModel();
        }
        #endregion


        #region Properties
        [System.ComponentModel.Browsable(false)]
        public AccountsManagerInterfaceUnit.IAccountsManager AccountsManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAccountsManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountRowModelManagerUnit.TAccountRowModelManager AccountRowModelManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAccountRowModelManager()); }
        }
        /// <summary>
        /// Plain field access. InitAccountRowModelManager fills the field lazily if nothing was
        /// assigned.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public MainAccountListUnit.IMainAccountList MainAccountList
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FMainAccountList); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FMainAccountList = value; }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Goes through the lazy getter, so this property never returns the null field directly.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public AccountUnit.IPostAccountList PostAccountList
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetPostAccountList()); }
        }
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false)]
        public KeyRatioModelManagerClassUnit.TKeyRatioModelManager KeyRatioManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetKeyRatioManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public AuditKeyRatioUnit.TAuditKeyRatioManager AuditKeyRatioManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAuditKeyRatioManager()); }
        }
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false)]
        public ExternalDocumentUnit.TExternalDocumentManager ExternalDocumentManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetExternalDocumentManager()); }
        }
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false)]
        public AccountRows.TDataRowManager IncomeStatementDataRowManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetIncomeStatementDataRowManager()); }
        }

        [System.ComponentModel.Browsable(false)]
        public AccountRows.TDataRowManager BalanceSheetDataRowManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetBalanceSheetDataRowManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountVisualRows.TVisualRowManager UserIncomeStatementVisualRowManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetUserIncomeStatementVisualRowManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountVisualRows.TVisualRowManager UserBalanceSheetVisualRowManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetUserBalanceSheetVisualRowManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountVisualRows.TVisualRowManager IncomeStatementVisualRowManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetIncomeStatementVisualRowManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public AccountVisualRows.TVisualRowManager BalanceSheetVisualRowManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetBalanceSheetVisualRowManager()); }
        }
        #endregion

        #region Properties
        [System.ComponentModel.Browsable(false)]
        public TaQueryManagerUnit.TTaQueryManager TaQueryManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return GetTaQueryManager(); }
        }
        [System.ComponentModel.Browsable(false)]
        public PrivaRel.TAptaQueryManager AptaQueryManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAptaQueryManager()); }
        }

        /// <summary>
        /// Reading this property may load the selection queries file the first time, as
        /// GetAptaSelectionQueriesHandler does.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public ReAptaSelectionTypeUnit.TAptaSelectionQueriesHandler AptaSelectionQueriesHandler
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAptaSelectionQueriesHandler()); }
        }
        [System.ComponentModel.Browsable(false)]
        public ReMultiUser.TAccessManager AccessManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAccessManager()); }
        }
        [System.ComponentModel.Browsable(false)]
        public FinancialYearsManagerUnit.TFinancialYearsManager FinancialYears
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetFinancialYears()); }
        }
        #endregion

        /// <summary>
        /// Returns null until InsertDefaultMetadata has added the "metadata" node under the root.
        /// Every metadata read and write depends on this lookup.
        /// </summary>
        public MvModelUnit.TMd GetMetadataModel()
        {
            return (this.ModelManager.Model.FindModel("metadata", false));
        }
        /// <summary>
        /// Maps each metadata kind to the name of its node in the model. Kinds without a case here,
        /// such as mdUseAptaDocPossibleOnInFinancialYear, give null.
        /// </summary>
        public string GetMetadataVariableName(BaseAppStorageUnit.TReMetaData MetaData)
        {
            string Result = default(string);
            switch (MetaData)
            {
                case BaseAppStorageUnit.TReMetaData.mdChartOfAccounts:
                    Result = "chart-of-accounts";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdLetterToBoardIndex:
                    Result = "letter-to-board-index";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdChartOfAccounts_Company:
                    Result = "chart-of-accounts-company";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdChartOfAccounts_Filter:
                    Result = "chart-of-accounts-filter";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdLastOwnReportOptions:
                    Result = "last-own-report-options";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdUsedLawType:
                    Result = "used-law-type";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdConversionHistory:
                    Result = "conversion-history";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdRemTemplateOptions:
                    Result = "rem-template-options";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdAccountsManagerDescription:
                    Result = "accountsmanager-description";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdAccountsManagerTemplateName:
                    Result = "accountsmanager-template-name";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateName:
                    Result = "auditstep-template-name";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateFileName:
                    Result = "auditstep-template-file-name";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdWWSystemFile:
                    Result = "wwsystem-file";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdNewInInternalWp:
                    Result = "new-in-internal-wp";
                    break;
            }
            return Result;
        }
        /// <summary>
        /// Null when the metadata node is missing or has no child with the mapped name. The cast
        /// requires the found node to be a TStrMd.
        /// </summary>
        public MvModelUnit.TStrMd GetMetadataVariable(BaseAppStorageUnit.TReMetaData MetaData)
        {
            MvModelUnit.TMd Metadata;
            MvModelUnit.TStrMd MetaDataVariable = null;
            Metadata = GetMetadataModel();
            if (Metadata != null)
            {
                MetaDataVariable = ((MvModelUnit.TStrMd)(Metadata.FindModel(GetMetadataVariableName(MetaData), false)));
            }
            return MetaDataVariable;
        }
        /// <summary>
        /// Creates the "metadata" node when it is missing, then adds one string node for each kind
        /// from mdChartOfAccounts to mdLastMetaData that has no node yet. Existing values are never
        /// overwritten, so calling this again only fills gaps.
        /// </summary>
        public void InsertDefaultMetadata([In] string LocalLanguage)
        {
            BaseAppStorageUnit.TReMetaData MetaData;
            MvModelUnit.TMd Metadata = GetMetadataModel();
            if (Metadata == null)
                Metadata = this.ModelManager.Model.AddModel(new MvModelUnit.TMd("metadata"), true);
            // The loop steps through the enum by integer value, so every value between the first
            // and mdLastMetaData is visited, including ones without a name mapping.
            for (MetaData = BaseAppStorageUnit.TReMetaData.mdChartOfAccounts; MetaData <= BaseAppStorageUnit.TReMetaData.mdLastMetaData; MetaData = (BaseAppStorageUnit.TReMetaData)((int)MetaData + 1))
                if (Metadata.FindModel(GetMetadataVariableName(MetaData), false) == null)
                    Metadata.AddModel(new MvModelUnit.TStrMd(GetMetadataVariableName(MetaData), this.GetMetadataDefaultValue(LocalLanguage, MetaData)), true);
        }
        /// <summary>
        /// Default values depend on the kind and on LocalLanguage, which is compared
        /// case-insensitively. For example, ("sve", mdUsedLawType) gives "ISA", ("DAN",
        /// mdUsedLawType) gives "DISA", and any language not handled below gives "" except for the
        /// two language-independent cases.
        /// </summary>
        public string GetMetadataDefaultValue([In] string LocalLanguage, BaseAppStorageUnit.TReMetaData MetaData)
        {
            string Result = "";
            switch (MetaData)
            {
                // These two defaults hold for every language.
                case BaseAppStorageUnit.TReMetaData.mdLetterToBoardIndex:
                    Result = "1";
                    break;
                case BaseAppStorageUnit.TReMetaData.mdUseAptaDocPossibleOnInFinancialYear:
                    Result = "F";
                    break;
                default:
                    // Sets the value the variable already holds. Only the language branches below
                    // give other defaults.
                    if (MetaData == BaseAppStorageUnit.TReMetaData.mdUsedLawType)
                        Result = "";
                    // Norwegian defaults. The kind whose integer value is 0 gets "NS4102".
                    if (Borland.Vcl.Units.SysUtils.AnsiSameText(LocalLanguage, "NOR"))
                    {
                        if ((int)MetaData == 0)
                            Result = "NS4102";
                        // The filter default is applied only while the stored filter value is
                        // empty. GetMetadataValue also returns "" while the filter node does not
                        // exist yet, which is the case while InsertDefaultMetadata is still
                        // creating nodes.
                        if (Borland.Delphi.Units.System.StrComp(this.GetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts_Filter), "") == 0)
                        {
                            switch (MetaData)
                            {
                                case BaseAppStorageUnit.TReMetaData.mdChartOfAccounts_Filter:
                                    Result = "NoteCompanyType=AS";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAccountsManagerTemplateName:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAccountsManagerDescription:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateName:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateFileName:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdWWSystemFile:
                                    Result = "";
                                    break;
                            }
                        }
                    }
                    else
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(LocalLanguage, "SVE"))
                        switch (MetaData)
                        {
                            // The Swedish chart-of-accounts default is the literal id string
                            // shown.
                            case BaseAppStorageUnit.TReMetaData.mdChartOfAccounts:
                                Result = "{8B553F4E-3A1E-4A35-A598-23FE092199C4}";
                                break;
                            case BaseAppStorageUnit.TReMetaData.mdUsedLawType:
                                Result = "ISA";
                                break;
                            case BaseAppStorageUnit.TReMetaData.mdAccountsManagerTemplateName:
                                Result = "";
                                break;
                            case BaseAppStorageUnit.TReMetaData.mdAccountsManagerDescription:
                                Result = "";
                                break;
                            case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateName:
                                Result = "";
                                break;
                            case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateFileName:
                                Result = "";
                                break;
                            case BaseAppStorageUnit.TReMetaData.mdWWSystemFile:
                                Result = "";
                                break;
                        }
                        else
                            if (Borland.Vcl.Units.SysUtils.AnsiSameText(LocalLanguage, "DAN"))
                        {
                            // The Danish defaults leave the chart of accounts empty and set only
                            // the law type.
                            switch (MetaData)
                            {
                                case BaseAppStorageUnit.TReMetaData.mdChartOfAccounts:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdUsedLawType:
                                    Result = "DISA";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAccountsManagerTemplateName:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAccountsManagerDescription:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateName:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdAuditStepTemplateFileName:
                                    Result = "";
                                    break;
                                case BaseAppStorageUnit.TReMetaData.mdWWSystemFile:
                                    Result = "";
                                    break;
                            }
                        }
                    break;
            }
            return Result;
        }
        /// <summary>
        /// A missing metadata node or variable reads as an empty string, so callers cannot tell an
        /// empty value from a missing one.
        /// </summary>
        public string GetMetadataValue(BaseAppStorageUnit.TReMetaData MetaData)
        {
            MvModelUnit.TStrMd MetaDataVariable = GetMetadataVariable(MetaData);
            if (MetaDataVariable != null)
                return MetaDataVariable.Value;
            else
                return "";
        }
        /// <summary>
        /// Writes are silently dropped when the node is missing, so InsertDefaultMetadata must
        /// already have run for a value to stick.
        /// </summary>
        public void SetMetadataValue(BaseAppStorageUnit.TReMetaData MetaData, [In] string Value)
        {
            MvModelUnit.TStrMd MetaDataVariable = GetMetadataVariable(MetaData);
            if (MetaDataVariable != null)
            {
                MetaDataVariable.Value = Value;
            }
        }
        /// <summary>
        /// Writes one text line per model node, depth first, parent before children. Each line is
        /// the model's class name in braces followed by its address string.
        /// </summary>
        static void GenerateFlatAddressFile_Item(TStream Stream, MvModelUnit.TMd Md)
        {
            string Line;
            int i;
            // An example line is "{TMd}" followed by the node's address text.
            Line = Borland.Vcl.Units.SysUtils.Format("{%S}%S\r\n", new System.Object[] { MvModelUnit.TMd.ClassName(Borland.Delphi.Units.System.GetMetaFromObject(Md) as MvModelUnit.TMd.MetaClass), Md.GetAddress().GetAsString() });
            Borland.Delphi.AnsiString AnsiLine = new Borland.Delphi.AnsiString();
            // The line is encoded with the system's default ANSI code page before it is written.
            AnsiLine.Data = System.Text.Encoding.Default.GetBytes(Line);
            CyveviaSystemUtils.TStreamHelper.WriteTextLine(Stream, AnsiLine);
            // Recursion has no depth limit, so very deep trees use a matching depth of stack.
            for (i = 0; i <= Md.ModelCount() - 1; i++)
                GenerateFlatAddressFile_Item(Stream, Md.GetModel(i));
        }
        /// <summary>
        /// The dump goes to "_FlatAddress.txt" in the program folder. The stream is freed in
        /// finally even if writing fails part way.
        /// </summary>
        static void GenerateFlatAddressFile([In] TAuditStorageUnit Self)
        {
            TFileStream Stream;
            Stream = new TFileStream(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "_FlatAddress.txt", 0xFFFF);
            try
            {
                // The walk starts at ModelManager.Model, the root built in Init, and not at the
                // navigation tree.
                GenerateFlatAddressFile_Item(Stream, Self.ModelManager.Model);
            }
            finally
            {
                Stream.Free();
            }
        }
        /// <summary>
        /// Visits every node of the navigation tree and calls FormDataNeeded on each form item,
        /// children included. Every child must be a TItemMd, otherwise the cast throws.
        /// </summary>
        static void AutoExpandCollapseModel(MvNavigationTreeUnit.TItemMd ParentItemMd)
        {
            int i;
            if (ParentItemMd is MvNavigationTreeUnit.TMvFormItemMd)
                ((MvNavigationTreeUnit.TMvFormItemMd)ParentItemMd).FormDataNeeded();
            for (i = 0; i <= ParentItemMd.ModelCount() - 1; i++)
                AutoExpandCollapseModel((MvNavigationTreeUnit.TItemMd)(ParentItemMd.GetModel(i)));
        }
        #region Properties
        [System.ComponentModel.Browsable(false)]
        public WordProcessorModelManagerUnit.TWordProcessorModelManager WpModelManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetWpModelManager()); }
        }


        [System.ComponentModel.Browsable(false)]
        public DocumentGeneratorModelManagerUnit.TDocumentGeneratorModelManager DgdModelManager
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetDgdModelManager()); }
        }
        #endregion

        #region AccessManager
        /// <summary>
        /// Adds a new access entry for a topic GUID and throws when that GUID is already present.
        /// The source unit, when given, must be a TAuditStorageUnit, because the cast throws for
        /// any other subtype. Null is accepted and selects the local-owner branch.
        /// </summary>
        public void AddAccessItem(string TopicName, string TopicGuid, [DefaultParameterValue(null)] BaseAppStorageUnit.TBaseAppStorageUnit SourceAppStorageUnit)
        {
            TAuditStorageUnit AuditSourceAppStorageUnit;
            ReMultiUser.TAccessItem Item;
            AuditSourceAppStorageUnit = (TAuditStorageUnit)SourceAppStorageUnit;
            // Duplicate GUIDs are not allowed: an existing item leads to the exception at the end
            // of this method.
            Item = AccessManager.Find(TopicGuid);
            if (Item == null)
            {
                Item = AccessManager.Add();
                if (Item != null)
                {
                    // Set the values for this new item.
                    Item.TopicName = TopicName;
                    Item.TopicGuid = TopicGuid;
                    // Copying from another unit makes the new item belong to that unit's owner,
                    // and both the local and the matching remote item are marked as not new.
                    if (AuditSourceAppStorageUnit != null)
                    {
                        Item.UserName = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmetPersonFrGuid(this, AuditSourceAppStorageUnit.AccessManager.OwnerGuid);
                        Item.UserGuid = AuditSourceAppStorageUnit.AccessManager.OwnerGuid;
                        Item.NewItem = false;
                        ReMultiUser.TAccessItem CorrespondingRemoteItem;
                        CorrespondingRemoteItem = AuditSourceAppStorageUnit.AccessManager.Find(TopicGuid);
                        CorrespondingRemoteItem.NewItem = false;

                    }
                    else
                    {
                        // Without a source, the item belongs to this unit's owner and is marked as
                        // new, which lets DeleteAccessItem remove it later with OnlyNew left true.
                        Item.UserName = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmetPersonFrGuid(this, AccessManager.OwnerGuid);
                        Item.UserGuid = AccessManager.OwnerGuid;
                        Item.NewItem = true;
                    }
                }
            }
            else
                throw new Exception("When adding a new item to the AccessManager, the item already exists. It should not be the case! Item: "
                    + Item.TopicName + " and  Guid: " + Item.TopicGuid);
        }
        /// <summary>
        /// With OnlyNew true (the default), only items still flagged NewItem are removed. Passing
        /// false removes any item with that GUID. An unknown GUID does nothing.
        /// </summary>
        public void DeleteAccessItem(string TopicGuid, [DefaultParameterValue(true)] bool OnlyNew)
        {
            ReMultiUser.TAccessItem Item = AccessManager.Find(TopicGuid);
            if (Item != null)
                if (Item.NewItem || (!OnlyNew))
                    AccessManager.Remove(Item);
        }
        #endregion
        /// <summary>
        /// Passes the template file and the KeepIntervals choice straight to the account row model
        /// manager.
        /// </summary>
        public void UpdateRowManagerTemplate(string FileName, [DefaultParameterValue(false)] bool KeepIntervals)
        {
            AccountRowModelManager.OpenTemplate(FileName, KeepIntervals);
        }
        #region Properties
        [System.ComponentModel.Browsable(false)]
        public bool UpdatedTreeStatusNeeded
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FUpdatedTreeStatusNeeded); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FUpdatedTreeStatusNeeded = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public CountrySpecificBaseUnit.TBaseCountrySpecific CountrySpecific
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetCountrySpecific()); }
        }
        /// <summary>
        /// Resolves a template address to a variant. A field becomes its string, a grid becomes a
        /// string array with 1-based row and column bounds, and a missing address or any other
        /// model type gives an empty string.
        /// </summary>
        [return: Borland.Vcl.Variant]
        public object GetTemplateData(TemplateTypesUnit.TTemplateData TemplateData)
        {
            int Row;
            int Col;
            string v;
            MvModelUnit.TMd AModel;
            object Result = Borland.Vcl.VariantHelper.op_Implicit("");
            AModel = this.ModelManager.GetModelWithAddress(TemplateData.Address);
            if (AModel != null)
            {
                // The TFldMd check comes first, so a model that passed it never reaches the grid
                // branch.
                if (AModel is MvModelUnit.TFldMd)
                {
                    Result = Borland.Vcl.VariantHelper.op_Implicit(((AModel as MvModelUnit.TFldMd).ToString("")));
                }
                else
                    if (AModel is MvModelUnit.TGridMd)
                {
                    // Rows are counted by RowCount, and columns are the grid's child models.
                    int RowCount = (AModel as MvModelUnit.TGridMd).RowCount();
                    int ColumnCount = (AModel as MvModelUnit.TGridMd).ModelCount();
                    // Both bounds start at 1. A grid of 2 rows and 3 columns produces a [1..2,
                    // 1..3] array.
                    Result = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 1, RowCount, 1, ColumnCount }, 8);
                    for (Row = 1; Row <= RowCount; Row++)
                        for (Col = 1; Col <= ColumnCount; Col++)
                        {
                            // Cells are stored column first: cell (Row 2, Col 3) is child 1 of
                            // column child 2. Each cell must be a TFldMd, otherwise the cast
                            // throws.
                            v = ((MvModelUnit.TFldMd)AModel.GetModel(Col - 1).GetModel(Row - 1)).ToString("");
                            Borland.Vcl.Units.Variants.VarArrayPut(ref Result, Borland.Vcl.VariantHelper.op_Implicit(v), new int[] { Row, Col });
                        }
                }
            }
            return Result;
        }
        /// <summary>
        /// Reads and writes go through the null-guarded GetFileName and SetFileName. Clearing it to
        /// "" is what forces Save As in InitWrite.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string FileName
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetFileName()); }
            [param: In]
            [System.Diagnostics.DebuggerNonUserCode]
            set { SetFileName(value); }
        }
        /// <summary>
        /// Read-only. The value comes from the constructor.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public int NoOfYearInMAccL
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FNoOfYearInMAccL); }
        }
        [System.ComponentModel.Browsable(false)]
        public bool CheckedOut
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FCheckedOut); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FCheckedOut = value; }
        }
        /// <summary>
        /// Stored on AuditManager, like the other forwarded client settings below.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TiClientInfoUnit.TTiClientInfo ClientInfo
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetClientInfo()); }
            [param: In]
            [System.Diagnostics.DebuggerNonUserCode]
            set { SetClientInfo(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public string TigerFilePath
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetTigerFilePath()); }
            [param: In]
            [System.Diagnostics.DebuggerNonUserCode]
            set { SetTigerFilePath(value); }
        }
        [System.ComponentModel.Browsable(false)]
        public bool AskKlient
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAskKlient()); }
            [param: In]
            [System.Diagnostics.DebuggerNonUserCode]
            set { SetAskKlient(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AddToClient
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetAddToClient()); }
            [param: In]
            [System.Diagnostics.DebuggerNonUserCode]
            set { SetAddToClient(value); }
        }

        [System.ComponentModel.Browsable(false)]
        public WpItemMdTreeBuilderInterfaceUnit.IWpItemMdTreeBuilder WpItemMdTreeBuilder
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FWpItemMdTreeBuilder); }
        }
        [System.ComponentModel.Browsable(false)]
        public bool IsBureauFile
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetIsBureauFile()); }
            [param: In]
            [System.Diagnostics.DebuggerNonUserCode]
            set { SetIsBureauFile(value); }
        }
        [System.ComponentModel.Browsable(false)]
        public bool IsBureauOperationClosed
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (GetIsBureauOperationClosed()); }
            [param: In]
            [System.Diagnostics.DebuggerNonUserCode]
            set { SetIsBureauOperationClosed(value); }
        }
        [System.ComponentModel.Browsable(false)]
        public string LastVisitedPost
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FLastVisitedPost); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FLastVisitedPost = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public bool AutoWriteFailed
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FAutoWriteFailed); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FAutoWriteFailed = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public MvNavigationTreeUnit.IUserControlHandler UserControlHandler
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FUserControlHandler); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FUserControlHandler = value; }
        }

        /// <summary>
        /// When true, ConvertYear skips the save prompt and the extra UserLockFile call, and then
        /// resets it to false.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool UserHasLockedFile
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FUserHasLockedFile); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FUserHasLockedFile = value; }
        }
        [System.ComponentModel.Browsable(false)]
        public string UserHasLockedFileDate
        {
            [System.Diagnostics.DebuggerNonUserCode]
            get { return (this.FUserHasLockedFileDate); }
            [System.Diagnostics.DebuggerNonUserCode]
            set { this.FUserHasLockedFileDate = value; }
        }


        #endregion
        /// <summary>
        /// Closes the save file under the current FileName, so callers must unlock before renaming
        /// or clearing the name, as ConvertYear and InitWrite do.
        /// </summary>
        public void UnlockFile()
        {
            StorageUnit.FileStorage.CloseSaveFile(FileName);
        }
        /// <summary>
        /// Opens the save file under the current FileName. StorageUnit and FileStorage are used
        /// directly here.
        /// </summary>
        public void LockFile()
        {
            StorageUnit.FileStorage.OpenSaveFile(FileName);
        }
        /// <summary>
        /// Saves a copy to the autosave path without changing the document's visible state: the
        /// recent-files option and the AnythingChanged flag are restored afterwards, so an autosave
        /// neither adds an MRU entry nor marks the document as saved. Returns false when the save
        /// throws.
        /// </summary>
        public bool AutoWrite()
        {
            StorageTypes.TWriteSettings WriteSettings;
            bool AutoWriteOK = false;
            bool SaveAsMRU;
            bool AnythingChanged;
            string FilePathMask = default(string);
            AutoWriteOK = true;
            // Both values are captured before anything is changed so the finally block can put
            // them back.
            SaveAsMRU = StorageUnit.FileStorage.Options.AddToMRUOnSave;
            AnythingChanged = StorageUnit.GetAnythingChanged();
            WriteSettings = new StorageTypes.TWriteSettings();
            try
            {
                WriteSettings.AutoSaveInProgress = true;
                // Autosaves are kept out of the recent-files list while this call runs.
                StorageUnit.FileStorage.Options.AddToMRUOnSave = false;
                try
                {
                    // The path mask is built from the storage unit's Id and is also written to the
                    // log on success.
                    FilePathMask = AuditAppUnit.TAuditApp.GetAutoStoreFilePathMask(this.StorageUnit.Id, false);
                    this.StorageUnit.FileStorage.AutoSave(this.StorageUnit, FilePathMask, WriteSettings);
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{3D41F711-2FDE-4460-A71C-2041F6CC0816}", LogNetUnit.TLogLevel.llState, LogNetUnit.TLogType.ltInfo, FilePathMask);
                }
                catch (Exception e)
                {
                    // Failures are not rethrown. They are logged as critical with the mask, the
                    // exception type and the message, and reported through the return value.
                    AutoWriteOK = false;
                    string Msg = "AutoSave:\"" + FilePathMask + "\" [" + e.GetType().Name + "] [" + e.Message + "]";
                    LogNetUnit.TLog.Msg(LogNetUnit.TLog.MetaTLog.Instance, "{FFB8E164-7D98-443C-8049-6013497315C0}", LogNetUnit.TLogLevel.llCritical, LogNetUnit.TLogType.ltError, Msg);
                }
            }
            finally
            {
                // Runs on success and failure alike. Restoring AnythingChanged keeps unsaved edits
                // flagged even though a copy was written.
                WriteSettings.Free();
                StorageUnit.FileStorage.Options.AddToMRUOnSave = SaveAsMRU;
                StorageUnit.SetAnythingChanged(AnythingChanged);
            }

            return AutoWriteOK;
        }
        /// <summary>
        /// Full save of the document, or of a template when Template is true. The matching Init*
        /// method may change SaveAs, for example by forcing it when there is no file name, before
        /// FileStorage.Save runs. Returns true only when Save succeeded.
        /// </summary>
        public bool WriteAll(bool SaveAs, bool Template, [DefaultParameterValue(true)] bool AskKlient)
        {
            StorageTypes.TWriteSettings WriteSettings;
            bool Result = default(bool);
            Result = false;
            WriteSettings = new StorageTypes.TWriteSettings();
            // InitWriteTemplate and InitWrite set backup, extension and filter options and return
            // the SaveAs value that is actually used.
            if (Template)
                SaveAs = this.InitWriteTemplate(SaveAs, WriteSettings);
            else
                SaveAs = this.InitWrite(SaveAs, AskKlient, WriteSettings);
            try
            {
                // A false result from Save leaves AnythingChanged untouched and returns false, so
                // unsaved edits stay flagged.
                if (StorageUnit.FileStorage.Save(this.StorageUnit, WriteSettings, SaveAs))
                {
                    // Gör backup-kopia om detta har valts i inställningarna
                    if (OptionsUnit.TOptions.GetInstance().GetSaveBackupfileWithClient())
                    {
                        // The backup name swaps the extension text case-insensitively, for example
                        // "Firm.wka" becomes "Firm.~wk". InitWrite treats ".~wk" files as backups
                        // when they are opened and saved again.
                        string FileName = Borland.Vcl.Units.SysUtils.StringReplace(StorageUnit.FileStorage.FileName, ".wka", ".~wk", Borland.Vcl.TReplaceFlags.rfIgnoreCase);
                        try
                        {
                            // With the last argument false, Windows CopyFile overwrites an
                            // existing backup. Errors are swallowed so a failed backup does not
                            // fail the save.
                            Borland.Vcl.Units.Windows.CopyFile(StorageUnit.FileStorage.FileName, FileName, false);
                        }
                        catch (Exception)
                        {
                        }
                    }
                    // The changed state is reset only after a successful save.
                    StorageUnit.ResetAnythingChanged();
                    Result = true;
                }
            }
            finally
            {
                // DoneWriteTemplate and DoneWrite are empty at present. The finally block keeps
                // them paired with the Init call for any cleanup they might gain.
                if (Template)
                    this.DoneWriteTemplate();
                else
                    this.DoneWrite();
            }
            return Result;
        }
        /// <summary>
        /// Template saves never create a backup, stay out of the recent-files list and use the .rem
        /// extension and filter. SaveAs is returned unchanged.
        /// </summary>
        public bool InitWriteTemplate(bool SaveAs, StorageTypes.TWriteSettings WriteSettings)
        {
            bool Result = default(bool);
            Result = SaveAs;
            StorageManagerUnit.TStorageManager.CreateBackup = false;
            StorageManagerUnit.TStorageManager.BackupPath = "";
            WriteSettings.AutoSaveInProgress = false;
            StorageUnit.FileStorage.Options.AddToMRUOnSave = false;
            StorageUnit.FileStorage.Options.DefaultFileExtention = "*.rem";
            StorageUnit.FileStorage.Options.DialogFileFilter = "Revisionsmallfil (*.rem)|*.rem";
            // A template with no file name yet gets a locking file.
            if (Borland.Delphi.Units.System.StrComp(StorageUnit.FileStorage.FileName, "") == 0)
                StorageUnit.FileStorage.UseLockingFile = true;
            return Result;
        }
        /// <summary>
        /// Prepares a normal save and returns the SaveAs flag to use. Files with no name, and
        /// backup copies, are forced into Save As. A ".rev" file is renamed to ".wka" in place, and
        /// SaveAs is left as given.
        /// </summary>
        public bool InitWrite(bool SaveAs, bool _AskKlient, StorageTypes.TWriteSettings WriteSettings)
        {
            bool Result = default(bool);
            Result = SaveAs;
            // Backups are made when the backup setting is on, and always for bureau files.
            StorageManagerUnit.TStorageManager.CreateBackup = (RePaths.Units.RePaths.GetUseBackupFile() || IsBureauFile) ? true : false;
            // A named bureau file keeps its backup in its own folder. Every other file uses the
            // general backup path.
            if (IsBureauFile && Borland.Delphi.Units.System.StrComp(FileName, "") != 0)
                StorageManagerUnit.TStorageManager.BackupPath = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileName);
            else
                StorageManagerUnit.TStorageManager.BackupPath = RePaths.Units.RePaths.GetBackupPath(true);
            WriteSettings.AutoSaveInProgress = false;
            StorageUnit.FileStorage.Options.AddToMRUOnSave = true;
            StorageUnit.FileStorage.Options.DefaultFileExtention = "*.wka";
            StorageUnit.FileStorage.Options.DialogFileFilter = "Revisionsfil (*.wka)|*.wka";
            // Stores the prompt choice on AuditManager through the AskKlient property.
            AskKlient = _AskKlient;
            // No file name (for example right after ConvertYear) forces Save As and a locking
            // file.
            if (Borland.Delphi.Units.System.StrComp(FileName, "") == 0)
            {
                Result = true;
                StorageUnit.FileStorage.UseLockingFile = true;
            }
            else
            {
                string Ext;
                Ext = Borland.Vcl.Units.SysUtils.ExtractFileExt(FileName);
                // ".rev" files are unlocked under their old name and then given the ".wka"
                // extension in the same folder. SaveAs stays as the caller passed it.
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(Ext, ".rev"))
                {
                    UnlockFile();
                    FileName = Borland.Vcl.Units.SysUtils.ChangeFileExt(FileName, ".wka");
                }
                else
                {
                    // Backup copies (".~re" or ".~wk") are unlocked and redirected to the save
                    // folder with a ".wka" extension, and Save As is forced. For example,
                    // "Firm.~wk" becomes the save path plus "Firm.wka".
                    if ((Borland.Vcl.Units.SysUtils.AnsiSameText(Ext, ".~re")) || (Borland.Vcl.Units.SysUtils.AnsiSameText(Ext, ".~wk")))
                    {
                        UnlockFile();
                        FileName = Borland.Vcl.Units.SysUtils.ChangeFileExt(RePaths.Units.RePaths.GetSavePath(true, false) + Borland.Vcl.Units.SysUtils.ExtractFileName(FileName), ".wka");
                        Result = true;
                    }
                }
            }
            return Result;
        }
        /// <summary>
        /// Empty counterpart to InitWriteTemplate, called from WriteAll's finally block.
        /// </summary>
        public void DoneWriteTemplate()
        {
        }
        public void DoneWrite()
        {
        }
        /// <summary>
        /// Returns the firm name stored in the company data.
        /// </summary>
        public string DefaultSRFileTxt()
        {
            return CompDataUnit.TCompData.GetFirmName(this);
        }
        /// <summary>
        /// Connects the row model manager to this unit: it gets the shared main account list (built
        /// once, with NoOfYearInMAccL years), the summation factory, the creation callbacks that
        /// add observers, and the template path callback.
        /// </summary>
        public void InitAccountRowModelManager(AccountRowModelManagerUnit.TAccountRowModelManager aManager)
        {
            // Built only once. Later calls reuse the same list, so every row model manager sees
            // the same accounts.
            if (FMainAccountList == null)
                FMainAccountList = new MainAccountListUnit.TMainAccountList(AccountsManager, NoOfYearInMAccL);
            aManager.AccountList = FMainAccountList;
            // Each call adds handlers again. Calling this twice for the same manager would attach
            // every handler twice.
            aManager.OnGetSummationObj += new AccountRowModelManagerUnit.TOnGetSummationObj(this.OnGetSummationObj);
            aManager.OnRowManagerCreated += new AccountRowModelManagerUnit.TOnRowManagerCreated(this.OnRowManagerCreated);
            aManager.OnVisualRowManagerCreated += new AccountRowModelManagerUnit.TOnVisualRowManagerCreated(this.OnVisualRowManagerCreated);
            aManager.OnGetTemplatePaths += new AccountRowModelManagerUnit.TGetTemplatePathsEvent(this.OnGetRowManagerPaths);
        }
        /// <summary>
        /// Makes the financial-years manager a view over TCompData: periods are disabled, and with
        /// VirtualData on, the count and each year are fetched through the two callbacks. Changes
        /// come back through OnFinancialYearsEvent.
        /// </summary>
        public void InitFinancialYearsManager(FinancialYearsManagerUnit.TFinancialYearsManager aManager)
        {
            aManager.AllowPeriods = false;
            aManager.AddObserver(new FinancialYearsManagerUnit.TFinancialYearsEvent(this.OnFinancialYearsEvent));
            // With VirtualData set, the manager asks GetFinancialYearsCount and GetFinancialYear
            // instead of keeping its own list.
            aManager.VirtualData = true;
            aManager.OnGetFinancialYearsCount += new FinancialYearsManagerUnit.TOnGetFinancialYearsCount(this.GetFinancialYearsCount);
            aManager.OnGetFinancialYear += new FinancialYearsManagerUnit.TOnGetFinancialYear(this.GetFinancialYear);
        }
        /// <summary>
        /// The accounts database lives in a new temporary file with the prefix and extension shown,
        /// and is flagged for deletion when the manager is destroyed. The extended description file
        /// is read from the program folder.
        /// </summary>
        public void InitAccountsManager(AccountsManagerUnit.TAccountsManager aManager, [DefaultParameterValue(false)] bool ReInit)
        {
            aManager.DeleteDBFileOnDestroy = true;
            aManager.Init(CyveviaSystemUtils.TFileUtils.GetTempFileName("~r", "iam", true), true, AuditAppUnit.Units.AuditAppUnit.AuditApp.LanguageID, CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "ExtendedAMDatabaseDescription.xml", ReInit);
        }
        public void InitTaQueryManager(TaQueryManagerUnit.TTaQueryManager aManager)
        {
            // This unit implements IAppData, and it is assigned before Load so the manager already
            // has its data source when loading.
            aManager.AppData = this;
            aManager.Load();
        }
        /// <summary>
        /// Reads the test questions from the program folder. Init loads the same file again through
        /// the AptaQueryManager property.
        /// </summary>
        public void InitAptaQueryManager(PrivaRel.TAptaQueryManager aManager)
        {
            aManager.LoadTestQuestionsFromFile(CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "AptaTestQuestions.xml");
        }
        /// <summary>
        /// Saves go to the templates path. Searching covers the program folder first and then the
        /// templates path, written as a quoted, semicolon-separated list when the two differ. The
        /// default style template is loaded only when bit 1 of State is clear.
        /// </summary>
        public void InitDGDStyleModelManager(DGDStyleModelManagerUnit.TDGDStyleModelManager aManager)
        {
            string SearchPath;
            SearchPath = RePaths.Units.RePaths.GetTemplatesPath(true);
            // When the two paths are the same (compared case-insensitively), the search path is
            // just that one path, without quotes.
            if (!Borland.Vcl.Units.SysUtils.AnsiSameText(SearchPath, CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath))
                SearchPath = "\"" + CyveviaSystemTypes.TMEPGlobal.GetInstance().ProgramPath + "\";\"" + SearchPath + "\"";
            aManager.Setting.SaveFilePath = RePaths.Units.RePaths.GetTemplatesPath(true);
            aManager.Setting.SearchPath = SearchPath;
            if (!Convert.ToBoolean(((int)aManager.State & 1)))
                aManager.LoadTemplate(AuditWpRoutinesUnit.TWpRoutines.DefaultStyleFileName());
        }
        /// <summary>
        /// Turns off the manager's idle-time checks for file changes.
        /// </summary>
        public void InitExternalDocumentManager(ExternalDocumentUnit.TExternalDocumentManager EMM)
        {
            EMM.CheckForFileChangesInIdle = false;
        }
        /// <summary>
        /// Returns true when no embedded file is open. Otherwise it shows an error naming the file
        /// that is open and returns false.
        /// </summary>
        public bool CheckEmbeddedFiles()
        {
            bool Result = default(bool);
            string EmbeddedFileName = default(string);
            // AnyEmbeddedFilesOpen reports the open file's name through the ref argument, and that
            // name is used in the message.
            Result = !ExternalDocumentManager.AnyEmbeddedFilesOpen(ref EmbeddedFileName);
            if (!Result)
            {
                CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.doFail, 0, Borland.Vcl.Units.SysUtils.Format("Filens namn är för långt och kan därför inte sparas i revisionsfilen\r\nFilnamn:\r\n %s", new System.Object[] { EmbeddedFileName }), Borland.Vcl.Units.SysUtils.Format("", new System.Object[] { EmbeddedFileName }), "");
            }
            return Result;
        }
        /// <summary>
        /// Writes the flat address dump only when a tree model exists or can be created. Form items
        /// are asked for their data first, then every node of ModelManager.Model is written to
        /// "_FlatAddress.txt".
        /// </summary>
        public void GenerateFlatModelFile()
        {
            MvNavigationTreeUnit.TItemMd TreeModel;
            TreeModel = GetTreeModel(true);
            if (TreeModel != null)
            {
                // This walk must come before the dump so that every form item has been asked for
                // its data before GenerateFlatAddressFile reads the model.
                AutoExpandCollapseModel(TreeModel);
                GenerateFlatAddressFile(this);
            }
        }
    }
}
