using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.Db;
using Borland.Vcl.Classes;
using Borland.Vcl.Stdctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
#pragma warning disable 109
using System.Windows.Forms;
using BaseAppStorageUnit;
using AlreVia;

namespace AuditPrint
{
#pragma warning disable 109
    /// <summary>
    /// Shared base for the audit printouts shown here. It only narrows the report base to the
    /// five-argument constructor, so the printouts derived from it build the same way.
    /// </summary>
    public partial class TAuditNormalPrintout : TCyveviaReport
    {
        /// <summary>
        /// The report base gets the storage unit's data provider and the report name; the storage
        /// unit, index, signer and date are kept for the header, unchecked and unchanged.
        /// </summary>
        public TAuditNormalPrintout(
            string ReportName,
            TBaseAppStorageUnit AppStorageUnit,
            string Ind,
            string SignStr,
            string DateStr
        ) : base(
            (AppStorageUnit as AuditStorageUnit.TAuditStorageUnit)?.GetDataProvider(),
            ReportName
        )
        {
            FAppStorageUnit = AppStorageUnit; FIndex = Ind; FSignStr = SignStr; FDateStr = DateStr;
        } // }}
    }
}
