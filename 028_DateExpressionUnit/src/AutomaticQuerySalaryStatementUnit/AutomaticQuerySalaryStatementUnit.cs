#region Using Directives

using System;

#endregion

namespace AutomaticQuerySalaryStatementUnit {
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using Borland.Delphi;
    using Borland.Delphi.System;
    using CydeLia;
    using AccountsManagerInterfaceUnit;
    using TransactionAnalysisTypes;
    using TaStatementUnit;
    using XmlUnit;
    using JournalEntryStatementUnit;
    using AutomaticQueryVATStatementUnit;
    using AccountStatementUnit;
    using TaBaseReportUnit;
    using AutomaticQueryBasicStatementUnit;
    using AutomaticQueryBaseReportUnit;

    /// <summary>
    /// Statement that lists the result of a saved automatic query
    /// </summary>
    [TUnitName("AutomaticQuerySalaryStatementUnit")]
    public class TAutomaticSalaryStatement : TTaStatement {
        
        /// <summary>
        /// List of savede queries that should be listed.
        /// The list them self contains names of queries.
        /// </summary>
        internal Borland.Vcl.TStringList ListOfQueries;
        
        /// <summary>
        /// ListOfQueries is created here and freed in Dispose, so the statement owns the list for
        /// its whole life.
        /// </summary>
        public TAutomaticSalaryStatement() {
            ListOfQueries = new Borland.Vcl.TStringList();
        }
        
        
        /// <summary>
        /// Reading starts from an empty list made by the parameterless constructor, so Read never
        /// sees a null list.
        /// </summary>
        public TAutomaticSalaryStatement(Borland.Vcl.IXMLNode AStatementNode, int VersionNumber) : 
                this() {
            Read(AStatementNode, VersionNumber);
        }
        
        /// <summary>
        /// Disposed_ guards against a second Free of ListOfQueries when Dispose is called more than
        /// once.
        /// </summary>
        public override void Dispose() {
            if (!Disposed_) {
                ListOfQueries.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        
        /// <summary>
        /// Makes the Statment returns result.
        /// </summary>
        /// <param name="AppData">
        /// Object that abstract upp TA information
        /// </param>
        /// <param name="AQueryID">
        /// Statement have to execute the Query wuth this ID.
        /// </param>
        /// <param name="QueryName">
        /// Statement could set taht result des not corespond with chosen query.
        /// </param>
        /// <param name="ExecuteOptions">
        /// Statement could set options ho query is exekuted
        /// </param>
        /// <param name="Report">
        /// Object out with result
        /// </param>
        /// <param name="ErrMsg">
        /// Error message that is created if somthing is wrong
        /// </param>
        public override bool Execute(ITaNotifyApp AppData, [In] string AQueryID, [In] string QueryName, [In] TTaStatementExecuteOptions ExecuteOptions, out ReportTypesUnit.IRendableReportData Report, out string ErrMsg) {
            TAutomaticSalaryReport R;
            bool Result;
            // Query data is looked up for the current financial year only, from its begin date to
            // its end date.
            IFinancialYear FinYear = AppData.GetCurrentFinancialYear();
            // The looked-up query data is passed as the report comment, and QueryName becomes the
            // report name.
            R = new TAutomaticSalaryReport(AppData, ExecuteOptions, QueryName, AppData.GetQueryData()[AQueryID, FinYear.GetBeginDate(), FinYear.GetEndDate()]);
            R.ReportName = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr164;
            R.Headline = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr164;
            // The contents list is built from the names in ListOfQueries, with one entry for each
            // saved query to print.
            R.ContentsList = AutomaticQueryBaseReportUnit.Units.AutomaticQueryBaseReportUnit.CreateReportContentsList(ListOfQueries, AppData, R);
            // A null contents list is the only failure path, and ErrMsg stays empty even then.
            Result = R.ContentsList != null;
            ErrMsg = "";
            Report = R;
            return Result;
        }
        
        /// <summary>
        /// Read Statement propper from XML document
        /// </summary>
        /// <param name="AStatementNode">
        /// Node that contains the statment propper in the document.
        /// </param>
        /// <param name="VersionNumber">
        /// The makes it possible to handle older versions of documents.
        /// </param>
        public override void Read(Borland.Vcl.IXMLNode AStatementNode, int VersionNumber) {
            base.Read(AStatementNode, VersionNumber);
            // Clearing first keeps a second Read on the same object from appending to names
            // already loaded.
            ListOfQueries.Clear();
            int NodeCount = AStatementNode.GetChildNodes().GetCount();
            // Only direct children named QueryListItem are taken, in document order, and
            // duplicates are kept as they stand.
            for (int Index1 = 0; Index1 < NodeCount; Index1++) {
                Borland.Vcl.IXMLNode SearchStatementNode = AStatementNode.GetChildNodes().GetNode(Index1);
                if (SearchStatementNode.GetLocalName() == "QueryListItem") {
                    ListOfQueries.Add(SearchStatementNode.GetText());
                }
            }
        }
        
        /// <summary>
        /// Writes Statement propper in a XML document
        /// </summary>
        /// <param name="AStatementNode">
        /// Node where the statment propper should be placed.
        /// </param>
        public override void Write(Borland.Vcl.IXMLNode AStatementNode) {
            // The base writes its part first, and the StatementType value "AutoSalary" must match
            // whatever ReadStatement uses to pick this class when loading.
            base.Write(AStatementNode);
            TXml.AddStringAttr(TXml.MetaTXml.Instance, AStatementNode, "StatementType", "AutoSalary");
            // Each name is written as its own QueryListItem child, which is the element Read
            // collects.
            for (int Index1 = 0; Index1 < ListOfQueries.Count; Index1++) {
                TXml.AddStringChild(AStatementNode, "QueryListItem", ListOfQueries.get_Strings(Index1));
            }
        }
        
        /// <summary>
        /// Method that check if there at all exists something in the result of the statement.       
        /// </summary>
        public override bool StatementContainsSomething() {
            // This always returns true, so an empty list of queries is never reported as empty
            // here.
            return true;
        }
        
        /// <summary>
        /// Method that check check out a test message "empty" if the statement contains nothing.
        /// </summary>
        public override string StatementAsTextIfEmpty() {
            return "";
        }
        
        /// <summary>
        /// Method that returns boolean if this statement needs to connect to a special type of       
        /// chartOfaccounts or that it alsworks for both types.
        /// </summary>
        public override TChartOfAccountsTypesStatementCanBeUsedWith ChartOfAccountsTypesStatementCanBeUsedWith() {
            return TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwBoth;
        }
        
        /// <summary>
        /// Method to get list of queries used in the statement.
        /// </summary>
        public override Borland.Vcl.TStringList GetListOfQueries() {
            // The returned list is the same list the statement owns, not a copy, so callers must
            // not free it.
            return ListOfQueries;
        }
        
        static TAutomaticSalaryStatement() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AutomaticQuerySalaryStatementUnit.Units.AutomaticQuerySalaryStatementUnit).TypeHandle);
        }
    }
    
    /// <summary>
    /// This report prints every entry of ContentsList in turn, one query after another, with each
    /// query starting on a new page.
    /// </summary>
    internal class TAutomaticSalaryReport : AutomaticQueryBaseReportUnit.TAutomaticQueryBaseReport {
        
        public override void Header(int aPage) {
            base.Header(aPage);
            // Header can run after Body has moved past the last entry, so the index is checked
            // before the list is read.
            if (IndexInList < ContentsList.Count) {
                // Only journal-entry and account print helpers get a header; any other PrnClass
                // gets just the base header.
                if ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass is JournalEntryStatementUnit.TJournalEntryPrnPageHelpClass) {
                    ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass as JournalEntryStatementUnit.TJournalEntryPrnPageHelpClass).Header(aPage);
                }
                else {
                    if ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass is AccountStatementUnit.TAccountPrnPageHelpClass) {
                        ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass as AccountStatementUnit.TAccountPrnPageHelpClass).Header(aPage);
                    }
                }
            }
        }
        
        public override void Body() {
            // Body consumes the whole list in a single call, and IndexInList is left equal to
            // ContentsList.Count when it ends.
            while (IndexInList < ContentsList.Count) {
                if ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass is JournalEntryStatementUnit.TJournalEntryPrnPageHelpClass) {
                    ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass as JournalEntryStatementUnit.TJournalEntryPrnPageHelpClass).Body();
                }
                else {
                    if ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass is AccountStatementUnit.TAccountPrnPageHelpClass) {
                        ((ContentsList.get_Items(IndexInList) as AutomaticQueryBaseReportUnit.TContentsOnReport).PrnClass as AccountStatementUnit.TAccountPrnPageHelpClass).Body();
                    }
                }
                // NewQuery is set after each entry, so the next header knows that a new query has
                // begun.
                NewQuery = true;
                IndexInList = (IndexInList + 1);
                // NewPage is called only between entries, so no blank page follows the last query.
                // With 3 entries, 2 page breaks are added.
                if (IndexInList < ContentsList.Count) {
                    NewPage();
                }
            }
            // The base body runs once, after all entries have been printed.
            base.Body();
        }
        
        static TAutomaticSalaryReport() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AutomaticQuerySalaryStatementUnit.Units.AutomaticQuerySalaryStatementUnit).TypeHandle);
        }
        
        /// <summary>
        /// Method to construct a report object that could be shown for the user preview or printed     
        /// out on a printer.
        /// </summary>
        /// <param name="AppData">Interface of various information about TA.
        /// </param>
        /// <param name="ExecuteOptions">
        /// Chosen options from the "glasses" symbol.
        /// </param>
        /// <param name="ReportName">
        /// Name of the report use in title bar in the preview window.
        /// </param>
        /// <param name="ReportComment">
        /// Comment about the report that is shown as text in the report.
        /// </param>
        public TAutomaticSalaryReport(ITaNotifyApp AppData, [In] TTaStatementExecuteOptions ExecuteOptions, [In] string ReportName, [In] string ReportComment) : 
                base(AppData, ExecuteOptions, ReportName, ReportComment) {
        }
    }
}
