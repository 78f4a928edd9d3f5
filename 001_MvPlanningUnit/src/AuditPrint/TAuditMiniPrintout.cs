      /*
       * Prints a compact header on each page of an audit report by extending the normal audit
       * printout. The header has the firm name, company ID and financial-year period down the
       * left. At positions 120 and 140 it has the "Utfört av", sign and date labels and values,
       * with the page number at 168. The report name follows in a larger font. The footer is left
       * empty. Subclasses inherit this header and supply only the body.
       */
      using Borland.Delphi;
      using Borland.Vcl.Units;
      using CyveviaSystemTypes;
      using ReportTypesUnit;
      using AuditPrintUnit = AuditPrint.Units.AuditPrint;
namespace AuditPrint {
  using CompDataUnit;

  [TUnitName("AuditPrint")]
  public partial class TAuditMiniPrintout : TAuditNormalPrintout {

    public TAuditMiniPrintout(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Ind, string SignStr, string DateStr)
      : base(ReportName, AppStorageUnit, Ind, SignStr, DateStr) {
    }

    #region Methods
    public override void Header(int aPage) {
      TextPrint(TCompData.GetFirmName(FAppStorageUnit), 0, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
      TextPrint("Utfört av", 120, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgFramlabel), 0);
      PageNumberPrint("%P (%T)", 168, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgFramlabel), ReportTypesUnit.TTabAlignment.taAbsoluteBehaviour, null);NewRow(ReportTypesUnit.TRowSpacing.rsNone);
      TextPrint(TCompData.GetCompanyIdNo(FAppStorageUnit), 0, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
      TextPrint("Sign", 120, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgFramlabel), 0);
      TextPrint("Datum", 140, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgFramlabel), 0);NewRow(ReportTypesUnit.TRowSpacing.rsNone);
      string PeriodStr = TCompData.GetStartFinancialYear(FAppStorageUnit, 1) + " - " + TCompData.GetEndFinancialYear(FAppStorageUnit, 1);
      // An empty sign is replaced by the current user's name and stored in the field, so later
      // pages reuse that value.
      TextPrint(PeriodStr, 0, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);if (FSignStr == "") FSignStr = TMEPGlobal.GetInstance().UserName;
      // An empty date is filled with today's date once and kept in the field, so every page shows
      // the same date even if printing runs past midnight.
      TextPrint(FSignStr, 120, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);if (FDateStr == "") FDateStr = SysUtils.DateToStr(SysUtils.Now());
      TextPrint(FDateStr, 140, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);NewRow(ReportTypesUnit.TRowSpacing.rsNone);NewRow(ReportTypesUnit.TRowSpacing.rsNone);
      // The two empty rows after the title separate the header from the body that follows.
      TextPrint(FReportName, 0, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgHeader1), 0);NewRow(ReportTypesUnit.TRowSpacing.rsNone);NewRow(ReportTypesUnit.TRowSpacing.rsNone);
    }
    /// <summary>
    /// Left empty on purpose so pages get no footer.
    /// </summary>
    public override void Footer(int aPage) {
    }
    #endregion Methods
  }
}
