/*
 * Declares the key-on-plan ISA form, whose constructor passes its owner to the VCL form base. It
 * also declares TISAReport, which passes the report name, storage unit, index, signer and date
 * unchanged to TAuditNormalPrintout; that class hands the storage unit's data provider and the
 * name to the report base.
 */
using System.ComponentModel;
using System.Windows.Forms;

using ZalteVan;
using AuditMvViewUnit;
using AuditPrint;
using BaseAppStorageUnit;
using ExternalDocumentUnit;
using Microsoft.Win32;
using MvModelUnit;
using MvNavigationTreeUnit;
using NavigationViewTypesUnit;


namespace ISAKeyOnPlanUnit
{
#pragma warning disable 109
    public partial class TKeyOnPlanISAForm : Borland.Vcl.TForm
    {
        public TKeyOnPlanISAForm(Component AOwner)
        : base(AOwner)
        {
        } // }}

    }

    internal partial class TISAReport : TAuditNormalPrintout
    {
        public TISAReport(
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
