/*
 * Keeps a tree of transaction-analysis queries and folders built from three zip-backed stores: a
 * system file and an office file in the executable's directory, and a company file in a temporary
 * path created per instance. Load clears the tree and reads system, office and company indexes in
 * that order; the system index builds the tree by its own nesting, while office and company
 * entries are merged in by a target folder and position or placed under the company folder.
 * WriteQueries serializes the tree for one access level back into that store's Index.xml, and the
 * storage-entry methods stream the company file and then the per-query data. Office edits are
 * bracketed by LockTemplateFiles and UnlockTemplateFiles, which use the office zip's comment as a
 * lock marker holding a user name and the file's age to detect outside changes. Registered views
 * are told to rebuild or repaint after the tree changes.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using AccountIdExpressionUnit;
using AccountQueryFormUnit;
using AccountStatementUnit;
using AccountsManagerInterfaceUnit;
using ChooseQueryTypeFormUnit;
using CreateQueryFolderFormUnit;
using CustomVisualRows;
using DataModelTypes;
using DataProviderInterfaceUnit;
using FinancialYearsManagerUnit;
using IFinancialYear = AccountsManagerInterfaceUnit.IFinancialYear;
using JournalEntryQueryFormUnit;
using JournalEntryStatementReportTypeFormUnit;
using JournalEntryStatementUnit;
using CYVEVIAMessagesUnit;
using TorvaVio;
using CYVEVIAZipFileUnit;
using CyveviaSystemTypes;
using CyveviaSystemUtils;
using RenameQueryOrFolderFormUnit;
using StorageTypes;
using StorageXmlIndexUnit;
using TaQueriesUnit;
using TaQueryDataUnit;
using TaQueryManagerUnit;
using TaQueryTreeNodeUnit;
using TaQueryUnit;
using TaStatementUnit;
using TransactionAnalysisTypes;

namespace TaQueryManagerUnit {
    [Borland.Delphi.TUnitNameAttribute("TaQueryManagerUnit")]
    public partial class TTaQueryManager : TMEPModelManager, IStorageWriteEntry, ITaNotifyApp {
        /// <summary>
        /// Source of the active chart of accounts and of the data provider; the constructor does
        /// not assign it, so it must be set through AppData before OldChartOfAccountsTypeActive or
        /// GetDataProvider is called.
        /// </summary>
        internal IAppData FAppData;
        /// <summary>
        /// One zip handle shared by all three stores; each ChooseZipFile call reopens it on another
        /// file, so one store must be finished with before another is chosen.
        /// </summary>
        internal IZipFile FZipFile;
        /// <summary>
        /// Owns the root node and the company folder node that the tree operations below read and
        /// change.
        /// </summary>
        internal TTaQueries FTaQueries;
        /// <summary>
        /// Path of the company store; the constructor creates it as an empty temporary file and
        /// Dispose deletes whatever path it holds at that time.
        /// </summary>
        internal string FQueryFileName;
        /// <summary>
        /// Comments per query and financial year; WriteNext emits them as the second stream of a
        /// storage write.
        /// </summary>
        internal TTaQueryDataList FQueryData;
        /// <summary>
        /// Age of the office file when it was last read or last written by UnlockTemplateFiles;
        /// LockTemplateFiles and ReloadOfficeQueries compare the file's current age against it to
        /// see whether someone else saved in between.
        /// </summary>
        internal TDateTime FOfficeFileAge;
        /// <summary>
        /// Nesting depth of office locks held by this manager; only the first lock writes the user
        /// name into the zip comment and only the return to zero clears it.
        /// </summary>
        internal int FLockCount;
        /// <summary>
        /// Set by SetQueryComment and combined with the base flag in GetAnythingChanged.
        /// </summary>
        internal bool FAnythingChanged;
        internal TManagerStates FManagerStates;
        internal string FLastRunQueryIdIfJournalEntryQuery;
        /// <summary>
        /// Views notified by RebuildQueryTree, RepaintQueryTree and Dispose; each entry is cast to
        /// IQueryView when used.
        /// </summary>
        internal IInterfaceList FRegisterdViews;
        internal int FCurrentFinancialYearUniqueId;
        /// <summary>
        /// Cache filled by the first successful GetCurrentFinancialYear lookup; nothing in this
        /// class clears it afterwards.
        /// </summary>
        internal IFinancialYear FCurrentFinancialYear;
        /// <summary>
        /// Counts WriteNext calls since the last WriteFirst, so only the first WriteNext returns
        /// data.
        /// </summary>
        internal int FWriteCounter;
        /// <summary>
        /// Values stored here and handed back through their properties; the class itself does no
        /// further work with them.
        /// </summary>
        internal int FMUSRandomStartWhenLastEvaluated;
        internal int FRandomizeSeedWhenLastEvaluated;
        internal bool FQueryRunByResortAction;
        internal TCursor PreviousCursor;

        /// <summary>
        /// Traversal state passed by ref through the recursive ReadQueryNodes so that every level
        /// sees the same access level and current parent; the two dummy fields only receive out
        /// values that the system-level path does not use.
        /// </summary>
        private struct TReadQueriesContext {
            internal TQueryAccessLevel QueryAccessLevel;
            internal TTaQueryTreeNode CurrentQueryTreeNode;
            internal string DummyCategory;
            internal int DummyIndex;
        }

        /// <summary>
        /// Opens the zip handle with the store password, creates empty lists, and makes sure the
        /// company store path exists on disk before any read or write picks it.
        /// </summary>
        public TTaQueryManager() {
            FZipFile = TZipFileFactory.GetZipFile();
            FZipFile.Password = ZipFilesPassword();
            FAnythingChanged = false;
            FTaQueries = new TTaQueries();
            FQueryData = new TTaQueryDataList();
            FManagerStates = default(TManagerStates);
            FLastRunQueryIdIfJournalEntryQuery = "";
            FRegisterdViews = new TInterfaceList();
            // A fresh temporary name per manager, so two managers never share a company store.
            FQueryFileName = TFileUtils.GetTempFileName(true, "");
            TFileStream Stream;
            // Creating and freeing the stream leaves a zero-length file, which makes FileExists
            // true for the company store from the start.
            Stream = new TFileStream(FQueryFileName, Classes.fmCreate);
            Stream.Free();
            // -1 matches the value GetCurrentFinancialYearUniqueId returns when no year is found.
            FCurrentFinancialYearUniqueId = -1;
            FCurrentFinancialYear = null;
            FQueryRunByResortAction = false;
        }
        
        /// <summary>
        /// Views are told BeforeModelRemoved while the tree and data lists still exist, so they can
        /// let go of their references before these are freed; Disposed_ makes a second call do
        /// nothing.
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                int i;
                int stop;
                stop = FRegisterdViews.GetCount() - 1;
                {
                    i = 0;
                    for (; i<=stop; i++) ((IQueryView)FRegisterdViews.Get(i)).BeforeModelRemoved();
                }
                FRegisterdViews = null;
                // FreeAndNil takes its argument by ref as object, so the field is copied into an
                // object local, freed there, and the null result is cast back into the field.
                object TemporaryQueries = FTaQueries;
                SysUtils.FreeAndNil(ref TemporaryQueries);
                FTaQueries = TemporaryQueries as TTaQueries;
                object TemporaryQueryData = FQueryData;
                SysUtils.FreeAndNil(ref TemporaryQueryData);
                FQueryData = TemporaryQueryData as TTaQueryDataList;
                // Removes the temporary company store so it does not outlive the manager.
                if (SysUtils.FileExists(FQueryFileName)) SysUtils.DeleteFile(FQueryFileName);
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Returns true only when the office file's age differs from the age recorded at the last
        /// read or unlock, and in that case writes out company and system queries and reloads the
        /// whole tree. Nothing happens while this manager holds an office lock (FLockCount above
        /// zero), since its own edits would then be read back as outside changes.
        /// </summary>
        public bool ReloadOfficeQueries() {
            bool Result;
            string s;
            string s2;
            TDateTime t;
            bool Proceed;
            Result = false;
            if (FLockCount == 0) {
                // ChooseZipFile opens the handle whether or not the file exists; a missing office
                // file is treated as having no lock comment.
                if (ChooseZipFile(TQueryAccessLevel.qalOffice))
                    s = FZipFile.Comment;
                else s = "";
                Proceed = true;
                // A non-empty comment is a lock marker written by LockTemplateFiles and holds the
                // name of the locking user; the file age is read only to show it in the message.
                if (!string.IsNullOrEmpty(s)) {
                    SysUtils.FileAge(GetZipFileName(TQueryAccessLevel.qalOffice), out t);
                    s2 = SysUtils.DateTimeToStr(t);
                    // A user named MASTER, compared case-insensitively, only gets an error and the
                    // reload stops; any other user is asked whether to remove the lock.
                    if (SysUtils.SameText(TMEPGlobal.GetInstance().UserName, "MASTER", TLocaleOptions.loUserLocale)) {
                        TMEPMessages.ErrMsg(TErrMsgKind.emkError, 4134, SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrOfficeQueriesFileIsLocked, new object[] {s, s2}), "", "");
                        Proceed = false;
                    }
                    else if (TMEPMessages.AskMsg(265, SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrOfficeQueriesFileIsLocked_RemoveLock, new object[] {s, s2}), TAskMsgBtn.ambYesNoCancel) == TAskMsgResult.amrYes) {
                        // Answering Yes clears the comment and commits it, which removes the lock
                        // marker from the office file; No or Cancel stop the reload.
                        FZipFile.Comment = SysUtils.EmptyStr;
                        FZipFile.CommitUpdate();
                    } else Proceed = false;
                }
                if (Proceed) {
                    SysUtils.FileAge(GetZipFileName(TQueryAccessLevel.qalOffice), out t);
                    // Example: the office file was read at age T1 and another user's unlock has
                    // since rewritten it at age T2, so T2 differs from T1 and the reload runs; if
                    // the ages are equal nothing is done and false is returned.
                    Result = t != FOfficeFileAge;
                    if (Result) {
                        // The company tree is written to its temporary store first because Load
                        // clears the tree and reads every store again, so in-memory company
                        // changes would otherwise be lost.
                        WriteQueries(TQueryAccessLevel.qalCompany);
                        // AccessLevelForNewTemplateQueries is the system level here, so the system
                        // store is also written before the reload.
                        if (AccessLevelForNewTemplateQueries == TQueryAccessLevel.qalSystem)
                            WriteQueries(TQueryAccessLevel.qalSystem);
                        Load();
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Returns true when the node was removed or when the user chose to go on past a node that
        /// could not be removed; callers use false to stop further deleting. With AccessLevelCheck
        /// false the node is removed with no check or prompt and false is returned.
        /// </summary>
        public bool DeleteTreeNode(TTaQueryTreeNode Node, bool AccessLevelCheck = true) {
            bool Result;
            int i;
            Result = false;
            if (AccessLevelCheck) {
                if (Node.Query != null) {
                    // A query node at an allowed level is removed at once; at a system or office
                    // level the user is asked whether to go on, and any other level leaves the
                    // result false, and in both cases the node itself stays.
                    if (AllowedAccessLevel(Node.Query.AccessLevel)) {
                        Node.DeleteQuietAndWithoutAccessLevelCheck();
                        Result = true;
                    }
                    else {
                        switch (Node.Query.AccessLevel) {
                            case TQueryAccessLevel.qalSystem:
                                Result = TMEPMessages.AskMsg(178, TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cCannotDeleteSystemQuery_Proceed, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes;
                                break;
                            case TQueryAccessLevel.qalOffice:
                                Result = TMEPMessages.AskMsg(179, TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cCannotDeleteOfficeQuery_Proceed, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes;
                                break;
                        }
                    }
                }
                else {
                    // A folder at an allowed level is emptied first, child by child, with the same
                    // check flag passed down.
                    if (AllowedAccessLevel(Node.AccessLevel)) {
                        Result = true;
                        {
                            // Children are visited from last to first so that removing one does
                            // not shift the index of any child still to be visited.
                            i = Node.ChildCount - 1;
                            if (i>=0) {
                                do {
                                    Result = DeleteTreeNode(Node[i], AccessLevelCheck);
                                    // The first child that returns false stops the loop, which
                                    // leaves that child and every earlier child in place.
                                    if (!Result) break;
                                    i--;
                                } while (!(i == -1));
                            }
                        }
                        // The folder is removed only when every child is gone; if one was kept
                        // because the user chose to go on past it, the folder stays as well.
                        if (Node.ChildCount == 0) Node.DeleteQuietAndWithoutAccessLevelCheck();
                    }
                    else {
                        // A folder at a level that is not allowed is never emptied; the question
                        // asked only decides whether the caller should go on.
                        switch (Node.AccessLevel) {
                            case TQueryAccessLevel.qalSystem:
                                Result = TMEPMessages.AskMsg(180, TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cCannotDeleteSystemFolder_Proceed, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes;
                                break;
                            case TQueryAccessLevel.qalOffice:
                                Result = TMEPMessages.AskMsg(181, TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cCannotDeleteOfficeFolder_Proceed, TAskMsgBtn.ambYesNo) == TAskMsgResult.amrYes;
                                break;
                        }
                    }
                }
            }
            else Node.DeleteQuietAndWithoutAccessLevelCheck();
            return Result;
        }
        
        /// <summary>
        /// Closes the shared handle and sets the store password on it again, so the handle carries
        /// the password for the next file it is pointed at.
        /// </summary>
        public void ReleaseZipFileAndSetPassword() {
            FZipFile.Close();
            FZipFile.Password = ZipFilesPassword();
        }
        
        public bool NewChartOfAccountsTypeActive() {
            return !OldChartOfAccountsTypeActive();
        }
        
        /// <summary>
        /// The active chart of accounts counts as the old type when its identifier equals one of
        /// six fixed identifiers; NewChartOfAccountsTypeActive returns the opposite.
        /// </summary>
        public bool OldChartOfAccountsTypeActive() {
            bool Result;
            string ActiveChartOfAccounts;
            ActiveChartOfAccounts = FAppData.GetActiveChartOfAccounts();
            Result = (ActiveChartOfAccounts == "{7707069B-AD02-43DA-A0C3-4A96D8F9993C}")
                || (ActiveChartOfAccounts == "{8B553F4E-3A1E-4A35-A598-23FE092199C4}")
                || (ActiveChartOfAccounts == "{868D8D18-A5F9-4E5E-A44B-DCD79B2853B2}")
                || (ActiveChartOfAccounts == "{1EB0BAD2-3326-48FD-BC7E-709A0B10DB33}")
                || (ActiveChartOfAccounts == "{9B155255-9F3F-48F9-ACAA-3CC23B160158}")
                || (ActiveChartOfAccounts == "{98E01BAD-281B-45F8-8C2C-12BB0589EFAD}");
            return Result;
        }
        
        /// <summary>
        /// These report settings have fixed values: full setting, debit and credit separated, and
        /// showing the report type dialog only with Shift all read as true.
        /// </summary>
        public bool GetJournalEntryQueryReportFullSetting() {
            return true;
        }
        
        public bool GetJournalEntryQueryReportDebitAndCreditSeparated() {
            return true;
        }
        
        public bool GetShowReportTypeDialogOnlyWhenShiftKeyIsPressed() {
            return true;
        }
        
        public void SetJournalEntryQueryReportFullSetting(bool Value) {
        }
        
        public void SetJournalEntryQueryReportDebitAndCreditSeparated(bool Value) {
        }
        
        public bool GetDoAdvancedValidationOfFiveDigitAccountIds() {
            return false;
        }
        
        public void SetDoAdvancedValidationOfFiveDigitAccountIds(bool Value) {
        }
        
        public int MaxLengthForFinancialYear() {
            return 18;
        }
        
        /// <summary>
        /// Gives -1 when GetCurrentFinancialYear finds no year, the same value the constructor puts
        /// in FCurrentFinancialYearUniqueId.
        /// </summary>
        public int GetCurrentFinancialYearUniqueId() {
            int Result;
            IFinancialYear FinancialYear;
            FinancialYear = GetCurrentFinancialYear();
            if (FinancialYear != null)
                Result = FinancialYear.GetUniqueId();
            else Result = -1;
            return Result;
        }
        
        /// <summary>
        /// After the first hit the cached year is returned. Otherwise the first entry of the
        /// financial years manager must exist and have a non-zero start date; its start and end
        /// dates then build a query to the accounts manager, and the result is accepted and cached
        /// only when exactly one year matches. A miss leaves the cache empty, so the next call
        /// tries again.
        /// </summary>
        public IFinancialYear GetCurrentFinancialYear() {
            IFinancialYear Result;
            TFinancialYearsManager FinancialYearsManager;
            IFinancialYearQuery FinancialYearQuery;
            IFinancialYearList FinancialYearList;
            if (FCurrentFinancialYear != null)
                Result = FCurrentFinancialYear;
            else {
                Result = null;
                FinancialYearsManager = GetFinancialYearsManager();
                if ((FinancialYearsManager != null) && (FinancialYearsManager.Count > 0) && (FinancialYearsManager[0].GetStartDate() != (TDateTime)0)) {
                    FinancialYearQuery = GetAccountsManager().NewFinancialYearQuery();
                    FinancialYearQuery.SetBeginDate(FinancialYearsManager[0].GetStartDate());
                    FinancialYearQuery.SetEndDate(FinancialYearsManager[0].GetEndDate());
                    FinancialYearList = GetAccountsManager().GetFinancialYearList(FinancialYearQuery);
                    if (FinancialYearList.GetCount() == 1) {
                        FCurrentFinancialYear = FinancialYearList.GetFinancialYear(0);
                        Result = FCurrentFinancialYear;
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Builds text of the form begin date, a spaced dash, end date, using DateToStr; gives an
        /// empty string when there is no current year.
        /// </summary>
        public string GetCurrentFinancialYearStr() {
            string Result;
            IFinancialYear FinancialYear;
            FinancialYear = GetCurrentFinancialYear();
            if (FinancialYear != null)
                Result = SysUtils.DateToStr(GetCurrentFinancialYear().GetBeginDate()) + " - " + SysUtils.DateToStr(GetCurrentFinancialYear().GetEndDate());
            else Result = "";
            return Result;
        }
        
        /// <summary>
        /// Gives an empty caption when no node in the tree has that id.
        /// </summary>
        public string FindQueryCaption(string QueryId) {
            string Result;
            TTaQueryTreeNode QueryTreeNode;
            QueryTreeNode = FindQueryTreeNode(QueryId);
            if (QueryTreeNode != null)
                Result = QueryTreeNode.Caption;
            else Result = "";
            return Result;
        }
        
        public int GetMUSRandomStartWhenLastEvaluated() {
            return FMUSRandomStartWhenLastEvaluated;
        }
        
        public void SetMUSRandomStartWhenLastEvaluated(int Value) {
            FMUSRandomStartWhenLastEvaluated = Value;
        }
        
        public int GetRandomizeSeedWhenLastEvaluated() {
            return FRandomizeSeedWhenLastEvaluated;
        }
        
        public void SetRandomizeSeedWhenLastEvaluated(int Value) {
            FRandomizeSeedWhenLastEvaluated = Value;
        }
        
        public bool GetQueryRunByResortAction() {
            return FQueryRunByResortAction;
        }
        
        public void SetQueryRunByResortAction(bool Value) {
            FQueryRunByResortAction = Value;
        }
        
        /// <summary>
        /// The system store sits beside the executable, as does the office store below.
        /// </summary>
        internal string GetStandardZipFileName() {
            return SysUtils.ExtractFilePath(Forms.Application.ExeName) + "TASystem.tqd";
        }
        
        internal string GetOfficeZipFileName() {
            return SysUtils.ExtractFilePath(Forms.Application.ExeName) + "TAOffice.tqd";
        }
        
        [return: TFileName]
        internal string GetZipFileName(TQueryAccessLevel QueryAccessLevel) {
            string Result;
            Result = "";
            switch (QueryAccessLevel) {
                case TQueryAccessLevel.qalSystem:
                    Result = GetStandardZipFileName();
                    break;
                case TQueryAccessLevel.qalOffice:
                    Result = GetOfficeZipFileName();
                    break;
                case TQueryAccessLevel.qalCompany:
                    Result = FQueryFileName;
                    break;
            }
            return Result;
        }
        
        /// <summary>
        /// The result tells whether the file existed before the call; the handle is pointed at the
        /// file whatever that result, so callers that write go on even when it was false.
        /// </summary>
        internal bool ChooseZipFile(TQueryAccessLevel QueryAccessLevel) {
            bool Result;
            string ZipFileName;
            ZipFileName = GetZipFileName(QueryAccessLevel);
            Result = SysUtils.FileExists(ZipFileName);
            FZipFile.Open(ZipFileName, false);
            return Result;
        }
        
        /// <summary>
        /// Extracts the entry Index.xml into memory and parses it. Gives null when the store file
        /// does not exist or when the extraction throws, since the document is created only after a
        /// successful extraction. The handle is closed and given its password again in either case.
        /// </summary>
        internal IXMLDocument GetQueryIndex(TQueryAccessLevel QueryAccessLevel) {
            IXMLDocument Result;
            TMemoryStream Stream;
            Result = null;
            if (ChooseZipFile(QueryAccessLevel)) {
                Stream = new TMemoryStream();
                try {
                    try {
                        FZipFile.UnZip(Stream, "Index.xml");
                        // Rewinds the memory stream so the parser reads from its first byte and
                        // not from where the extraction stopped.
                        Stream.Position = 0;
                        Result = new TXMLDocument(null);
                        Result.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
                    }
                    catch (System.Exception) {
                    }
                    FZipFile.Close();
                    ReleaseZipFileAndSetPassword();
                } finally {
                    Stream.Free();
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Serializes the document and writes it into the chosen store under the entry name
        /// Index.xml. Returns false when the zip write throws; an error while serializing is not
        /// caught here.
        /// </summary>
        internal bool SetQueryIndex(IXMLDocument Document, TQueryAccessLevel QueryAccessLevel) {
            bool Result;
            TMemoryStream Stream;
            ChooseZipFile(QueryAccessLevel);
            Stream = new TMemoryStream();
            try {
                Document.SaveToStream(Stream);
                Stream.Position = 0;
                try {
                    FZipFile.Zip(Stream, "Index.xml");
                    Result = true;
                }
                catch (System.Exception) {
                    Result = false;
                }
            } finally {
                Stream.Free();
            }
            return Result;
        }
        //  Called by Load only.
        
        internal void ReadQueries(TQueryAccessLevel QueryAccessLevel) {
            // For the office store the file age is recorded before reading, so later lock and
            // reload checks compare against the version this read saw.
            TReadQueriesContext Context = new TReadQueriesContext();
            IXMLDocument IndexDocument;
            Context.QueryAccessLevel = QueryAccessLevel;
            if (QueryAccessLevel == TQueryAccessLevel.qalOffice) SysUtils.FileAge(GetZipFileName(TQueryAccessLevel.qalOffice), out FOfficeFileAge);
            IndexDocument = GetQueryIndex(QueryAccessLevel);
            if (IndexDocument != null) {
                // Traversal starts with the tree root as the current parent and works on the
                // children of the document element.
                Context.CurrentQueryTreeNode = QueryRootNode;
                ReadQueryNodes(ref Context, IndexDocument.GetDocumentElement().GetChildNodes());
            }
        }
        
        /// <summary>
        /// Walks the XML recursively. For the system store, Query elements become children of the
        /// current parent in document order, and each QueryNode element becomes a new folder that
        /// is the parent for its own subtree. For office and company stores every element goes
        /// through MergeQuery or MergeQueryTreeNode, which place it by its own target instead of by
        /// XML nesting, so the current parent never changes there. Other elements and non-element
        /// nodes are descended into without adding anything.
        /// </summary>
        private void ReadQueryNodes(ref TReadQueriesContext Context, IXMLNodeList NodeList) {
            int i;
            int stop;
            IXMLNode Node;
            string NodeLocalName;
            TTaQueryTreeNode TemporaryQueryTreeNode;
            stop = NodeList.GetCount() - 1;
            for (i = 0; i <= stop; i++) {
                Node = NodeList.GetNode(i);
                if (Node.GetNodeType() == TNodeType.ntElement) {
                    NodeLocalName = Node.GetLocalName();
                    if (NodeLocalName == "Query") {
                        if (Context.QueryAccessLevel == TQueryAccessLevel.qalSystem)
                            Context.CurrentQueryTreeNode.Add(TQueryAddOption.qaoAsChild, new TTaQueryTreeNode(new TTaQuery(Node, out Context.DummyCategory, out Context.DummyIndex)));
                        else
                            MergeQuery(Node, Context.QueryAccessLevel);
                    }
                    else if (NodeLocalName == "QueryNode") {
                        // The parent is saved and put back after the subtree, so the siblings that
                        // follow attach to the same parent. Example: a QueryNode A holding query
                        // q1, followed by query q2, puts q1 under A and q2 under the root.
                        TemporaryQueryTreeNode = Context.CurrentQueryTreeNode;
                        if (Context.QueryAccessLevel == TQueryAccessLevel.qalSystem) {
                            Context.CurrentQueryTreeNode = new TTaQueryTreeNode(Context.QueryAccessLevel, Node, out Context.DummyCategory, out Context.DummyIndex);
                            TemporaryQueryTreeNode.Add(TQueryAddOption.qaoAsChild, Context.CurrentQueryTreeNode);
                        }
                        else
                            MergeQueryTreeNode(Context.QueryAccessLevel, Node);
                        ReadQueryNodes(ref Context, Node.GetChildNodes());
                        Context.CurrentQueryTreeNode = TemporaryQueryTreeNode;
                    }
                    else
                        ReadQueryNodes(ref Context, Node.GetChildNodes());
                }
                else
                    ReadQueryNodes(ref Context, Node.GetChildNodes());
            }
        }
        
        internal TTaQueryTreeNode GetQueryRootNode() {
            return FTaQueries.QueryRootNode;
        }
        
        internal TTaQueryTreeNode GetCompanyQueryFolderNode() {
            return FTaQueries.CompanyQueryFolderNode;
        }
        
        /// <summary>
        /// Fixed at the system level, so folders made by CreateFolder and the extra write in
        /// ReloadOfficeQueries go to the system store.
        /// </summary>
        internal TQueryAccessLevel GetAccessLevelForNewTemplateQueries() {
            return TQueryAccessLevel.qalSystem;
        }
        
        /// <summary>
        /// The same fixed string is the password for all three stores; the constructor and
        /// ReleaseZipFileAndSetPassword apply it to the handle.
        /// </summary>
        internal string ZipFilesPassword() {
            return "<ZIP_FILES_PASSWORD>";
        }
        
        internal TTaQueryDataList GetQueryData() {
            return FQueryData;
        }
        TTaQueryDataList ITaNotifyApp.GetQueryData() {
            return this.GetQueryData();
        }
        
        /// <summary>
        /// The query is built from the XML node, which also gives back a folder key and a position.
        /// For system and office levels the folder is looked up from the root: if found, the query
        /// is inserted at that position, otherwise it is appended to the root. Company-level
        /// queries are always appended to the company folder, and their key and position are not
        /// used.
        /// </summary>
        internal void MergeQuery(IXMLNode Node, TQueryAccessLevel AccessLevel) {
            string TemporaryQueryIndexer = "";
            int TemporaryQueryIndex = 0;
            TTaQuery Query;
            TTaQueryTreeNode TemporaryQueryTreeNode;
            Query = new TTaQuery(Node, out TemporaryQueryIndexer, out TemporaryQueryIndex);
            if (AccessLevel != TQueryAccessLevel.qalCompany) {
                TemporaryQueryTreeNode = QueryRootNode.FindNode(TemporaryQueryIndexer);
                if (TemporaryQueryTreeNode != null)
                    TemporaryQueryTreeNode.AddChildAt(TemporaryQueryIndex,new TTaQueryTreeNode(Query));
                else
                    QueryRootNode.Add(TQueryAddOption.qaoAsChild,new TTaQueryTreeNode(Query));
            }
            else
                CompanyQueryFolderNode.Add(TQueryAddOption.qaoAsChild, new TTaQueryTreeNode(Query));
        }
        
        /// <summary>
        /// Does for folder nodes what MergeQuery does for queries: a found folder key gets the new
        /// node at the given position, an unknown key puts it at the end of the root, and company
        /// level always puts it at the end of the company folder.
        /// </summary>
        internal void MergeQueryTreeNode(TQueryAccessLevel QueryAccessLevel, IXMLNode Node) {
            TTaQueryTreeNode TemporaryQueryTreeNode,TemporaryQueryTreeNode1;
            int TemporaryQueryIndex = 0;
            string TemporaryQueryIndexer = "";
            {
                TemporaryQueryTreeNode = new TTaQueryTreeNode(QueryAccessLevel, Node, out TemporaryQueryIndexer, out TemporaryQueryIndex);
                if (QueryAccessLevel != TQueryAccessLevel.qalCompany) {
                    TemporaryQueryTreeNode1 = QueryRootNode.FindNode(TemporaryQueryIndexer);
                    if (TemporaryQueryTreeNode1 != null)
                        TemporaryQueryTreeNode1.AddChildAt(TemporaryQueryIndex,TemporaryQueryTreeNode);
                    else
                        QueryRootNode.Add(TQueryAddOption.qaoAsChild,TemporaryQueryTreeNode);
                }
                else
                    CompanyQueryFolderNode.Add(TQueryAddOption.qaoAsChild, TemporaryQueryTreeNode);
            }
        }
        
        /// <summary>
        /// The node's caption is taken from the query name and the query's data is saved through
        /// this manager before the node is attached according to AddOption; the owner is then
        /// expanded and every registered view rebuilds its tree.
        /// </summary>
        internal void AddQuery(TTaQueryTreeNode OwnerQueryTreeNode, TQueryAddOption AddOption, ref TTaQuery Query) {
            TTaQueryTreeNode QueryTreeNode;
            QueryTreeNode = new TTaQueryTreeNode(Query);
            QueryTreeNode.Caption = Query.Name;
            QueryTreeNode.Query.SaveData(this);
            OwnerQueryTreeNode.Add(AddOption, QueryTreeNode);
            OwnerQueryTreeNode.Expanded = true;
            RebuildQueryTree();
        }
        
        /// <summary>
        /// With no special kind the query first loads its stored data; with a special kind its
        /// statement is instead filled from the two account id lists. The matching form then edits
        /// the query, may hand back a different query in NewQuery, and its result is returned.
        /// Query types other than account and journal entry give false with NewQuery null.
        /// </summary>
        internal bool EditQuery(TTaQuery Query, out TTaQuery NewQuery, TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery = TSpecialCreateAndEditQuery.scaeqNone, TAccountIdList ANewRMCOATAccountIds = null, TAccountIdList AOldRMCOATAccountIds = null) {
            bool Result;
            switch (Query.QueryType) {
                case TQueryType.qtAccount:
                    if (ASpecialCreateAndEditQuery == TSpecialCreateAndEditQuery.scaeqNone)
                        Query.LoadData(this);
                    else
                        (Query.Statement as TAccountStatement).SetStatementToSpecialCreateAndEditQueryStatement(ASpecialCreateAndEditQuery, ANewRMCOATAccountIds, AOldRMCOATAccountIds);
                    NewQuery = Query;
                    Result = TAccountQueryForm.ShowAccountQueryForm(this, ref NewQuery, ASpecialCreateAndEditQuery);
                    break;
                case TQueryType.qtJournalEntry:
                    if (ASpecialCreateAndEditQuery == TSpecialCreateAndEditQuery.scaeqNone)
                        Query.LoadData(this);
                    else
                        (Query.Statement as TJournalEntryStatement).SetStatementToSpecialCreateAndEditQueryStatement(ASpecialCreateAndEditQuery, ANewRMCOATAccountIds, AOldRMCOATAccountIds);
                    NewQuery = Query;
                    Result = TJournalEntryQueryForm.ShowJournalEntryQueryForm(this, ref NewQuery, ASpecialCreateAndEditQuery);
                    break;
                default:
                    Result = false;
                    NewQuery = null;
                    break;
            }
            return Result;
        }

        // from interface IStorageWriteEntry:
        internal string GetEntryType() {
            // The type name under which the storage writer files this entry.
            return "ta-query-manager";
        }
        string IStorageWriteEntry.GetEntryType() {
            return this.GetEntryType();
        }
        
        internal string GetDescription() {
            return TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cTaQueryManagerStorageDescription;
        }
        string IStorageWriteEntry.GetDescription() {
            return this.GetDescription();
        }
        
        internal bool OkToWrite() {
            // Writing is always allowed.
            return true;
        }
        bool IStorageWriteEntry.OkToWrite() {
            return this.OkToWrite();
        }
        
        /// <summary>
        /// Starts a storage write: the counter is reset, the company tree is written into its
        /// temporary store, and the zip handle is closed so that the file can be opened again for
        /// reading as the first stream.
        /// </summary>
        internal TStream WriteFirst(TWriteSettings aSettings) {
            TStream Result;
            FWriteCounter = 0;
            WriteQueries(TQueryAccessLevel.qalCompany);
            ReleaseZipFileAndSetPassword();
            Result = new TFileStream(FQueryFileName, SysUtils.fmOpenRead);
            return Result;
        }
        TStream IStorageWriteEntry.WriteFirst(TWriteSettings aSettings) {
            return this.WriteFirst(aSettings);
        }
        
        /// <summary>
        /// Returns the query data as the second stream on the first call after WriteFirst and null
        /// on every later call, which ends the sequence. Example: WriteFirst sets the counter to 0,
        /// the next WriteNext raises it to 1 and returns data, and the one after that raises it to
        /// 2 and returns null.
        /// </summary>
        internal TStream WriteNext(TWriteSettings aSettings) {
            TStream Result;
            FWriteCounter++;
            if (FWriteCounter == 1) {
                Result = new TMemoryStream();
                FQueryData.Write(Result);
            }
            else Result = null;
            return Result;
        }
        TStream IStorageWriteEntry.WriteNext(TWriteSettings aSettings) {
            return this.WriteNext(aSettings);
        }
        
        internal void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings) {
        }
        void IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings) {
            this.WriteToIndex(aNode, aSettings);
        }
        
        internal void WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings) {
        }
        void IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings) {
            this.WriteChildren(aWriteManager, aParentEntry, aSettings);
        }
        // from interface ITaNotifyApp:
        internal TQueryAccessLevel GetCurrentAccessLevel() {
            // Fixed at the system level; AllowedAccessLevel measures every level against this one.
            return TQueryAccessLevel.qalSystem;
        }
        
        internal TCustomVisualRowManager GetVisualRowManager(TRowManagerType RowManagerType) {
            throw(new System.Exception("Not implemented (TTaQueryManager.GetVisualRowManager)"));
        }
        TCustomVisualRowManager ITaNotifyApp.GetVisualRowManager(TRowManagerType RowManagerType) {
            return this.GetVisualRowManager(RowManagerType);
        }
        
        /// <summary>
        /// Finds the financial years manager in the same storage unit; the result can be null,
        /// which GetCurrentFinancialYear checks.
        /// </summary>
        internal TFinancialYearsManager GetFinancialYearsManager() {
            return (TFinancialYearsManager)base.StorageUnit.FindModelManager(typeof(TFinancialYearsManager));
        }
        
        internal bool FileIsImported() {
            // Always reports the file as imported.
            return true;
        }
        bool ITaNotifyApp.FileIsImported() {
            return this.FileIsImported();
        }
        
        internal IDataProvider GetDataProvider() {
            // Passes through to FAppData, which must be set by then.
            return FAppData.GetDataProvider();
        }
        IDataProvider ITaNotifyApp.GetDataProvider() {
            return this.GetDataProvider();
        }
        
        internal TJournalEntryQuerySortOrder GetJournalEntryQuerySortOrder() {
            // Journal entry queries are always sorted by journal entry id.
            return TJournalEntryQuerySortOrder.jeqsoJournalEntryId;
        }
        TJournalEntryQuerySortOrder ITaNotifyApp.GetJournalEntryQuerySortOrder() {
            return this.GetJournalEntryQuerySortOrder();
        }
        // End of implementation of from interface ITaNotifyApp.
        
        public bool GetJournalEntryStatementTypeInfo(ref TReportContentsType ReportContentsType, ref TReportLayoutType ReportLayoutType, ref bool DebitAndCreditSeparated) {
            // The dialog edits the three ref values in place and its result tells whether they
            // were accepted.
            return TJournalEntryStatementReportTypeForm.ShowDialog(this, ref ReportContentsType, ref ReportLayoutType, ref DebitAndCreditSeparated);
        }
        
        protected internal override void Init(IMEPModelManagerInitializator ModelManagerInitializator) {
            // Hands this manager to the initializator, which does the setup.
            ModelManagerInitializator.InitModelManager(this);
        }
        
        protected internal override IMEPView CreateView(Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView) {
            // Gives no view for any model or options.
            return null;
        }
        
        /// <summary>
        /// Changing the path points the company store at another file; reads, writes, WriteFirst
        /// and Dispose all use whatever path is set at that time.
        /// </summary>
        [TFileName]
        [Browsable(false)]
        public string QueryFileName {
            [return: TFileName]
            get {
                return FQueryFileName;
            }
            [param: TFileName]
            set {
                FQueryFileName = value;
            }
        }
        //  From basic structure (QueryRootNode + company query folder)
        
        [Browsable(false)]
        public TTaQueryTreeNode CompanyQueryFolderNode {
            get {
                return GetCompanyQueryFolderNode();
            }
        }
        
        [Browsable(false)]
        public TQueryAccessLevel CurrentAccessLevel {
            get {
                return GetCurrentAccessLevel();
            }
        }
        
        [Browsable(false)]
        public TQueryAccessLevel AccessLevelForNewTemplateQueries {
            get {
                return GetAccessLevelForNewTemplateQueries();
            }
        }
        
        [Browsable(false)]
        public IAccountsManager AccountsManager {
            get {
                return GetAccountsManager();
            }
        }
        
        [Browsable(false)]
        public TManagerStates ManagerStates {
            get {
                return FManagerStates;
            }
        }
        
        [Browsable(false)]
        public string LastRunQueryIdIfJournalEntryQuery {
            get {
                return FLastRunQueryIdIfJournalEntryQuery;
            }
            set {
                FLastRunQueryIdIfJournalEntryQuery = value;
            }
        }
        //  Settings
        
        [Browsable(false)]
        public bool JournalEntryQueryReportFullSetting {
            get {
                return GetJournalEntryQueryReportFullSetting();
            }
            set {
                SetJournalEntryQueryReportFullSetting(value);
            }
        }
        
        [Browsable(false)]
        public bool JournalEntryQueryReportDebitAndCreditSeparated {
            get {
                return GetJournalEntryQueryReportDebitAndCreditSeparated();
            }
            set {
                SetJournalEntryQueryReportDebitAndCreditSeparated(value);
            }
        }
        
        [Browsable(false)]
        public bool ShowReportTypeDialogOnlyWhenShiftKeyIsPressed {
            get {
                return GetShowReportTypeDialogOnlyWhenShiftKeyIsPressed();
            }
        }
        //  RANDOM SETTINGS
        
        [Browsable(false)]
        public bool DoAdvancedValidationOfFiveDigitAccountIds {
            get {
                return GetDoAdvancedValidationOfFiveDigitAccountIds();
            }
        }
        
        [Browsable(false)]
        public int MUSRandomStartWhenLastEvaluated {
            get {
                return GetMUSRandomStartWhenLastEvaluated();
            }
            set {
                SetMUSRandomStartWhenLastEvaluated(value);
            }
        }
        
        [Browsable(false)]
        public int RandomizeSeedWhenLastEvaluated {
            get {
                return GetRandomizeSeedWhenLastEvaluated();
            }
            set {
                SetRandomizeSeedWhenLastEvaluated(value);
            }
        }
        
        [Browsable(false)]
        public bool QueryRunByResortAction {
            get {
                return GetQueryRunByResortAction();
            }
            set {
                SetQueryRunByResortAction(value);
            }
        }
        //  User interface
        //  Sealing office query templates
        
        public bool LockTemplateFiles(string ActionText, TQueryAccessLevel QueryAccessLevel) {
            // Only the office level takes a lock; any other level returns true with no counting,
            // so UnlockTemplateFiles for that level also does nothing. A nested call only raises
            // the count. The first lock requires the office file's age to equal the recorded age
            // and the zip comment to be empty, and then writes the user name as the comment and
            // commits it.
            bool Result;
            TDateTime TemporaryTime;
            Result = true;
            if (QueryAccessLevel == TQueryAccessLevel.qalOffice) {
                if (FLockCount > 0)
                    FLockCount++;
                else {
                    Result = false;
                    ChooseZipFile(TQueryAccessLevel.qalOffice);
                    // Example: the recorded age is T1 and the file still has age T1 with an empty
                    // comment, so the lock is taken and the count becomes 1; if another user saved
                    // in between, the age is T2 and the lock is refused until ReloadOfficeQueries
                    // records the new age.
                    if (SysUtils.FileAge(GetZipFileName(TQueryAccessLevel.qalOffice), out TemporaryTime) && (TemporaryTime == FOfficeFileAge)) {
                        if (string.IsNullOrEmpty(FZipFile.Comment)) {
                            FZipFile.Comment = TMEPGlobal.GetInstance().UserName;
                            FZipFile.CommitUpdate();
                            FLockCount++;
                            Result = true;
                        }
                        else
                            TMEPMessages.ErrMsg(TErrMsgKind.emkError, 4131, SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrOfficeFileIsLocked, new object[] {FZipFile.Comment}), "", "");
                    }
                    else
                        if ((TemporaryTime != (TDateTime)0) && !string.IsNullOrEmpty(FZipFile.Comment))
                            TMEPMessages.ErrMsg(TErrMsgKind.emkError, 4132, SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrOfficeFileIsLocked, new object[] {FZipFile.Comment}), "", "");
                        else
                            TMEPMessages.ErrMsg(TErrMsgKind.emkError, 4133, SysUtils.Format(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrOfficeQueriesChanged, new object[] {ActionText}), "", "");
                }
            }
            return Result;
        }
        
        /// <summary>
        /// Does nothing when no lock is held or the level is not office. Each unlock writes the
        /// office tree to the office store, even a nested one; the comment is cleared only when the
        /// count falls to zero. The file age is recorded after the commit so that this manager's
        /// own write is not later seen as an outside change.
        /// </summary>
        public void UnlockTemplateFiles(TQueryAccessLevel QueryAccessLevel) {
            {
                if (FLockCount == 0) return ;
                if (QueryAccessLevel != TQueryAccessLevel.qalOffice) return ;
                if (FLockCount > 0) FLockCount--;
                WriteQueries(TQueryAccessLevel.qalOffice);
                if (ChooseZipFile(TQueryAccessLevel.qalOffice)) {
                    if (FLockCount == 0) FZipFile.Comment = SysUtils.EmptyStr;
                    FZipFile.CommitUpdate();
                    SysUtils.FileAge(GetZipFileName(TQueryAccessLevel.qalOffice), out FOfficeFileAge);
                }
            }
        }
        
        /// <summary>
        /// The order matters: the system store builds the folder structure, and office and company
        /// entries then merge into folders that must already exist, with unknown folders landing at
        /// the root. Views rebuild once at the end.
        /// </summary>
        public void Load() {
            QueryRootNode.Clear();
            ReadQueries(TQueryAccessLevel.qalSystem);
            ReadQueries(TQueryAccessLevel.qalOffice);
            ReadQueries(TQueryAccessLevel.qalCompany);
            RebuildQueryTree();
        }
        
        /// <summary>
        /// Builds a fresh Index document and lets each top-level node write itself under the root
        /// element, passing its position and the target level, then stores the document as that
        /// level's Index.xml.
        /// </summary>
        public void WriteQueries(TQueryAccessLevel QueryAccessLevel) {
            int i;
            int stop;
            IXMLDocument XMLDocument;
            XMLDocument = new TXMLDocument(null);
            XMLDocument.SetOptions(default(TXMLDocOptions));
            // The shift builds a set holding only the preserve-whitespace option.
            XMLDocument.SetParseOptions((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
            XMLDocument.SetActive(true);
            XMLDocument.SetEncoding("ISO-8859-1");
            XMLDocument.SetDocumentElement(XMLDocument.CreateElement("Index", ""));
            stop = QueryRootNode.ChildCount - 1;
            {
                i = 0;
                for (; i<=stop; i++) QueryRootNode[i].Write(XMLDocument.GetDocumentElement(), "", i, QueryAccessLevel);
            }
            SetQueryIndex(XMLDocument, QueryAccessLevel);
        }
        
        /// <summary>
        /// With no id, gives a new document with a single Query element and reads nothing. With an
        /// id, extracts the entry named after the id with an .xml ending from the chosen store;
        /// gives null when the store file is missing or the extraction throws. The handle is closed
        /// afterwards in either case.
        /// </summary>
        public IXMLDocument GetQueryDOMDocument(TQueryAccessLevel QueryAccessLevel = TQueryAccessLevel.qalSystem, string QueryId = "") {
            IXMLDocument Result;
            TMemoryStream TmpStream;
            if (string.IsNullOrEmpty(QueryId)) {
                Result = new TXMLDocument(null);
                Result.SetOptions(default(TXMLDocOptions));
                Result.SetParseOptions((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace));
                Result.SetActive(true);
                Result.AddChild("Query");
            }
            else {
                Result = null;
                if (ChooseZipFile(QueryAccessLevel)) {
                    TmpStream = new TMemoryStream();
                    try {
                        try {
                            FZipFile.UnZip(TmpStream, QueryId + ".xml");
                            TmpStream.Position = 0;
                            Result = new TXMLDocument(null);
                            Result.LoadFromStream(TmpStream, TXMLEncodingType.xetUnknown);
                        }
                        catch (System.Exception) {
                        }
                        FZipFile.Close();
                        ReleaseZipFileAndSetPassword();
                    } finally {
                        TmpStream.Free();
                    }
                }
            }
            return Result;
        }
        
        /// <summary>
        /// The document is serialized before the store is chosen, so an error while serializing
        /// leaves the zip handle as it was; the stream is then written under the id with an .xml
        /// ending.
        /// </summary>
        public void SaveQueryDOMDocument(TQueryAccessLevel QueryAccessLevel, string QueryId, IXMLDocument Document) {
            TMemoryStream TmpStream;
            TmpStream = new TMemoryStream();
            try {
                Document.SaveToStream(TmpStream);
                ChooseZipFile(QueryAccessLevel);
                TmpStream.Position = 0;
                FZipFile.Zip(TmpStream, QueryId + ".xml");
            } finally {
                TmpStream.Free();
            }
        }
        
        /// <summary>
        /// Empty local lists stand in for null arguments, and only these local lists are freed at
        /// the end. When the user picks a type and either list has entries, a special query is
        /// created, a journal entry kind for journal entry queries and an account id kind
        /// otherwise, with the caller's own arguments passed on. Otherwise a new manual company
        /// query of the chosen type is opened through EditQueryTreeNode with no node.
        /// </summary>
        public void CreateQuery(TAccountIdList ANewRMCOATAccountIds = null, TAccountIdList AOldRMCOATAccountIds = null) {
            TAccountIdList LocalNewRMCOATAccountIds;
            TAccountIdList LocalOldRMCOATAccountIds;
            TTaQuery Query;
            TQueryType QueryType = default(TQueryType);
            if (ANewRMCOATAccountIds != null)
                LocalNewRMCOATAccountIds = ANewRMCOATAccountIds;
            else LocalNewRMCOATAccountIds = new TAccountIdList();
            if (AOldRMCOATAccountIds != null)
                LocalOldRMCOATAccountIds = AOldRMCOATAccountIds;
            else LocalOldRMCOATAccountIds = new TAccountIdList();
            try {
                if (TChooseQueryTypeForm.ShowDialog(this, ref QueryType)) {
                    if (!LocalNewRMCOATAccountIds.IsEmpty() || !LocalOldRMCOATAccountIds.IsEmpty()) {
                        if (QueryType == TQueryType.qtJournalEntry)
                            this.CreateAndEditQuery(TSpecialCreateAndEditQuery.scaeqLedgerEntryAccountIdExpressionQuery, ANewRMCOATAccountIds, AOldRMCOATAccountIds);
                        else
                            this.CreateAndEditQuery(TSpecialCreateAndEditQuery.scaeqAccountIdExpressionQuery, ANewRMCOATAccountIds, AOldRMCOATAccountIds);
                        RebuildQueryTree();
                    }
                    else {
                        Query = new TTaQuery(TQueryRunType.qrtManual, TQueryAccessLevel.qalCompany, QueryType);
                        EditQueryTreeNode(null, Query);
                    }
                }
            } finally {
                if (ANewRMCOATAccountIds == null)
                    LocalNewRMCOATAccountIds.Free();
                if (AOldRMCOATAccountIds == null)
                    LocalOldRMCOATAccountIds.Free();
            }
        }
        
        /// <summary>
        /// Three journal-entry special kinds make a journal entry query and the account id kind
        /// makes an account query, all manual and at company level. After an accepted edit: a query
        /// already in the tree at a non-company level gets a company-level copy in the company
        /// folder, so the original is left unchanged; one already at company level just saves its
        /// data; one not in the tree is set to company level and added under a name the user
        /// enters, or freed if the user cancels.
        /// </summary>
        public void CreateAndEditQuery(TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery, TAccountIdList ANewRMCOATAccountIds, TAccountIdList AOldRMCOATAccountIds) {
            TTaQuery Query,NewQuery;
            switch (ASpecialCreateAndEditQuery) {
                case TSpecialCreateAndEditQuery.scaeqMUSAuditSamplingExpressionQuery:
                case TSpecialCreateAndEditQuery.scaeqJEPUSAuditSamplingExpressionQuery:
                case TSpecialCreateAndEditQuery.scaeqLedgerEntryAccountIdExpressionQuery:
                    Query = new TTaQuery(TQueryRunType.qrtManual, TQueryAccessLevel.qalCompany, TQueryType.qtJournalEntry);
                    break;
                case TSpecialCreateAndEditQuery.scaeqAccountIdExpressionQuery:
                    Query = new TTaQuery(TQueryRunType.qrtManual, TQueryAccessLevel.qalCompany, TQueryType.qtAccount);
                    break;
                default:
                    Borland.Delphi.Units.System.Assert(false, "Error in TQueryManager.CreateAndEditQuery. Code for this special create and edit query type is missing.");
                    Query = null;
                    break;
            }
            if (EditQuery(Query, out NewQuery, ASpecialCreateAndEditQuery, ANewRMCOATAccountIds, AOldRMCOATAccountIds)) {
                if (FindQueryTreeNode(NewQuery.Id) != null) {
                    if (NewQuery.AccessLevel != TQueryAccessLevel.qalCompany) {
                        TTaQuery DuplicatedNewQuery=NewQuery.Duplicate(false);
                        DuplicatedNewQuery.AccessLevel = TQueryAccessLevel.qalCompany;
                        AddQuery(CompanyQueryFolderNode, TQueryAddOption.qaoAsChild, ref DuplicatedNewQuery);
                    }
                    else
                        NewQuery.SaveData(this);
                }
                else {
                    NewQuery.AccessLevel = TQueryAccessLevel.qalCompany;
                    string DefaultNameOfNewQuery=TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrDefaultNameOfNewQuery;
                    if (Dialogs.InputQuery(Borland.Vcl.Units.Forms.Application.Title, TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrMsg235, ref DefaultNameOfNewQuery)) {
                        NewQuery.Name = DefaultNameOfNewQuery;
                        AddQuery(CompanyQueryFolderNode, TQueryAddOption.qaoAsChild, ref NewQuery);
                    }
                    else
                        NewQuery.Free();
                }
            }
            else
                if (FindQueryTreeNode(NewQuery.Id) == null)
                    NewQuery.Free();
        }
        
        /// <summary>
        /// The dialog flags depend on the selected node: top level is offered only for a folder,
        /// company level only outside the company folder, and office level only for a folder
        /// outside the company folder. Because AccessLevelForNewTemplateQueries is the system
        /// level, the lock and unlock around the dialog leave the office file untouched.
        /// </summary>
        public void CreateFolder(TTaQueryTreeNode QueryTreeNode, TForm AOwnerForm = null) {
            bool AllowNewFolderOnTopLevel,AllowNewFolderOnCompanyLevel,AllowNewFolderOnOfficeLevel;
            TTaQueryTreeNode NewQueryTreeNode;
            string FolderName_Ref;
            TQueryAddOption AddOption = default(TQueryAddOption);
            if (QueryTreeNode != null) {
                FolderName_Ref = TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrNewFolder;
                AllowNewFolderOnTopLevel = QueryTreeNode.Query == null;
                AllowNewFolderOnCompanyLevel = !InsideCompanyQueryFolderNode(QueryTreeNode);
                AllowNewFolderOnOfficeLevel = !((QueryTreeNode.Query != null) || InsideCompanyQueryFolderNode(QueryTreeNode));
                if (LockTemplateFiles(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrAddFolder, AccessLevelForNewTemplateQueries)) {
                    try {
                        if (TCreateQueryFolderForm.ShowDialog(this, ref FolderName_Ref, ref AddOption, AllowNewFolderOnTopLevel, AllowNewFolderOnCompanyLevel, true, AllowNewFolderOnOfficeLevel, AOwnerForm)) {
                            // The new folder gets the template level and the entered caption, and
                            // is placed relative to the selected node as chosen in the dialog.
                            NewQueryTreeNode = new TTaQueryTreeNode(AccessLevelForNewTemplateQueries);
                            NewQueryTreeNode.Caption = FolderName_Ref;
                            QueryTreeNode.Add(AddOption, NewQueryTreeNode);
                            RebuildQueryTree();
                        }
                    } finally {
                        UnlockTemplateFiles(AccessLevelForNewTemplateQueries);
                    }
                }
            }
        }
        
        /// <summary>
        /// The lock uses the node's own level, so only office nodes take the office lock, and their
        /// unlock writes the office store with the new caption. The dialog's flag is true only when
        /// the node is a folder.
        /// </summary>
        public void RenameQueryOrFolder(TTaQueryTreeNode QueryTreeNode) {
            if (QueryTreeNode != null) {
                string NewName=QueryTreeNode.Caption;
                if (LockTemplateFiles(TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrChangeNameOnTheQuery, QueryTreeNode.AccessLevel)) {
                    try {
                        bool AllowNewQueryName = QueryTreeNode.Query == null;
                        if (TRenameQueryOrFolderForm.ShowDialog(this, ref NewName, AllowNewQueryName))
                            QueryTreeNode.Caption = NewName;
                    } finally {
                        UnlockTemplateFiles(QueryTreeNode.AccessLevel);
                    }
                }
            }
        }
        
        public void DeleteQueryOrFolder(TTaQueryTreeNode QueryTreeNode) {
        }
        
        public bool InsideCompanyQueryFolderNode(TTaQueryTreeNode QueryTreeNode) {
            return FTaQueries.InsideCompanyQueryFolderNode(QueryTreeNode);
        }
        
        /// <summary>
        /// A level passes when its ordinal minus the current level's ordinal is zero or more. The
        /// current level is the system level here, so the system level itself always passes; other
        /// levels pass only if they are declared after it.
        /// </summary>
        public bool AllowedAccessLevel(TQueryAccessLevel QueryAccessLevel) {
            bool Result;
            Result = (int)(QueryAccessLevel) - (int)(CurrentAccessLevel) >= 0;
            return Result;
        }
        
        /// <summary>
        /// The query comes from the node when none is given. Editing goes on only when the query
        /// exists, agrees to be edited and does not run automatically. After an accepted edit the
        /// query is handled as in CreateAndEditQuery: a copy for non-company queries already in the
        /// tree, a save for company ones, or a named insertion into the company folder for new
        /// ones.
        /// </summary>
        public void EditQueryTreeNode(TTaQueryTreeNode QueryTreeNode, TTaQuery Query = null) {
            TTaQuery NewQuery;
            if ((Query == null) && (QueryTreeNode != null)) Query = QueryTreeNode.Query;
            if (Query?.OkToEdit(this) == true)
                if (Query.RunType != TQueryRunType.qrtAuto)
                    if (EditQuery(Query, out NewQuery, TSpecialCreateAndEditQuery.scaeqNone, null, null))
                        if (FindQueryTreeNode(NewQuery.Id) != null) {
                            if (NewQuery.AccessLevel != TQueryAccessLevel.qalCompany) {
                                TTaQuery DuplicatedNewQuery = NewQuery.Duplicate(false);
                                DuplicatedNewQuery.AccessLevel = TQueryAccessLevel.qalCompany;
                                AddQuery(CompanyQueryFolderNode, TQueryAddOption.qaoAsChild, ref DuplicatedNewQuery);
                            }
                            else
                                NewQuery.SaveData(this);
                        }
                        else {
                            NewQuery.AccessLevel = TQueryAccessLevel.qalCompany;
                            string DefaultNameOfNewQuery = TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrDefaultNameOfNewQuery;
                            if (Dialogs.InputQuery(Borland.Vcl.Units.Forms.Application.Title, TransactionAnalysisUIStrings.Units.TransactionAnalysisUIStrings.cMessageStrMsg235, ref DefaultNameOfNewQuery)) {
                                NewQuery.Name = DefaultNameOfNewQuery;
                                AddQuery(CompanyQueryFolderNode, TQueryAddOption.qaoAsChild, ref NewQuery);
                            }
                            else
                                NewQuery.Free();
                        }
                    else
                        if (FindQueryTreeNode(NewQuery.Id) == null) NewQuery.Free();
        }
        
        /// <summary>
        /// An unknown id is ignored. The comment is stored under the query id and the current
        /// financial year's begin and end dates, so a current financial year must exist; the change
        /// flag is set so the storage layer sees unsaved data.
        /// </summary>
        public void SetQueryComment(string QueryId, string Comment) {
            TTaQueryTreeNode QueryTreeNode;
            IFinancialYear FinancialYear;
            QueryTreeNode = FindQueryTreeNode(QueryId);
            if (QueryTreeNode != null) {
                FAnythingChanged = true;
                FinancialYear = GetCurrentFinancialYear();
                GetQueryData()[QueryId, FinancialYear.GetBeginDate(), FinancialYear.GetEndDate()] = Comment;
            }
        }
        
        public TTaQueryTreeNode FindQueryTreeNode(string QueryId) {
            // Searches the whole tree below the root, including the company folder held there.
            return FTaQueries.QueryRootNode.FindQueryTreeNode(QueryId);
        }
        
        public override bool GetAnythingChanged() {
            // Reports a change when either this manager's flag or the base flag is set.
            return FAnythingChanged | base.GetAnythingChanged();
        }
        
        public override void ResetAnythingChanged() {
            // Clears both flags, the base one first.
            base.ResetAnythingChanged();
            FAnythingChanged = false;
        }
        
        /// <summary>
        /// Each registered view rebuilds its tree from the current nodes; this is needed after any
        /// change to the tree's structure.
        /// </summary>
        public void RebuildQueryTree() {
            int i;
            int stop;
            stop = FRegisterdViews.GetCount() - 1;
            {
                i = 0;
                for (; i<=stop; i++) ((IQueryView)FRegisterdViews.Get(i)).RebuildQueryTree();
            }
        }
        
        /// <summary>
        /// Each registered view only repaints, for changes that leave the tree's structure
        /// unchanged.
        /// </summary>
        public void RepaintQueryTree() {
            int i;
            int stop;
            stop = FRegisterdViews.GetCount() - 1;
            {
                i = 0;
                for (; i<=stop; i++) ((IQueryView)FRegisterdViews.Get(i)).RepaintQueryTree();
            }
        }
        
        public void RegisterView(IQueryView View) {
            FRegisterdViews.Add(View);
        }
        
        public void UnregisterView(IQueryView View) {
            FRegisterdViews.Remove(View);
        }
        
        [Browsable(false)]
        public IAppData AppData {
            get {
                return FAppData;
            }
            set {
                FAppData = value;
            }
        }
        
        [Browsable(false)]
        public TTaQueryDataList QueryData {
            get {
                return GetQueryData();
            }
        }
        
        [Browsable(false)]
        public TTaQueryTreeNode QueryRootNode {
            get {
                return GetQueryRootNode();
            }
        }
        
        /// <summary>
        /// Splits CommaList with TStringList.CommaText and looks for an item equal to Ref. Example:
        /// Ref B in the list A,B,C gives true, Ref D gives false, and an empty list gives false.
        /// The list is freed even if parsing throws.
        /// </summary>
        public static bool ExistInList(string Ref, string CommaList) {
            bool Result;
            TStringList StringList;
            StringList = new TStringList();
            try {
                StringList.CommaText = CommaList;
                Result = StringList.IndexOf(Ref) >= 0;
            } finally {
                StringList.Free();
            }
            return Result;
        }
        
        static TTaQueryManager() {
            // Makes the unit's class constructor run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryManagerUnit.Units.TaQueryManagerUnit).TypeHandle);
        }
    }
}
