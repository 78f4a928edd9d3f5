/*
 * Prints a sheet of audit thresholds by reading each value, as a string, from an attached
 * TAptaForm and placing it on the page. The sheet has three parts: the material result-error
 * calculation, the MAX/MEDEL/MIN sampling limits and the material-item calculation. The report
 * does no arithmetic of its own, so every sum, product, minimum and maximum it shows is whatever
 * the form returns. Header drops the signature, date, index and title rows of the base header, and
 * Footer adds a print-time and version line. Form must be assigned before Body runs, because Body
 * reads from FForm throughout.
 */
using BaseAppStorageUnit;

namespace ZalteVan
{
  using AuditAppUnit.Units;
  using AuditBasicUnit;
  using AuditPrint;
  using AuditPrint.Units;
  using AuditStorageUnit;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CompDataUnit;
  using FormatListUnit;
  using CYVEVIADateUnit;
  using CyveviaFormattingUnit;
  using VelriVo;
  using AlreVia;
  using CyveviaSystemTypes;
  using MvModelUnit;
  using ReportTypesUnit;
  using System;
  using System.Runtime;
  using System.Runtime.CompilerServices;
  using System.Windows.Forms;
  using static AuditPrint.Units.AuditPrint;

  /// <summary>
  /// Reuses the base storage-unit access but replaces all three print sections with its own layout.
  /// </summary>
  internal class TAptaReport : TAuditNormalPrintout
  {
    /// <summary>
    /// Hidden from the designer's property grid; the caller sets it in code before printing.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public TAptaForm Form
    {
      get => FForm;
      set => FForm = value;
    }
    
    internal TAptaForm FForm;

    /// <summary>
    /// Prints only two rows: the client and year labels, then the firm name and the year range. It
    /// does not print FSignStr, FDateStr, FIndex or FReportName, although the constructor passes
    /// them to the base class.
    /// </summary>
    public override void Header(int APage)
    {
      base.TextPrint("Klient", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.TextPrint("Räkenskapsår", 60, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NewRow();
      
      base.TextPrint(TCompData.GetFirmName(AppStorageUnit), 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      // These calls use the overloads with an extra argument of 1, unlike the base header, which
      // calls them without it.
      base.TextPrint(TCompData.GetStartFinancialYearShortFormat(AppStorageUnit, 1), 60, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.TextPrint("-", 74, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.TextPrint(TCompData.GetEndFinancialYearShortFormat(AppStorageUnit, 1), 78, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NewRow();
    }

    /// <summary>
    /// Every row follows one column scheme: the label starts at 0, the main figure is right-aligned
    /// to 160, and on rows with a rate or divisor that value is right-aligned to 131, with "% =" or
    /// "=" right-aligned to 138 between them. For example, the first product row shows Percentage1
    /// ending at 131, "% =" ending at 138 and SumAdjustedEquityMultP1 ending at 160. Blank NewRow
    /// calls separate the groups.
    /// </summary>
    public override void Body()
    {
      // One number object is reused for every figure. SetFromString reloads it from the form's
      // string immediately before each NumberPrint, so no value carries over to the next row.
      TCyveviaCustomNumber d = new TCyveviaCustomNumber();
      // One format object is shared by every NumberPrint call in this method and released at its
      // end.
      TFormatFloat a = new TFormatFloat(TShowZero.SHOW_ZERO_DUMMY, TShowThousandOptions.STO_THOUSAND_SEP_WITH_NEG_SIGN, "", false, TDecimalSeparator.TwoDigitDecimalSeparator);

      base.TextPrint("Beräkning av väsentligt resultatfel", 0, CnvFontAlias(TFontAlias.falargebold), TTabAlignment.taLeftJustify);
      base.NewRow();

      base.TextPrint("Eget kapital", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      // The block up to row 1 prints equity, its two adjustments and the adjusted total exactly as
      // the form supplies them.
      base.NumberPrint(d.SetFromString(FForm.GetEquity().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("Justering för ej bokfört resultat", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.AdjustmentNotBookedIncome().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("Justering för ej bokförda över-/undervärden", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.AdjustmentNotHighAndLowValues().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("Summa justerat eget kapital", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.SumAdjustedEquity().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("1. Justerat eget kapital multiplicerat med", 0, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.Percentage1().Value), 131, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.TextPrint("% =", 138, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify);
      base.NumberPrint(d.SetFromString(FForm.SumAdjustedEquityMultP1().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      base.TextPrint("Täckningsbidrag", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.ContributionToProfit().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("2. Täckningsbidraget multiplicerat med", 0, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.Percentage2().Value), 131, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.TextPrint("% =", 138, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify);
      base.NumberPrint(d.SetFromString(FForm.ContributionToProfitMultP2().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      // The minimum of rows 1 and 2 is computed by the form's LowValue; the report only prints it.
      base.TextPrint("3. Det lägsta av ovanstående värden (1 och 2) är", 0, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.LowValue().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      base.TextPrint("Minimibelopp", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NewRow();

      // The share-capital account list from the form is placed inside the label text in
      // parentheses rather than in a number column.
      base.TextPrint("Konto för aktiekapital och belopp (" + FForm.ShareCapitalAccounts().Value + ")", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.ShareCapital().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("4. Ev. justering till lägsta rimliga nivå, dvs en andel av aktiekapitalet", 0, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.Percentage3().Value), 131, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.TextPrint("% =", 138, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify);
      base.NumberPrint(d.SetFromString(FForm.ShareCapitalMultP3().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      // The maximum of rows 3 and 4 comes from the form's HighValue. It is then followed by the
      // manual adjustment and an unlabelled total row.
      base.TextPrint("Det högsta av ovanstående värden (3 och 4) är", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.HighValue().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("Slutlig justering (+/-) efter en samlad bedömning", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.LastAdjustment().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      // This total has no label; only the figure at column 160 appears on its row.
      base.NumberPrint(d.SetFromString(FForm.TotalValue().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      base.TextPrint("Väsentligt resultatfel", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.EssentialIncomeError().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      // The justification heading and text are printed only when the form's text is non-empty, so
      // an empty text leaves just the surrounding blank rows.
      if (FForm.DeviationDescriptionEssential().IsEmpty == false)
      {
        base.TextPrint("Motivering vid avvikelse", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
        base.NewRow();
        
        // Long text is given the same 0 to 160 span as the numeric columns.
        base.LongTextPrint(FForm.DeviationDescriptionEssential().Value, 0, 160, CnvFontAlias(TFontAlias.falargenormal));
        base.NewRow();
      }

      base.NewRow();
      base.NewRow();

      base.TextPrint("Beräkning av urvalsgränser", 0, CnvFontAlias(TFontAlias.falargebold), TTabAlignment.taLeftJustify);
      base.NewRow();

      // Each of the MAX, MEDEL and MIN blocks prints the same shape: a divisor from the form at
      // 131, "=" at 138, and the form's result at 160.
      base.TextPrint("Beräkning av MAX", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NewRow();

      base.TextPrint("Väsentligt resultatfel dividerat med", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.MaxDividend().Value), 131, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taRightJustify, a, null, true);
      base.TextPrint("=", 138, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify);
      base.NumberPrint(d.SetFromString(FForm.Max().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      base.TextPrint("Beräkning av MEDEL", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NewRow();

      base.TextPrint("Väsentligt resultatfel dividerat med", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.MediumDividend().Value), 131, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taRightJustify, a, null, true);
      base.TextPrint("=", 138, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify);
      base.NumberPrint(d.SetFromString(FForm.Medium().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      base.TextPrint("Beräkning av MIN", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NewRow();

      base.TextPrint("Väsentligt resultatfel dividerat med", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.MinDividend().Value), 131, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify,
        a, null, true);
      base.TextPrint("=", 138, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify);
      base.NumberPrint(d.SetFromString(FForm.Min().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      // The sampling-limits section gets its own optional justification block, using the same
      // empty check as the result-error section.
      if (!FForm.DeviationDescriptionLimits().IsEmpty)
      {
        base.TextPrint("Motivering vid avvikelse", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
        base.NewRow();
        
        base.LongTextPrint(FForm.DeviationDescriptionLimits().Value, 0, 160, CnvFontAlias(TFontAlias.falargenormal));
        base.NewRow();
      }

      base.NewRow();
      base.NewRow();
      base.TextPrint("Beräkning av väsentlig post", 0, CnvFontAlias(TFontAlias.falargebold), TTabAlignment.taLeftJustify);
      base.NewRow();

      // Balance sheet total, its adjustment and the adjusted total come straight from the form,
      // followed by Percentage4 and its product in the rate layout.
      base.TextPrint("Balansomslutning", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.BalanceSheetTotal().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify,
        a, null, true);
      base.NewRow();

      base.TextPrint("Justering för ej bokförda över-/undervärden", 0, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.BalanceSheetTotalAdjustment().Value), 160, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("Justerad balansomslutning", 0, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.AdjustedBalanceSheetTotal().Value), 160, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.TextPrint("Justerad balansomslutning multiplicerad med", 0, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.Percentage4().Value), 131, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify,
        a, null, true);
      base.TextPrint("% =", 138, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify);
      base.NumberPrint(d.SetFromString(FForm.PercentageOfAdjustedBalanceSheetTotal().Value), 160, CnvFontAlias(TFontAlias.falargenormal),
        TTabAlignment.taRightJustify, a, null, true);
      base.NewRow();

      base.NewRow();

      base.TextPrint("Väsentlig post", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taLeftJustify);
      base.NumberPrint(d.SetFromString(FForm.EssentialPost().Value), 160, CnvFontAlias(TFontAlias.falargenormal), TTabAlignment.taRightJustify,
        a, null, true);
      base.NewRow();

      base.NewRow();

      // This third optional justification block prints its heading with taBoth alignment, unlike
      // the left-justified headings of the other two.
      if (!FForm.DeviationDescriptionPost().IsEmpty)
      {
        base.TextPrint("Motivering vid avvikelse", 0, CnvFontAlias(TFontAlias.fanormalbnormal), TTabAlignment.taBoth);
        base.NewRow();

        base.LongTextPrint(FForm.DeviationDescriptionPost().Value, 0, 160, CnvFontAlias(TFontAlias.falargenormal));
        base.NewRow();

      }

      // Runs only if every earlier print call returned normally; the number object d is not freed
      // here.
      a.Free();
    }

    /// <summary>
    /// Builds the line from the current time, formatted with DateToStr and TAuditBasic.TimeStr,
    /// then the word "Revision" and the application's visual version. APage is not used, so each
    /// page gets the same text apart from the clock.
    /// </summary>
    public override void Footer(int APage)
    {
      TDateTime c = SysUtils.Now();
      string footerTxt = "Utskriven: " + SysUtils.DateToStr(c) + " " + TAuditBasic.TimeStr(c) + " " + "Revision" + " " + global::AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Visual;
      base.TextPrint(footerTxt, 0, CnvFontAlias(TFontAlias.falargeraffnormal));
    }
    
    static TAptaReport()
    {
      // Forces the static initializer of ZalteVan.Units.ZalteVan to run before this type is used.
      RuntimeHelpers.RunClassConstructor(typeof(ZalteVan.Units.ZalteVan).TypeHandle);
    }

    /// <summary>
    /// Forwards all five arguments unchanged to the base constructor. The form is not set here and
    /// must be assigned through Form before printing.
    /// </summary>
    public TAptaReport(String ReportName, TBaseAppStorageUnit AppStorageUnit, String Ind, String SignStr, String DateStr) : base(ReportName,
      AppStorageUnit, Ind, SignStr, DateStr)
    {
    }
  }
}
