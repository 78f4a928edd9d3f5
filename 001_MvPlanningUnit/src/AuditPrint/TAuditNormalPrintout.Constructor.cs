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
        /// Each argument goes straight to the report base with nothing checked or changed. Empty or
        /// null strings reach the base unchanged.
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
