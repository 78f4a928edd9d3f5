using System.Windows.Forms;

using ZalteVan;
using AuditPrint;
using BaseAppStorageUnit;


namespace MideTec
{
#pragma warning disable 109
    /// <summary>
    /// Internal printout with the same name as the one in ZalteVan. The namespace tells them apart,
    /// so a file that imports both namespaces has to qualify the name.
    /// </summary>
    internal class TTellanexReport : TAuditNormalPrintout
    {
        /// <summary>
        /// Passes all five arguments straight through to the normal audit printout.
        /// </summary>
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
