#region Using Directives

using System;
using System.ComponentModel;

#endregion

namespace TaQueryUnit {
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using CydeLia;
    using XmlUnit;
    using TransactionAnalysisTypes;
    using TaStatementUnit;
    using AutomaticQueryBasicStatementUnit;
    using AccountStatementUnit;
    using JournalEntryStatementUnit;
    using AutomaticQuerySalaryStatementUnit;
    using TaErrorInterfaceUnit;
    using AutomaticQueryVATStatementUnit;

    /// <summary>
    /// A saved query holds its run type, access level, id, name, description and the statement it
    /// owns.
    /// </summary>
    [TUnitName("TaQueryUnit")]
    public class TTaQuery : System.IDisposable {
        
        internal TransactionAnalysisTypes.TQueryRunType FRunType;
        
        internal TransactionAnalysisTypes.TQueryAccessLevel FAccessLevel;
        
        internal string FId;
        
        internal string FName;
        
        internal string FDescription;
        
        internal TaStatementUnit.TTaStatement FStatement;
        
        internal TransactionAnalysisTypes.TQueryType FQueryType;

        protected internal bool Disposed_;

        /// <summary>
        /// Create new empty query.
        /// </summary>
        public TTaQuery() {
            FRunType = TransactionAnalysisTypes.TQueryRunType.qrtManual;
            FAccessLevel = TransactionAnalysisTypes.TQueryAccessLevel.qalStandard;
            // Every new query gets a fresh GUID in the "B" format, braces included, and the XML
            // constructor replaces it with the stored Id.
            FId = System.Guid.NewGuid().ToString("B");
            FStatement = null;
        }
        
        /// <summary>
        /// Create new empty query
        /// </summary>
        /// <param name="AType">
        /// Define type of query.
        /// </param>
        public TTaQuery(TransactionAnalysisTypes.TQueryRunType ARunType, TransactionAnalysisTypes.TQueryAccessLevel AAccessLevel, TransactionAnalysisTypes.TQueryType AType) : 
                this() {
            FRunType = ARunType;
            FAccessLevel = AAccessLevel;
            FQueryType = AType;
            // The statement class is chosen by query type. A type not listed here leaves
            // FStatement null, so Execute and Write would then have no statement to call.
            switch (QueryType) {
                case TransactionAnalysisTypes.TQueryType.qtAccount:
                    // FStatement is null from this() at this point; Free is kept before each
                    // assignment so the class never drops a statement it owns.
                    FStatement.Free();
                    FStatement = new AccountStatementUnit.TAccountStatement();
                    break;
                case TransactionAnalysisTypes.TQueryType.qtJournalEntry:
                    FStatement.Free();
                    FStatement = new JournalEntryStatementUnit.TJournalEntryStatement();
                    break;
                case TransactionAnalysisTypes.TQueryType.qtAutomaticBasicStatement:
                    FStatement.Free();
                    FStatement = new AutomaticQueryBasicStatementUnit.TAutomaticBasicStatement();
                    break;
                case TransactionAnalysisTypes.TQueryType.qtAutomaticVATStatement:
                    FStatement.Free();
                    FStatement = new AutomaticQueryVATStatementUnit.TAutomaticVATStatement();
                    break;
                case TransactionAnalysisTypes.TQueryType.qtAutomaticSalaryStatement:
                    FStatement.Free();
                    FStatement = new AutomaticQuerySalaryStatementUnit.TAutomaticSalaryStatement();
                    break;
            }
        }
        
        /// <summary>
        /// Read a query from XML document
        /// </summary>
        /// <param name="TreeQueryNode">
        /// Node for a query in the xml.
        /// </param>
        /// <param name="Category">
        /// out the name of the category that the query should be located in.
        /// </param>
        /// <param name="Index">
        /// out where in the category list the query should be placed
        /// </param>
        public TTaQuery(Borland.Vcl.IXMLNode TreeQueryNode, out string Category, out int Index) : 
                this() {
            Category = "";
            Index = 0;
            // AccessLevel and QueryType are read as integers and cast without a range check, so
            // they must match what Write stored.
            FAccessLevel = (TransactionAnalysisTypes.TQueryAccessLevel)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.MetaTXml.Instance, TreeQueryNode, "AccessLevel");
            // This goes through the QueryType property, which only sets the field; no statement is
            // created here, and the caller must read one with ReadStatement.
            QueryType = (TransactionAnalysisTypes.TQueryType)XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.MetaTXml.Instance, TreeQueryNode, "QueryType");
            // Any RunType value other than "Auto", including a missing one, is read as manual.
            if (XmlUnit.TXml.StringAttr(XmlUnit.TXml.MetaTXml.Instance, TreeQueryNode, "RunType") == "Auto") {
                FRunType = TransactionAnalysisTypes.TQueryRunType.qrtAuto;
            }
            else {
                FRunType = TransactionAnalysisTypes.TQueryRunType.qrtManual;
            }
            FId = XmlUnit.TXml.StringAttr(XmlUnit.TXml.MetaTXml.Instance, TreeQueryNode, "Id");
            // Name, Description and Category are filled from the child elements, and Category and
            // Index stay "" and 0 when no Category element is present.
            ReadQueryNodes(ref Index, ref Category, this, TreeQueryNode.GetChildNodes());
        }
        
        public virtual void Dispose() {
            if (!Disposed_) {
                // The query owns its statement and frees it once.
                FStatement.Free();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Returns a duplicate of the query.
        /// </summary>
        /// <param name="SameId">
        /// True if duplicate should have the same Id. 
        /// This could be set to false when user wants to save query with new name.
        /// </param>
        public TTaQuery Duplicate([DefaultParameterValue(true)] bool SameId) {
            TTaQuery Result;
            Borland.Vcl.IXMLNode QueryNode;
            Borland.Vcl.IXMLNode CopyQueryNode;
            // The copy goes through a temporary XML document, so the duplicate holds its own
            // statement and does not share this one's objects.
            Borland.Vcl.IXMLDocument Document = new Borland.Vcl.TXMLDocument(null);
            Document.SetOptions(0);
            Document.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
            Document.SetActive(true);
            Document.AddChild("Copy");
            QueryNode = Document.GetDocumentElement().AddChild("copyelement", -1);
            string Category = default;
            int Index = default;
            // Category and Index are left at their defaults here because only the query fields are
            // needed for the copy.
            Write(QueryNode, Category, Index);
            WriteStatement(Document);
            CopyQueryNode = QueryNode.GetChildNodes().FindNode("Query");
            Result = new TTaQuery(CopyQueryNode, out Category, out Index);
            // Version 1 is used because the statement was just written by this build.
            Result.ReadStatement(Document, 1);
            // A new Id is needed when the copy is saved under a new name, so it does not overwrite
            // the source query's file.
            if (!SameId) {
                Result.FId = System.Guid.NewGuid().ToString("B");
            }
            return Result;
        }
        
        public bool IsOk(out TaErrorInterfaceUnit.ITaError Error) {
            Error = null;
            return true;
        }
        
        /// <summary>
        /// Execute the query.
        /// </summary>
        /// <param name="AppData">
        /// Interface that give access to information 
        /// and methods connected to Transaction Analysis.
        /// </param>
        /// <param name="ExecuteOptions">
        /// Options that said how the query should be executed.
        /// </param>
        /// <param name="Report">
        /// Out parameter that contains report result if the query could be executed.
        /// </param>
        /// <param name="ErrMsg">
        /// Out parameter that contains a message that describes an error if the query could not be executed.
        /// </param>
        public bool Execute(TaStatementUnit.ITaNotifyApp AppData, [In] TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, out ReportTypesUnit.IRendableReportData Report, out string ErrMsg, [DefaultParameterValue(true)] bool Reload) {
            // CallToExecute is called with false in finally, so the app is told the run has ended
            // even when loading or executing throws.
            AppData.CallToExecute(this, true);
            try {
                if (Reload) {
                    // Reloading replaces the statement with the saved version, so unsaved edits
                    // are lost when Reload is true.
                    LoadData(AppData);
                }
                return FStatement.Execute(AppData, Id, Name, ExecuteOptions, out Report, out ErrMsg);
            }
            finally {
                AppData.CallToExecute(this, false);
            }
        }

        /// <summary>
        /// Load all query data from file
        /// </summary>
        /// <param name="NotifyApp">
        /// Object to give access to external resive file function
        /// </param>
        public void LoadData(TaStatementUnit.ITaNotifyApp NotifyApp) {
            int Version;
            string VersionStr;
            Borland.Vcl.IXMLDocument QueryDOMDocument = NotifyApp.GetQueryDOMDocument(AccessLevel, Id);
            // With no saved document the current statement is kept unchanged.
            if (QueryDOMDocument != null) {
                VersionStr = XmlUnit.TXml.StringAttr(XmlUnit.TXml.MetaTXml.Instance, QueryDOMDocument.GetDocumentElement(), "Version");
                // A missing or non-numeric Version is read as 0, so the statement reader treats
                // the file as the oldest format.
                Version = Borland.Vcl.Units.SysUtils.StrToIntDef(VersionStr, 0);
                ReadStatement(QueryDOMDocument, Version);
            }
        }
        
        /// <summary>
        /// Save query to file
        /// </summary>
        /// <param name="NotifyApp">
        /// Object to give access to external save file function
        /// </param>
        public void SaveData(TaStatementUnit.ITaNotifyApp NotifyApp) {
            // A fresh document is fetched using the standard level and an empty id; the real level
            // and Id are used only when saving.
            Borland.Vcl.IXMLDocument QueryDOMDocument = NotifyApp.GetQueryDOMDocument(TransactionAnalysisTypes.TQueryAccessLevel.qalStandard, "");
            XmlUnit.TXml.AddStringAttr(XmlUnit.TXml.MetaTXml.Instance, QueryDOMDocument.GetDocumentElement(), "Version", Borland.Vcl.Units.SysUtils.IntToStr(1));
            WriteStatement(QueryDOMDocument);
            NotifyApp.SaveQueryDOMDocument(AccessLevel, Id, QueryDOMDocument);
            // The query is marked as not run in any year after saving, so stale results from the
            // old statement are not reused.
            NotifyApp.GetQueryData().NotExecutedAnyYear(Id);
            
            NotifyApp.RepaintQueryTree();
        }
        
        public void ReadStatement(Borland.Vcl.IXMLDocument Document, int VersionNumber) {
            FStatement.Free();
            FStatement = TaStatementUnit.TTaStatement.ReadStatement(Document, VersionNumber);
        }
        
        public void WriteStatement(Borland.Vcl.IXMLDocument Document) {
            // The statement is placed under a "Statement" child of the document element.
            FStatement.Write(Document.GetDocumentElement().AddChild("Statement", -1));
        }
        
        /// <summary>
        /// Category and Index are written only for office access level queries; other levels store
        /// no category.
        /// </summary>
        public void Write(Borland.Vcl.IXMLNode ParentNode, [In] string Category, int Index) {
            Borland.Vcl.IXMLNode QueryNode = ParentNode.AddChild("Query", -1);
            Borland.Vcl.IXMLNode CategoryNode;
            // A run type other than Auto or Manual writes no RunType attribute, which the reader
            // then treats as manual.
            switch (RunType) {
                case TransactionAnalysisTypes.TQueryRunType.qrtAuto:
                    QueryNode.SetAttributeNS("RunType", "", "Auto");
                    break;
                case TransactionAnalysisTypes.TQueryRunType.qrtManual:
                    QueryNode.SetAttributeNS("RunType", "", "Manual");
                    break;
            }
            QueryNode.SetAttributeNS("AccessLevel", "", Borland.Vcl.Units.SysUtils.IntToStr((int)AccessLevel));
            QueryNode.SetAttributeNS("Id", "", Id);
            QueryNode.SetAttributeNS("QueryType", "", Borland.Vcl.Units.SysUtils.IntToStr((int)QueryType));
            QueryNode.AddChild("Name", -1).SetText(Name);
            QueryNode.AddChild("Description", -1).SetText(Description);
            if (AccessLevel == TransactionAnalysisTypes.TQueryAccessLevel.qalOffice) {
                CategoryNode = QueryNode.AddChild("Category", -1);
                CategoryNode.SetText(Category);
                CategoryNode.SetAttributeNS("Index", "", Borland.Vcl.Units.SysUtils.IntToStr(Index));
            }
        }
        
        /// <summary>
        /// Check if user is allowed to edit the query.
        /// </summary>
        /// <param name="NotifyApp">
        /// Object to give access to access to check method.
        /// </param>
        public bool OkToEdit(TaStatementUnit.ITaNotifyApp NotifyApp) {
            // A manual query can always be edited. An auto query cannot be edited when its access
            // level is not allowed, or when it is an automatic basic statement.
            return !((RunType == TransactionAnalysisTypes.TQueryRunType.qrtAuto) 
                        && (!NotifyApp.AllowedAccessLevel(AccessLevel) 
                            || (QueryType == TransactionAnalysisTypes.TQueryType.qtAutomaticBasicStatement)));
        }
        
        /// <summary>
        /// Check if user is allowed to rename the query.
        /// </summary>
        /// <param name="NotifyApp">
        /// Object to give access to access to check method.
        /// </param>
        public bool OkToRename(TaStatementUnit.ITaNotifyApp NotifyApp) {
            // Auto queries can never be renamed or deleted, whatever the access level.
            return !((RunType == TransactionAnalysisTypes.TQueryRunType.qrtAuto) 
                            || !NotifyApp.AllowedAccessLevel(AccessLevel));
        }
        
        
        /// <summary>
        /// Check if user is allowed to delete the query.
        /// </summary>
        /// <param name="NotifyApp">
        /// Object to give access to access to check method.
        /// </param>
        public bool OkToDelete(TaStatementUnit.ITaNotifyApp NotifyApp) {
            return !((RunType == TransactionAnalysisTypes.TQueryRunType.qrtAuto) 
                            || !NotifyApp.AllowedAccessLevel(AccessLevel));
        }
        
        /// <summary>
        /// Possibility up set how the query should be run.
        /// </summary>
        [Browsable(false)]
        public TransactionAnalysisTypes.TQueryRunType RunType {
            get {
                return FRunType;
            }
            set {
                FRunType = value;
            }
        }
        
        /// <summary>
        /// Possibility up set name on type of query.
        /// </summary>
        [Browsable(false)]
        public TransactionAnalysisTypes.TQueryType QueryType {
            get {
                return FQueryType;
            }
            set {
                FQueryType = value;
            }
        }
        
        /// <summary>
        /// Accesslevel
        /// </summary>
        [Browsable(false)]
        public TransactionAnalysisTypes.TQueryAccessLevel AccessLevel {
            get {
                return FAccessLevel;
            }
            set {
                FAccessLevel = value;
            }
        }
        
        /// <summary>
        /// Read only property for the query indentify string.
        /// </summary>
        [Browsable(false)]
        public string Id {
            get {
                return FId;
            }
        }
        
        /// <summary>
        /// Statment for the query
        /// </summary>
        [Browsable(false)]
        public TaStatementUnit.TTaStatement Statement {
            get {
                return FStatement;
            }
            // The setter does not free the old statement, so the caller takes over its ownership.
            set {
                FStatement = value;
            }
        }
        
        /// <summary>
        /// Name on query.
        /// This should be done on the staetment directly.
        /// </summary>
        [Browsable(false)]
        public string Name {
            get {
                return FName;
            }
            set {
                FName = value;
            }
        }
        
        /// <summary>
        /// Field to give a decription for the query.
        /// </summary>
        [Browsable(false)]
        public string Description {
            get {
                return FDescription;
            }
            set {
                FDescription = value;
            }
        }
        
        public object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        
        static TTaQuery() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TaQueryUnit.Units.TaQueryUnit).TypeHandle);
        }
        
        /// <summary>
        /// This walks the nodes one level deep at a time: an element is read through its children,
        /// and the last text node at a level becomes the value returned.
        /// </summary>
        private static string ReadQueryNodes([In] ref int Index, [In] ref string Category, [In] TTaQuery Self, Borland.Vcl.IXMLNodeList NodeList) {
            string Result = "";
            int NodeCount = NodeList.GetCount();
            for (int i = 0; i < NodeCount; i++) {
                Borland.Vcl.IXMLNode ANode = NodeList.GetNode(i);
                if (ANode.GetNodeType() == Borland.Vcl.TNodeType.ntElement) {
                    // A normal element
                    string NodeName = ANode.GetLocalName();
                    if (NodeName == "Name") {
                        Self.FName = ReadQueryNodes(ref Index, ref Category, Self, ANode.GetChildNodes());
                    }
                    else if (NodeName == "Description") {
                        Self.FDescription = ReadQueryNodes(ref Index, ref Category, Self, ANode.GetChildNodes());
                    }
                    else if (NodeName == "Category") {
                        Category = ReadQueryNodes(ref Index, ref Category, Self, ANode.GetChildNodes());
                        // Index is read from the Category element itself, not from its text.
                        Index = XmlUnit.TXml.IntegerAttr(XmlUnit.TXml.MetaTXml.Instance, ANode, "Index");
                    }
                }
                else if (ANode.GetNodeType() == Borland.Vcl.TNodeType.ntText) {
                    // Text node
                    Result = ANode.GetText();
                }
            }
            return Result;
        }
    }
}
