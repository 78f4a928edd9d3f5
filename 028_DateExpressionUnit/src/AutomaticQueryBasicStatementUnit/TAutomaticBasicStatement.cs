/*
 * Defines an automatic basic statement that plugs into the statement framework by overriding the
 * base statement class. Execute shows an hourglass cursor, restores the saved cursor in a finally
 * block, and returns success with no report and an empty error message. Write stores the base data
 * and adds a StatementType attribute of AutoBasic. The other overrides report that the statement
 * always contains something, has no empty-statement text and can be used with both chart of
 * accounts types.
 */
using Borland.Vcl.Classes;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ComCtrls;
using XmlUnit;
using Borland.Delphi.SysUtils;
using Borland.Vcl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Delphi;
using System.Data;
using Borland.Delphi.Data;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysUtils;

namespace AutomaticQueryBasicStatementUnit
{
    [TUnitName("AutomaticQueryBasicStatementUnit")]
    public class TAutomaticBasicStatement : TaStatementUnit.TTaStatement
    {
        /// <summary>
        /// Both constructors leave all state to the base class; the XML node and version number are
        /// not read here.
        /// </summary>
        public TAutomaticBasicStatement(Borland.Vcl.IXMLNode AStatementNode, int VersionNumber)
        {                    
        }
        public TAutomaticBasicStatement()
        {
        }
         public override bool Execute(TaStatementUnit.ITaNotifyApp AppData, string AQueryID, string QueryName, TaStatementUnit.TTaStatementExecuteOptions ExecuteOptions,
                                     out ReportTypesUnit.IRendableReportData Report, out string ErrMsg)
        {
            bool Result;
            Borland.Vcl.TCursor Save_Cursor;
            Report = null;
            ErrMsg = "";
            // The cursor active before the call is saved, so the finally block can put it back
            // even if the work in the try block throws.
            Save_Cursor = Borland.Vcl.Units.Forms.Screen.Cursor;
            Borland.Vcl.Units.Forms.Screen.Cursor = Borland.Vcl.Units.Controls.crHourGlass;
            try
            {
            }
            finally
            {
                Borland.Vcl.Units.Forms.Screen.Cursor = Save_Cursor;
            }
            Result = true;
            return Result;
        }
        public override void Write(Borland.Vcl.IXMLNode AStatementNode)
        {
            base.Write(AStatementNode);
            // Runs after base.Write, so the node holds the base data plus the AutoBasic type tag.
            XmlUnit.TXml.AddStringAttr(XmlUnit.TXml.k.fy, AStatementNode, "StatementType", "AutoBasic");
        }
        public override bool StatementContainsSomething()
        {
            return true;
        }
        public override string StatementAsTextIfEmpty()
        {
            return "";
        }
        public override TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith ChartOfAccountsTypesStatementCanBeUsedWith()
        {
            return TaStatementUnit.TChartOfAccountsTypesStatementCanBeUsedWith.coatscbuwBoth;
        }
    }

}
