/*
 * Prints a standard page header for audit reports: client name, financial-year range, signature,
 * date and an index string, followed by the report title. The storage unit held in FAppStorageUnit
 * supplies the firm name and financial-year dates, and through GetMM it also supplies the model
 * manager. The signature and date are filled in on the first header call and then reused for every
 * later page. Subclasses override Header, Body and Footer to change the layout.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Forms;
using ReportTypesUnit;
using CyveviaFormattingUnit;
using MvModelUnit;
using AuditBasicUnit;
using CompDataUnit;
using AlreVia;

namespace AuditPrint
{
  using Borland.Delphi.Units;
  using AuditBasicUnit;
  using AuditPrint.Units;
  using AuditStorageUnit;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CompDataUnit;
  using CyveviaFormattingUnit;
  using VelriVo;
  using AlreVia;
  using CYVEVIADateUnit;
  using CyveviaSystemTypes;
  using MvModelUnit;
  using ReportTypesUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using BaseAppStorageUnit;
  using static AuditPrint.Units.AuditPrint;

  [TUnitName("AuditPrint")]
  public partial class TAuditNormalPrintout : TCyveviaReport
  {

    internal TBaseAppStorageUnit FAppStorageUnit;

    /// <summary>
    /// Returns null when no storage unit is set. When one is set, it must be a TAuditStorageUnit:
    /// the `as` cast yields null for any other type, and reading ModelManager would then throw.
    /// </summary>
    internal TModelManager GetMM()
    {
      if (FAppStorageUnit != null) return (FAppStorageUnit as TAuditStorageUnit).ModelManager; else return null;
    }

    /// <summary>
    /// Writes three rows. The first holds the labels at columns 0, 60 and 110, with the page number
    /// right-aligned at 168. The second holds the client, the year range (start at 60, a dash at
    /// 74, end at 78) and the Sign/Datum labels at 110 and 130. The third holds the signature, the
    /// date and FIndex at 148. Two blank rows follow, then the report name, then two more blank
    /// rows.
    /// </summary>
    public override void Header(int aPage)
    {
        NewRow(TRowSpacing.rsZero);
        TextPrint("Klient", 0, CnvFontAlias(TFontAlias.fanormalbnormal));
        TextPrint("Räkenskapsår", 60, CnvFontAlias(TFontAlias.fanormalbnormal));
        TextPrint("Utfört av", 110, CnvFontAlias(TFontAlias.fanormalbnormal));
        PageNumberPrint("%P (%T)", 168, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taRightJustify, null);
        NewRow();
        TextPrint(TCompData.GetFirmName(FAppStorageUnit), 0, CnvFontAlias(TFontAlias.falargenormal));
        TextPrint(TCompData.GetStartFinancialYearShortFormat(FAppStorageUnit), 60, CnvFontAlias(TFontAlias.falargenormal));
        TextPrint("-", 74, CnvFontAlias(TFontAlias.fanormalbnormal));
        TextPrint(TCompData.GetEndFinancialYearShortFormat(FAppStorageUnit), 78, CnvFontAlias(TFontAlias.falargenormal));
        TextPrint("Sign", 110, CnvFontAlias(TFontAlias.fanormalbnormal));
        TextPrint("Datum", 130, CnvFontAlias(TFontAlias.fanormalbnormal));
        NewRow();
        // An empty signature is replaced by the current user name and stored back in FSignStr, so
        // every page after the first prints the same name.
        if (string.IsNullOrEmpty(FSignStr)) FSignStr = TMEPGlobal.GetInstance().UserName;
        TextPrint(FSignStr, 110, CnvFontAlias(TFontAlias.falargenormal));
        // The timestamp is taken once, on the first header, and kept in FDateStr, so all pages
        // show the same date even if printing runs past midnight.
        if (string.IsNullOrEmpty(FDateStr)) FDateStr = TDateRules.GetInstance().ConvertDateToMainRule(SysUtils.Now());
        TextPrint(FDateStr, 130, CnvFontAlias(TFontAlias.falargenormal));
        TextPrint(FIndex, 148, CnvFontAlias(TFontAlias.falargenormal));
        NewRow();
        NewRow();
        TextPrint(FReportName, 0, CnvFontAlias(TFontAlias.falargebold));
        NewRow();
        NewRow();
    }

    /// <summary>
    /// Prints nothing at this level. TAptaReport overrides it to print a timestamp line.
    /// </summary>
    public override void Footer(int aPage)
    {
    }

    internal String FIndex;

    internal String FSignStr;

    internal String FDateStr;

    [Browsable(false)]
    public TBaseAppStorageUnit AppStorageUnit
    {
      get { return FAppStorageUnit; }
    }

    [Browsable(false)]
    public TModelManager MM
    {
      get { return GetMM(); }
    }
    static TAuditNormalPrintout()
    {
        // Forces the static initializer of AuditPrint.Units.AuditPrint to run before this type is
        // used.
        RuntimeHelpers.RunClassConstructor(typeof(global::AuditPrint.Units.AuditPrint).TypeHandle);
    }
  }
}
