/*
 * Builds and keeps a tree of consolidated rows, filled by importing a tagged text export and
 * stored to and from XML together with that export's text. An import first snapshots the layout
 * attribute of every row by row ID. It then lets TImport rebuild the tree from the string list and
 * puts the saved layout back on rows whose IDs reappear. The export text, version and language of
 * the last successful file import are kept. They are written to XML and replayed in
 * PostLoadTemplate, so a template load rebuilds the same rows. The layout captured in
 * PreLoadTemplate is the fallback for rows the replay's own snapshot does not cover.
 * TConsolidatedRow carries each node's kind (header, row or sum) and its values.
 */
namespace ConsolidatedRows
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using AccountRowManagerTypes;
    using AccountRowManagerXml;
    using AccountRowModelManagerUnit;
    using Borland.Delphi;
    using Borland.Vcl;
    using CustomConsolidatedImportUnit;
    using CustomDataRows;
    using CustomRuntimeRows;
    using DataModelTypes;
    using CYVEVIAMessagesUnit;
    using RowAttributeUnit;
    using RowUnit;
    using SortedObjectListUnit;
    using StorageTypes;
    using StorageXmlIndexUnit;
    
    
    [TUnitName("ConsolidatedRows")]
    public partial class TConsolidatedRowManager : TCustomRuntimeDataRowManager
    {
        /// <summary>
        /// Returned by GetEntryType as the storage entry type of this manager.
        /// </summary>
        internal const string StorageId = "ConsolidatedAccountRowManager";
        
        /// <summary>
        /// Text of the last file that imported successfully. It is saved in the imported-rows XML
        /// node and re-imported by PostLoadTemplate when it is not empty.
        /// </summary>
        internal TStringList FImportedRows;
        
        /// <summary>
        /// Version string recorded with FImportedRows and handed back to Import on replay, where it
        /// is compared against the export's own version.
        /// </summary>
        internal string FImportedWithAppVersion;
        
        internal string FImportedWithLanguage;
        
        internal bool FIsFirstYear;
        
        /// <summary>
        /// Layout snapshot that exists only between PreLoadTemplate and PostLoadTemplate.
        /// LocalInitializeRow reads it, so it must not be used outside that window.
        /// </summary>
        internal TSortedObjectList FSavedAttributeList;
        
        /// <summary>
        /// Set by each string-list import. The file overload reads it to decide whether to record
        /// the file, and PostLoadTemplate ignores it.
        /// </summary>
        internal bool FImportSucceeded;
        
        /// <summary>
        /// Wraps one import in a layout snapshot. Layouts are saved by row ID, TImport rebuilds the
        /// rows, and then saved layouts are put back or InitializeRow is called for unmatched rows.
        /// Restoring also runs when the import returns false. It is skipped only if the import
        /// raises, and both helper objects are freed in either case.
        /// </summary>
        internal void Import(TStringList StrList, [In] string CurrentAppVersion, [In] string aLanguage, TInitializeRow InitializeRow)
        {
            TSortedObjectList AttributeList;
            TImport Import;
            AttributeList = new TSortedObjectList(this.CompareAttributeItems);
            // Rows that share an ID are all stored instead of being rejected by the sorted list.
            AttributeList.Duplicates = TDuplicates.dupAccept;
            Import = new TImport();
            try
            {
                // The snapshot must come before the import, because ImportFromStringList deletes
                // the root and creates new row objects once the version header is accepted.
                SaveAttributes(AttributeList);
                FImportSucceeded = Import.ImportFromStringList(this, StrList, CurrentAppVersion, aLanguage);
                RestoreAttributes(AttributeList, InitializeRow);
            }
            finally
            {
                Import.Free();
                AttributeList.Free();
            }
        }
        
        /// <summary>
        /// Walks every row reachable through GetNextRow, starting from null and stopping at null,
        /// and adds one TSaveAttributeItem per row. With no rows the list stays unchanged.
        /// </summary>
        internal void SaveAttributes(TSortedObjectList List)
        {
            TCustomDataRow Row;
            Row = ((TCustomDataRow)(this.GetNextRow(null)));
            if ((Row != null))
            {
                do
                {
                    List.Add(new TSaveAttributeItem(Row));
                    Row = ((TCustomDataRow)(this.GetNextRow(Row)));
                }
                while(!((Row == null)));
            }
        }
        
        /// <summary>
        /// Walks the current rows and looks each ID up in List. A hit copies the saved layout onto
        /// the row. A miss calls InitializeRow, but only for TConsolidatedRow rows and only when a
        /// callback is given.
        /// </summary>
        internal void RestoreAttributes(TSortedObjectList List, TInitializeRow InitializeRow)
        {
            TCustomDataRow Row;
            TSaveAttributeItem ListItem;
            int Idx;
            // A probe item built with no row, so only its FRowId is filled for each search. It is
            // reused for every row.
            ListItem = new TSaveAttributeItem(null);
            Row = ((TCustomDataRow)(this.GetNextRow(null)));
            Idx = default(int);
            if ((Row != null))
            {
                do
                {
                    ListItem.FRowId = Row.ID;
                    // Search depends on List having been filled through the comparer passed at its
                    // creation, CompareAttributeItems, so the key is the row ID only.
                    if (List.Search(ListItem, ref Idx))
                    {
                        ((TSaveAttributeItem)(List.get_Items(Idx))).Restore(Row);
                    }
                    else if ((InitializeRow != null) && (Row is TConsolidatedRow))
                    {
                        InitializeRow((TConsolidatedRow)Row);
                    }
                    Row = ((TCustomDataRow)(this.GetNextRow(Row)));
                }
                while(!((Row == null)));
            }
            ListItem.Free();
        }
        
        /// <summary>
        /// Orders snapshot items by row ID with AnsiCompareStr. Both lists use it for sorting and
        /// searching, so two items match only when their IDs compare equal.
        /// </summary>
        internal int CompareAttributeItems(object Item1, object Item2)
        {
            return Borland.Vcl.Units.SysUtils.AnsiCompareStr(((TSaveAttributeItem)(Item1)).FRowId, ((TSaveAttributeItem)(Item2)).FRowId);
        }
        
        /// <summary>
        /// Fallback initializer used by PostLoadTemplate's replay. A row whose ID is absent from
        /// the import-time snapshot gets the layout it had before the template was loaded, if
        /// FSavedAttributeList has that ID. Otherwise it is left as created.
        /// </summary>
        internal void LocalInitializeRow(TConsolidatedRow aRow)
        {
            TSaveAttributeItem ListItem;
            int Idx;
            ListItem = new TSaveAttributeItem(null);
            ListItem.FRowId = aRow.ID;
            Idx = default(int);
            if (FSavedAttributeList.Search(ListItem, ref Idx))
            {
                ((TSaveAttributeItem)(FSavedAttributeList.get_Items(Idx))).Restore(aRow);
            }
            ListItem.Free();
        }
        
        protected internal override string GetEntryType()
        {
            return StorageId;
        }
        
        protected internal override TRow CreateRoot()
        {
            return new TConsolidatedRow(this);
        }
        
        protected internal override TCustomDataRow CreateRow()
        {
            return new TConsolidatedRow(this);
        }
        
        /// <summary>
        /// Reads the base data, then the row tree under the root as TConsolidatedRow children, then
        /// the stored import data.
        /// </summary>
        protected internal override void DoRead(IXMLDataRowManagerType XMLDataRowManager)
        {
            IXMLNode ImportedRows;
            base.DoRead(XMLDataRowManager);
            TCustomDataRow.ReadChildren(this, ((TConsolidatedRow)(this.Root)), typeof(TConsolidatedRow), XMLDataRowManager.DataRows);
            ImportedRows = XMLDataRowManager.GetChildNodes().FindNode("imported-rows");
            // The four import fields are read only when the imported-rows node exists. Without it
            // they keep their current values.
            if ((ImportedRows != null))
            {
                FImportedRows.Text = ImportedRows.GetText();
                FImportedWithAppVersion = XMLDataRowManager.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("imported-appversion")).GetText();
                FImportedWithLanguage = XMLDataRowManager.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("imported-language")).GetText();
                // Only the exact text TRUE sets the flag. Any other value, including FALSE as
                // written by DoWrite, clears it.
                FIsFirstYear = XMLDataRowManager.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("imported-isfirstyear")).GetText() == "TRUE";
            }
        }
        
        /// <summary>
        /// Always writes all four import nodes, even when nothing was imported, so DoRead later
        /// finds imported-rows and reads the other three nodes.
        /// </summary>
        protected internal override void DoWrite(IXMLDataRowManagerType XMLDataRowManager)
        {
            base.DoWrite(XMLDataRowManager);
            XMLDataRowManager.AddChild("imported-rows", -1).SetNodeValue(OleVariantHelper.op_Implicit(FImportedRows.Text));
            XMLDataRowManager.AddChild("imported-appversion", -1).SetNodeValue(OleVariantHelper.op_Implicit(FImportedWithAppVersion));
            XMLDataRowManager.AddChild("imported-language", -1).SetNodeValue(OleVariantHelper.op_Implicit(FImportedWithLanguage));
            if (FIsFirstYear)
            {
                XMLDataRowManager.AddChild("imported-isfirstyear", -1).SetNodeValue(OleVariantHelper.op_Implicit("TRUE"));
            }
            else
            {
                XMLDataRowManager.AddChild("imported-isfirstyear", -1).SetNodeValue(OleVariantHelper.op_Implicit("FALSE"));
            }
        }
        
        /// <summary>
        /// Runs before a template replaces the rows. It records the current layouts by row ID so
        /// that PostLoadTemplate's replay can hand them back to rows through LocalInitializeRow.
        /// </summary>
        protected internal override void PreLoadTemplate()
        {
            object TempObj;
            base.PreLoadTemplate();
            TempObj = FSavedAttributeList;
            // Any list left from an earlier pre-load is freed before a new one is built, so only
            // the latest snapshot is kept.
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
            FSavedAttributeList = TempObj as TSortedObjectList;
            FSavedAttributeList = new TSortedObjectList(this.CompareAttributeItems);
            FSavedAttributeList.Duplicates = TDuplicates.dupAccept;
            SaveAttributes(FSavedAttributeList);
        }
        
        /// <summary>
        /// After a template load, re-imports the stored export so the consolidated rows come back.
        /// Layouts come from the import's own snapshot or, through LocalInitializeRow, from the
        /// pre-template snapshot.
        /// </summary>
        protected internal override void PostLoadTemplate()
        {
            TStringList FromList;
            object TempObj;
            base.PostLoadTemplate();
            // With no stored export nothing is replayed, and the pre-template snapshot stays
            // allocated until the next PreLoadTemplate frees it.
            if (FImportedRows.Count != 0)
            {
                BeginUpdate();
                FromList = new TStringList();
                try
                {
                    // Import receives a copy, so FImportedRows itself is never handed to TImport.
                    // The replay also never changes the stored text, version or language, because
                    // only the file overload records them.
                    FromList.Assign(FImportedRows);
                    Import(FromList, FImportedWithAppVersion, FImportedWithLanguage, this.LocalInitializeRow);
                }
                finally
                {
                    FromList.Free();
                    EndUpdate();
                }
                // Listeners are told to reinitialize only when a replay took place.
                DoNotify(TRowManagerCommand.rmcReinitialize, this);
                TempObj = FSavedAttributeList;
                // The pre-template snapshot is discarded once the replay has used it.
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
                FSavedAttributeList = TempObj as TSortedObjectList;
            }
        }
        
        /// <summary>
        /// Starts with two value columns, an empty import text and the first-year flag cleared.
        /// FSavedAttributeList is not created here.
        /// </summary>
        public TConsolidatedRowManager([In] IMEPModelManager aModelManager) : base(aModelManager)
        {
            base.ValueColumnCount = 2;
            FImportedRows = new TStringList();
            FIsFirstYear = false;
        }
        
        /// <summary>
        /// Imports an export file inside a BeginUpdate/EndUpdate bracket. The file's text, version
        /// and language are recorded only when the import reports success.
        /// </summary>
        public void Import(string FileName, string CurrentAppVersion, string aLanguage, TInitializeRow InitializeRow)
        {
            TStringList FromList;
            BeginUpdate();
            try
            {
                FromList = new TStringList();
                try
                {
                    // The file is read a second time into FImportedRows only after the import
                    // returns. If the import raises or returns false, the stored text and version
                    // stay as they were.
                    FromList.LoadFromFile(FileName);
                    Import(FromList, CurrentAppVersion, aLanguage, InitializeRow);
                    if (FImportSucceeded)
                    {
                        FImportedRows.LoadFromFile(FileName);
                        FImportedWithAppVersion = CurrentAppVersion;
                        FImportedWithLanguage = aLanguage;
                    }
                }
                finally
                {
                    FromList.Free();
                }
            }
            finally
            {
                EndUpdate();
            }
            // The reinitialize notice is sent after EndUpdate and is sent whether or not the
            // import succeeded.
            DoNotify(TRowManagerCommand.rmcReinitialize, this);
        }
        
        [Browsable(false)]
        public bool IsFirstYear
        {
            // Cleared at the start of every import. It is set by an import tag or read back from
            // XML.
            get
            {
                return FIsFirstYear;
            }
        }
        
        internal partial class TReadEntry : TCustomRuntimeDataRowManager.TCustomReadEntry
        {
            /// <summary>
            /// Expects aInfo to be a TAccountRowModelManager, and lets it insert the consolidated
            /// row manager for aId while stored entries are read.
            /// </summary>
            protected internal override TCustomRuntimeDataRowManager CreateRowManager(object aInfo, [In] string aId)
            {
                return ((TAccountRowModelManager)aInfo).InsertConsolidatedRowManager(aId);
            }
            
            public TReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
            {
            }
        }
        
        /// <summary>
        /// Snapshot of one row's layout attribute, keyed by row ID. Only the attribute with
        /// LayoutAttrId is kept, and an item can hold an ID without any attribute.
        /// </summary>
        internal class TSaveAttributeItem
        {
            internal const string LayoutAttrId = "{BE8C2AA4-A297-4BE6-A343-1AD15DC18551}";
            
            internal string FRowId;
            
            internal IRowAttribute FLayoutAttr;
            
            /// <summary>
            /// With a null row nothing is filled, which is how the search probes are built. A row
            /// without the layout attribute gives an item whose FLayoutAttr stays null.
            /// </summary>
            public TSaveAttributeItem(TCustomDataRow aRow)
            {
                IRowAttribute RowAttribute;
                if ((aRow != null))
                {
                    FRowId = aRow.ID;
                    RowAttribute = aRow.RowAttributes.ContainsId(LayoutAttrId);
                    if ((RowAttribute != null))
                    {
                        FLayoutAttr = RowAttribute.CreateCopy();
                    }
                }
            }
            
            /// <summary>
            /// Replaces the row's layout attribute with a fresh copy of the saved one. When nothing
            /// was saved the row keeps its current attributes. Each call adds a new copy, so one
            /// item can be restored onto several rows.
            /// </summary>
            public void Restore(TCustomDataRow aRow)
            {
                if ((FLayoutAttr != null))
                {
                    aRow.RowAttributes.Delete(LayoutAttrId);
                    aRow.RowAttributes.Add(FLayoutAttr.CreateCopy());
                }
            }
            
            public void Free()
            {
                Borland.Delphi.TObjectHelper.Free(this);
            }
        }
        
        internal partial class TImport : TCustomConsolidatedImport
        {
            /// <summary>
            /// Target manager set by ImportFromStringList before any row is created.
            /// CreateImportRow builds rows for it and the top level is attached to its root.
            /// </summary>
            internal TConsolidatedRowManager FManager;
            
            internal string FLanguage;
            
            /// <summary>
            /// Maps an export class string to a row kind. For example "Sum" gives a cdrkSum row.
            /// Any other string frees the new row and returns null, which the callers treat as a
            /// failed import. Only rows that are kept are registered with AddUsedAttributes.
            /// </summary>
            internal TConsolidatedRow CreateImportRow([In] string ImportClass)
            {
                string ClassStr;
                TConsolidatedRow Row;
                ClassStr = ImportClass;
                Row = new TConsolidatedRow(FManager);
                if (ClassStr == "Header")
                {
                    Row.FKind = TConsolidatedRow.TKind.cdrkHeader;
                }
                else if (ClassStr == "Row")
                {
                    Row.FKind = TConsolidatedRow.TKind.cdrkRow;
                }
                else if (ClassStr == "Sum")
                {
                    Row.FKind = TConsolidatedRow.TKind.cdrkSum;
                }
                else
                {
                    object TempObj = Row;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
                    Row = TempObj as TConsolidatedRow;
                }
                if ((Row != null))
                {
                    FManager.AddUsedAttributes(Row);
                }
                return Row;
            }
            
            /// <summary>
            /// Dispatches on the kind just assigned by CreateImportRow. Only Header and Row take
            /// the flag by reference, so only they can set it. A Sum only reads it.
            /// </summary>
            internal bool ImportChildren(TConsolidatedRow ParentRow, ref bool ChangeSignOnSum)
            {
                switch (ParentRow.Kind)
                {
                    case TConsolidatedRow.TKind.cdrkHeader:
                    {
                        return ImportHeader(ParentRow, ref ChangeSignOnSum);
                    }
                    
                    case TConsolidatedRow.TKind.cdrkRow:
                    {
                        return ImportRow(ParentRow, ref ChangeSignOnSum);
                    }
                    
                    case TConsolidatedRow.TKind.cdrkSum:
                    {
                        return ImportSum(ParentRow, ChangeSignOnSum);
                    }
                }
                // Kinds none and root read no tags and count as success.
                return true;
            }
            
            /// <summary>
            /// A header must be followed by a child-count tag. Exactly that many child row-type
            /// entries are then read, each recursing through ImportChildren, and the first failure
            /// stops the loop. Children share one sign flag that starts false, so a parent's flag
            /// never flows down into them.
            /// </summary>
            internal bool ImportHeader(TConsolidatedRow Row, ref bool ChangeSignOnSum)
            {
                bool Result;
                int Idx;
                int ChildCnt;
                TConsolidatedRow ChildRow;
                string ImportTag = default(string);
                string ImportData = default(string);
                bool LocalChangeSignOnSum = false;
                Result = GetNextImportTag(ref ImportTag, ref ImportData);
                if (Result)
                {
                    if (ImportTag == icChildCount)
                    {
                        // A count that does not parse becomes 0, which imports the header with its
                        // defaults and no children.
                        ChildCnt = Borland.Vcl.Units.SysUtils.StrToIntDef(ImportData, 0);
                        ImportDefault(Row);
                        for (Idx = 0; Result && (Idx < ChildCnt); Idx += 1)
                        {
                            Result = GetNextImportTag(ref ImportTag, ref ImportData);
                            if (Result && (ImportTag == icRowtype))
                            {
                                // CreateImportRow can return null for an unknown class string, and
                                // the import then stops with a false result.
                                ChildRow = CreateImportRow(ImportData);
                                if (ChildRow != null)
                                {
                                    Row.AddChild(ChildRow);
                                    // The siblings' shared flag means a sign change in an earlier
                                    // child also negates a later Sum. For example, children
                                    // Row(kind KS), Row(no kind), Sum: the first Row is negated
                                    // and sets the flag, the second Row is untouched, and the Sum
                                    // is negated.
                                    Result = ImportChildren(ChildRow, ref LocalChangeSignOnSum);
                                }
                                else
                                {
                                    Result = false;
                                }
                            }
                            else
                            {
                                TMEPMessages.ErrMsg(TErrMsgKind.ekmkError, 3302, AccountRowManagerStrings.Units.AccountRowManagerStrings.ImportErrorStr, "", "");
                                Result = false;
                            }
                        }
                    }
                    else
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekmkError, 3303, AccountRowManagerStrings.Units.AccountRowManagerStrings.ImportErrorStr, "", "");
                        Result = false;
                    }
                }
                // Passes a sign change seen anywhere inside this header up to the caller, where it
                // also affects later sibling sums.
                ChangeSignOnSum = ChangeSignOnSum || LocalChangeSignOnSum;
                return Result;
            }
            
            /// <summary>
            /// Reads an optional row-kind tag, then the row's default data. A kind of icrkKS,
            /// icrkLS, icrkOR or icrkEK negates the row's values and sets the caller's flag.
            /// Running out of tags before the optional tag makes the row fail.
            /// </summary>
            internal bool ImportRow(TConsolidatedRow Row, ref bool ChangeSignOnSum)
            {
                bool Result;
                string ImportTag = default(string);
                string ImportData = default(string);
                Result = GetNextImportTag(ref ImportTag, ref ImportData);
                if (Result)
                {
                    if (ImportTag != icRowKind)
                    {
                        // Not a row-kind tag, so it is pushed back for ImportDefault to read, and
                        // the kind counts as empty, which means no sign change.
                        RestoreImportTag(ImportTag, ImportData);
                        ImportData = "";
                    }
                    Result = ImportDefault(Row);
                    if ((ImportData == icrkKS) || (ImportData == icrkLS) || (ImportData == icrkOR) || (ImportData == icrkEK))
                    {
                        Row.Values.ChangeSign();
                        ChangeSignOnSum = true;
                    }
                }
                return Result;
            }
            
            /// <summary>
            /// Like ImportRow, the row-kind tag is optional and is consumed when present, but its
            /// value is not used. The sum is negated only when an earlier sibling or a nested
            /// header has set the flag.
            /// </summary>
            internal bool ImportSum(TConsolidatedRow Row, bool ChangeSignOnSum)
            {
                bool Result;
                string ImportTag = default(string);
                string ImportData = default(string);
                Result = GetNextImportTag(ref ImportTag, ref ImportData);
                if (Result)
                {
                    if (ImportTag != icRowKind)
                    {
                        RestoreImportTag(ImportTag, ImportData);
                    }
                    Result = ImportDefault(Row);
                    if (ChangeSignOnSum)
                    {
                        Row.Values.ChangeSign();
                    }
                }
                return Result;
            }
            
            /// <summary>
            /// Top-level parse. The first tag must be icBokslutVersion with an acceptable version,
            /// and the second must be icVersion. Only then is the existing tree deleted and the
            /// remaining tags read until none are left or a row fails. Tags other than first-year,
            /// icRoundRow and row type are skipped. The result is false if the header is rejected
            /// or if no tag follows the version tag.
            /// </summary>
            public bool ImportFromStringList(TConsolidatedRowManager aManager, TStringList aImportList, string CurrentAppVersion, string aLanguage)
            {
                bool Result;
                bool LocalResult;
                TConsolidatedRow Row;
                string ImportTag = default(string);
                string ImportData = default(string);
                Result = false;
                FManager = aManager;
                FImportList = aImportList;
                FLanguage = aLanguage;
                // The import language is added to the manager's language list when it is not
                // already there.
                if (FManager.Languages.IndexOf(FLanguage) == -1)
                {
                    FManager.Languages.Add(FLanguage);
                }
                // Reset before any check, so a rejected file also leaves the flag false.
                FManager.FIsFirstYear = false;
                if ((aImportList != null) && GetNextImportTag(ref ImportTag, ref ImportData) && (ImportTag == icBokslutVersion))
                {
                    // The export is accepted only when its version string is not greater than the
                    // running one. Numeric components are compared by value, so "9" sorts before
                    // "10".
                    if (CompareVersions(ImportData, CurrentAppVersion) <= 0)
                    {
                        if (GetNextImportTag(ref ImportTag, ref ImportData) && (ImportTag == icVersion))
                        {
                            string ImportLanguage = "";
                            // The old rows go only after both header tags pass. A file rejected at
                            // the header leaves the tree as it was.
                            FManager.DeleteRoot();
                            LocalResult = GetNextImportTag(ref ImportTag, ref ImportData);
                            while (LocalResult)
                            {
                                if (ImportTag == icIsFirstYear)
                                {
                                    FManager.FIsFirstYear = ImportData == "TRUE";
                                }
                                else if (ImportTag == icRoundRow)
                                {
                                    ImportLanguage = ImportData;
                                }
                                else if (ImportTag == icRowtype)
                                {
                                    Row = CreateImportRow(ImportData);
                                    if (Row != null)
                                    {
                                        FManager.Root.AddChild(Row);
                                        // Each top-level row starts with its own cleared sign
                                        // flag, so negation never carries from one top-level
                                        // subtree to the next.
                                        bool LocalChangeSignOnSum = false;
                                        LocalResult = ImportChildren(Row, ref LocalChangeSignOnSum);
                                    }
                                    else
                                    {
                                        LocalResult = false;
                                    }
                                }
                                // Records the outcome of the tag just handled. Reaching the end of
                                // the list leaves Result true from the last successful step, while
                                // a failed row leaves it false and ends the loop.
                                Result = LocalResult;
                                if (LocalResult)
                                {
                                    LocalResult = GetNextImportTag(ref ImportTag, ref ImportData);
                                }
                            }
                        }
                        else
                        {
                            TMEPMessages.ErrMsg(TErrMsgKind.ekmkError, 1908, AccountRowManagerStrings.Units.AccountRowManagerStrings.ImportErrorStr, "", "");
                        }
                    }
                    else
                    {
                        TMEPMessages.ErrMsg(TErrMsgKind.ekmkError, 1917, Borland.Vcl.Units.SysUtils.Format(AccountRowManagerStrings.Units.AccountRowManagerStrings.ToOldVersionErrorStr, new object[] {
                            ImportData
                        }), "", "");
                    }
                }
                return Result;
            }
            
            public TImport()
            {
            }
            
            /// <summary>
            /// Compares dot-separated version strings part by part and returns negative, zero or
            /// positive. Missing parts count as "0", so "1.2" equals "1.2.0". For example, "2.10"
            /// against "2.9" compares 10 with 9 and gives a positive result.
            /// </summary>
            private static int CompareVersions(string A, string B)
            {
                if ((A == null) || (B == null))
                {
                    // If either side is null, ordinal comparison decides, and a null string sorts
                    // before any non-null one.
                    return string.CompareOrdinal(A, B);
                }
                string[] PartsA = A.Split('.');
                string[] PartsB = B.Split('.');
                int Count = Math.Max(PartsA.Length, PartsB.Length);
                for (int Idx = 0; Idx < Count; Idx += 1)
                {
                    string PartA = (Idx < PartsA.Length) ? PartsA[Idx] : "0";
                    string PartB = (Idx < PartsB.Length) ? PartsB[Idx] : "0";
                    int NumA;
                    int NumB;
                    int Cmp;
                    // Parts that are not both whole numbers fall back to ordinal text comparison,
                    // so "1a" against "1b" is decided by character codes.
                    if (int.TryParse(PartA, out NumA) && int.TryParse(PartB, out NumB))
                    {
                        Cmp = NumA.CompareTo(NumB);
                    }
                    else
                    {
                        Cmp = string.CompareOrdinal(PartA, PartB);
                    }
                    if (Cmp != 0)
                    {
                        return Cmp;
                    }
                }
                return 0;
            }
        }
        
        /// <summary>
        /// Callback for rows the import-time snapshot has no entry for. Both import paths accept
        /// it, and PostLoadTemplate passes LocalInitializeRow.
        /// </summary>
        public delegate void TInitializeRow(TConsolidatedRow aRow);
    }

    /// <summary>
    /// A node of the consolidated tree. Its kind sets how TImport fills it and how it is stored,
    /// and its values are negated in place when the import finds a sign-changing kind.
    /// </summary>
    [TUnitName("ConsolidatedRows")]
    public class TConsolidatedRow : TCustomRuntimeDataRow
    {
        internal TARMValues FValues;
        
        internal TKind FKind;
        
        internal TConsolidatedRowManager GetRowManager()
        {
            return base.RowManager as TConsolidatedRowManager;
        }
        
        /// <summary>
        /// Reads the values from the CValue node and the kind from the CKind text. The kind is
        /// found by a linear search over the TKindStr table from cdrkNone up to cdrkRoot. Text that
        /// matches no entry raises an exception naming it.
        /// </summary>
        protected internal override void DoRead(IXMLDataRowType XMLDataRow)
        {
            TKind K;
            string KindStr;
            base.DoRead(XMLDataRow);
            FValues.Read(XMLDataRow.GetChildNodes().FindNode("CValue"));
            KindStr = XMLDataRow.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("CKind")).GetText();
            K = TKind.cdrkNone;
            while ((K <= TKind.cdrkRoot) && (ConsolidatedRows.Units.ConsolidatedRows.TKindStr[((int)(K))] != KindStr))
            {
                K += 1;
            }
            if ((K > TKind.cdrkRoot))
            {
                throw new Exception(Borland.Vcl.Units.SysUtils.Format("TConsolidatedDataRow.DoRead: Kind not found (%s)", new object[] {
                    KindStr
                }));
            }
            FKind = K;
        }
        
        /// <summary>
        /// Writes the values into a new CValue child and stores the kind as its TKindStr text in
        /// CKind, the same table DoRead searches.
        /// </summary>
        protected internal override void DoWrite(IXMLDataRowType XMLDataRow, [In] TDataRowManagerStates State)
        {
            base.DoWrite(XMLDataRow, State);
            FValues.Write(XMLDataRow.AddChild("CValue", -1));
            XMLDataRow.GetChildNodes().GetNode(OleVariantHelper.op_Implicit("CKind")).SetNodeValue(OleVariantHelper.op_Implicit(ConsolidatedRows.Units.ConsolidatedRows.TKindStr[((int)(this.FKind))]));
        }
        
        public TConsolidatedRow(TRowManager aRowManager) : base(aRowManager)
        {
            FValues = new TARMValues();
        }
        
        /// <summary>
        /// Frees the values and runs the base destroy once. Disposed_ makes later calls do nothing.
        /// </summary>
        public override void Destroy()
        {
            object TempObj;
            if (!Disposed_)
            {
                TempObj = FValues;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj);
                FValues = TempObj as TARMValues;
                base.Destroy();
                Disposed_ = true;
            }
        }
        
        [Browsable(false)]
        public TConsolidatedRowManager RowManager
        {
            get
            {
                return GetRowManager();
            }
        }
        
        [Browsable(false)]
        public TKind Kind
        {
            get
            {
                return FKind;
            }
        }
        
        [Browsable(false)]
        public TARMValues Values
        {
            get
            {
                return FValues;
            }
        }
        
        /// <summary>
        /// Byte-sized row kind. Its numeric order is used as the index into TKindStr and bounds
        /// DoRead's search, so the values must stay contiguous from cdrkNone to cdrkRoot.
        /// </summary>
        public enum TKind : byte
        {
            cdrkNone = 0,
            
            cdrkHeader = 1,
            
            cdrkRow = 2,
            
            cdrkSum = 3,
            
            cdrkRoot = 4,
        }
    }
}
