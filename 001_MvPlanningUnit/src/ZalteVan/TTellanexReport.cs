/*
 * Internal printout in ZalteVan that passes the report name, storage unit, index, signer and date
 * unchanged to TAuditNormalPrintout; MideTec declares a class with the same name.
 */
using System.Windows.Forms;
using AuditPrint;
using BaseAppStorageUnit;


namespace ZalteVan
{
#pragma warning disable 109
    internal class TTellanexReport : TAuditNormalPrintout
    {
        public TTellanexReport(
            string ReportName,
            TBaseAppStorageUnit AppStorageUnit,
            string Ind,
            string SignStr,
            string DateStr
        )
        : base(ReportName, AppStorageUnit, Ind, SignStr, DateStr)
        {

        } // }}
    }
}
