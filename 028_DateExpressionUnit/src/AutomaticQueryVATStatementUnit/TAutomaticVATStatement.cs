/*
 * Defines a VAT statement as an ordered list of query identifiers, stored in XML as QueryListItem
 * children. Read replaces the list from the node's children, and Write emits a StatementType
 * attribute plus one child per entry in list order. Execute builds a TAutomaticVATReport for the
 * current financial year and fills its contents from the stored queries. It reports success when a
 * contents list was created. The list is created in the constructor and freed in Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using XmlUnit;
using TaStatementUnit;
using ReportTypesUnit;
using AccountStatementUnit;
using RendableReportUnit;
using AutomaticQueryBaseReportUnit.Units;
using JournalEntryStatementUnit;
using SortedObjectListUnit;
using AutomaticQueryBaseReportUnit;
using AccountsManagerInterfaceUnit;

namespace AutomaticQueryVATStatementUnit
{
    [TUnitNameAttribute("AutomaticQueryVATStatementUnit")]
    public class TAutomaticVATStatement : TaStatementUnit.TTaStatement
    {
        /// <summary>
        /// Holds the text of each QueryListItem in document order. GetListOfQueries returns this
        /// same instance.
        /// </summary>
        internal TStringList ListOfQueries;
        public TAutomaticVATStatement()
            : base()
        {
            ListOfQueries = new TStringList();
        }
        /// <summary>
        /// Chains to the default constructor first, so ListOfQueries exists before Read fills it.
        /// </summary>
        public TAutomaticVATStatement(IXMLNode AStatementNode, int VersionNumber)
            : this()
        {
            Read(AStatementNode, VersionNumber);
        }

        //destroy
        public override void Dispose()
        {//destroy
            if (!Disposed_)
            {//destroy
                ListOfQueries.Free();
                base.Dispose();
                Disposed_ = true;
            }//destroy
        }

        public override Boolean Execute(ITaNotifyApp AppData, [In] String AQueryID, [In] String QueryName, [In] TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions, out IRendableReportData Report, out String ErrMsg)
        {
            IFinancialYear CurrentFinancialYear;
            TAutomaticVATReport VATReport;
            Boolean Result;
            CurrentFinancialYear = AppData.GetCurrentFinancialYear();
            // The report comment is looked up in the query data by AQueryID over the begin and end
            // dates of the current financial year.
            VATReport = new TAutomaticVATReport(AppData, ExecuteOptions, QueryName, AppData.GetQueryData()[AQueryID, CurrentFinancialYear.GetBeginDate(), CurrentFinancialYear.GetEndDate()]);
            VATReport.ReportName = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr141;
            VATReport.Headline = TransactionAnalysisStrings.Units.TransactionAnalysisStrings.cMessageStr141;
            // The contents list is built from the stored query identifiers, with the new report
            // passed in.
            VATReport.ContentsList = AutomaticQueryBaseReportUnit.Units.AutomaticQueryBaseReportUnit.CreateReportContentsList(ListOfQueries, AppData, VATReport);
            // A null contents list gives a false result, but the report is still returned through
            // Report and ErrMsg is always empty.
            Result = VATReport.ContentsList != null;
            Report = VATReport;
            ErrMsg = "";
            return Result;
        }

        public override void Read(IXMLNode AStatementNode, int VersionNumber)
        {//Read

            base.Read(AStatementNode, VersionNumber);
            // Clearing first makes a repeated Read replace the list rather than append to it.
            ListOfQueries.Clear();
            const int FIRST_LIST_QUERY = 0;
            int ID;
            // Children with other names are skipped; for example, children QueryListItem "A",
            // Other and QueryListItem "B" produce the list A, B.
            for (ID = FIRST_LIST_QUERY; ID <= AStatementNode.GetChildNodes().GetCount() - 1; ID++)
            {//Create each element in the listofquery
                IXMLNode NodeMakingQueryListItem;
                NodeMakingQueryListItem = AStatementNode.GetChildNodes().GetNode(OleVariantHelper.op_Implicit(ID));
                if (NodeMakingQueryListItem.GetLocalName() == "QueryListItem")
                {
                    ListOfQueries.Add(NodeMakingQueryListItem.GetText());
                }
            }//Create each element in the listofquery
        }//Read

        //Write
        public override void Write(IXMLNode AStatementNode)
        {//Write
            int ID;
            // The attribute value "AutoVAT" marks the statement type in the saved XML.
            TXml.AddStringAttr(TXml.k.fy, AStatementNode, "StatementType", "AutoVAT");
            for (ID = 0; ID <= ListOfQueries.Count - 1; ID++)
            {//Create each element in the listofqueries
                TXml.AddStringChild(AStatementNode, "QueryListItem", ListOfQueries.get_Strings(ID));
            }//Create each element in the listofqueries
        }//Write

        /// <summary>
        /// Reports content even when the query list is empty.
        /// </summary>
        public override Boolean StatementContainsSomething()
        {
            return true;
        }

        public override String StatementAsTextIfEmpty()
        {
            return "";
        }

        public override TChartOfAccountsTypesStatementCanBeUsedWith ChartOfAccountsTypesStatementCanBeUsedWith()
        {
            return TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwBoth;
        }

        /// <summary>
        /// Returns the live list, so changes made by a caller affect what Execute and Write use.
        /// </summary>
        public override TStringList GetListOfQueries()
        {
            return ListOfQueries;
        }

    }
}
