/*
 * Key-on-plan report built on TCyveviaReport. Its constructor passes the dialog form, the storage
 * unit, the fixed values 30 and 0, and the report name to the base, so callers set only the form,
 * storage unit and name.
 */
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.Db;
using Borland.Vcl.Classes;
using Borland.Vcl.Stdctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Controls;
#pragma warning disable 109
using AlreVia;
using BaseAppStorageUnit;
using KeyOnPlanDlg;
using MvSummaryReviewViewUnit;

namespace KeyOnPlanReportUnit
{
#pragma warning disable 109
    public partial class TKeyOnPlanReport : TCyveviaReport
    {
        public TKeyOnPlanReport(TKeyOnPlanDlgForm Form, TBaseAppStorageUnit AppStorageUnit, string ReportName = "")
            : base(Form, AppStorageUnit, 30, 0, ReportName)
        {

        } // }}       

    }
}
