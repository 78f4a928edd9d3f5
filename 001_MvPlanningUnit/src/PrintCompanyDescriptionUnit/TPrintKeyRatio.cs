using Borland.Delphi;

namespace PrintCompanyDescriptionUnit
{
  [TUnitName("PrintCompanyDescriptionUnit")]
  public partial class TPrintKeyRatio : TPrintCompanyDescriptionBase
  {
    [TMethod(4)]
    internal static void PrintBodyContentToReport(
      TPrintKeyRatio.TMetaClass Self,
      string BasicAddress,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      AuditPrint.TAuditMvPrintout Report)
    {
      AuditStorageUnit.TAuditStorageUnit storage = (AuditStorageUnit.TAuditStorageUnit) Report.AppStorageUnit;
      AuditKeyRatioUnit.TAuditKeyRatioManager keyRatioManager = storage.AuditKeyRatioManager;
      MvModelUnit.TGridMd grid = keyRatioManager.GetGrid(keyRatioManager.GetKeyRatioParentModel(true));
      Borland.Vcl.TStringList texts = new Borland.Vcl.TStringList();
      // One format object serves every value cell and is freed, together with texts, in the outer
      // finally block.
      FormatListUnit.TFormatFloat numberFormat = new FormatListUnit.TFormatFloat(
        CyveviaFormattingUnit.TShowZero.szHide,
        CyveviaFormattingUnit.TShowThousandOptions.stoAlways,
        "",
        false,
        CyveviaFormattingUnit.TDecimalSeparator.dsSystem,
        0,
        0,
        FormatListUnit.TFormatFloat.TFormatOption.foNone);
      try
      {
        AuditPrint.Units.AuditPrint.FillStringListFromFile(texts, "KeyRatio.txt");
        // The risk list is printed before any table output and does not depend on the heading
        // file.
        TPrintCompanyDescriptionBase.PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
        SelvoLia.TCyveviaRowFrame rowFrame = new SelvoLia.TCyveviaRowFrame();
        try
        {
          AuditPrint.TAuditPrintout.InitRowFrame(Self, ref rowFrame, 5);
          // Cell 0 ends at 40% of the printable width and cell 4 at the right margin; the three
          // cells between are equal steps. With a width of 1000 the ends are 400, 550, 700, 850
          // and 1000, and with 1003 they are 401, 551, 701, 851 and 1003, because the
          // integer-division remainder falls to the last cell.
          rowFrame[0].EndPosition = (int) System.Math.Round(Report.GlueToRightMargin() * 0.4);
          rowFrame[4].EndPosition = Report.GlueToRightMargin();
          int columnWidth = (rowFrame[4].EndPosition - rowFrame[0].EndPosition) / 4;
          for (int column = 1; column <= 3; column++)
            rowFrame[column].EndPosition = rowFrame[column - 1].EndPosition + columnWidth;

          if (texts.Count > 0)
          {
            // The same heading line is printed twice: once as a sub-headline on its own row, then
            // in bold at the left of the row that holds the dates.
            Report.TextPrint(texts[0], 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afSubHeadline), ReportTypesUnit.TTabAlignment.taLeft);
            Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            Report.TextPrint(texts[0], 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.taLeft);
          }

          for (int column = 0; column < 4; column++)
          {
            // Dates come from "date1" to "date4" under the base address, one per value column.
            MvModelUnit.TDateMd dateModel = (MvModelUnit.TDateMd) storage.ModelManager.GetModelWithAddress(string.Concat(BasicAddress, "/", "date" + (column + 1)));
            // Keeps up to the first 10 characters of the date's text; LeftPart returns null for
            // empty text, which skips that column header.
            string dateText = LeftPart(dateModel.Value.ToString(), 10);
            if (dateText != null)
              Report.TextPrint(dateText, rowFrame[column].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.taLeft);
          }
          Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal, rowFrame);

          int rowCount = grid.RowCount();
          for (int row = 0; row < rowCount; row++)
          {
            // The ratio name is bounded at the end of cell 0, less one unit, so it does not run
            // into the first value column.
            Report.TextPrint(keyRatioManager.GetName(grid, row).Value, 1.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft, rowFrame[0].EndPosition - 1, null);
            for (int year = 0; year < 4; year++)
            {
              // Zero values are left blank rather than printed; non-zero values are right-aligned
              // just inside cell year+1.
              if (keyRatioManager.GetValue(grid, row, year).Value != 0f)
                Report.NumberPrint(keyRatioManager.GetValue(grid, row, year).Value, rowFrame[year + 1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taRight, numberFormat, null);
            }
            // The frame is changed for the final row before that row is closed; with an empty grid
            // this never happens.
            if (row == grid.RowCount() - 1)
              AuditPrint.TAuditPrintout.LastRowRowFrame(Self, ref rowFrame, 5);
            Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal, rowFrame);
          }
          Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 6, null);
        }
        finally
        {
          rowFrame.Free();
        }

        // The "annotations" model must exist, since its Value is read without a null check.
        string annotations = ((MvModelUnit.TStrMd) storage.ModelManager.GetModelWithAddress(string.Concat(BasicAddress, "/", "annotations"))).Value;
        if (texts.Count > 1 && !string.IsNullOrEmpty(annotations))
          Report.PrintMemo(texts[1], annotations);
        // Attachments come before the charts, so the charts end the section.
        Report.PrintAttachmentList(MvFormItemMd);

        if (RePaths.Units.RePaths.GetIfGraphs())
        {
          if (texts.Count > 2)
            Report.TextPrint(texts[2], 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.afSubHeadline), ReportTypesUnit.TTabAlignment.taLeft);
          // A new row is started even when there is no chart heading line.
          Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
          // Charts alternate between the left margin and the middle of the printable width,
          // starting on the left.
          bool leftColumn = true;
          int graphRowCount = grid.RowCount();
          for (int row = 0; row < graphRowCount; row++)
          {
            GraphDotNetImplementationAssembly.GraphModule graph = new GraphDotNetImplementationAssembly.GraphModule();
            graph.Init();
            try
            {
              graph.GraphTitle = keyRatioManager.GetName(grid, row).Value;
              // Arrays are sized to the number of non-empty year names; the loop below fills the
              // same non-empty names, so index stays within the arrays as long as both calls
              // return the same names.
              int yearCount = CountFinancialYears(Report);
              string[] yearNames = new string[yearCount];
              double[] values = new double[yearCount];
              int index = 0;
              // Walks the period indexes from 3 down to 0, so the x-axis lists periods in the
              // reverse of the table's column order and leaves out any period without a year name.
              for (int year = 3; year >= 0; year--)
              {
                string yearName = CompDataUnit.TCompData.GetEndFinancialYearShortFormat(Report.AppStorageUnit, year + 1);
                if (!string.IsNullOrEmpty(yearName))
                {
                  double value = keyRatioManager.GetValue(grid, row, year).Value;
                  yearNames[index] = yearName;
                  values[index] = value;
                  index++;
                }
              }

              // With Dpi set to 300, the size scaling in DrawPicture below is width / 300 * 300,
              // so a picture 855 pixels wide is drawn at 855.
              graph.GetDataCarrier().Dpi = 300.0;
              graph.GetDataCarrier().UseGradient = false;
              GraphDataCarrierBaseUnit.TDataCarrierForGraph carrier = graph.GetDataCarrier();
              carrier.TitleColor = System.Drawing.Color.Black;
              carrier.TitleColorTo = System.Drawing.Color.Black;
              carrier.TitlePosition = GraphUtilityTypesUnit.TTitlePos.tpTop;
              carrier.TitleTitleFont = new System.Drawing.Font("Times New Roman", 12f);
              graph.ShowLegend = false;
              carrier.ShowLegend = false;
              carrier.XAxisValues = yearNames;
              graph.GetDataCarrier().SetDataSerie(keyRatioManager.GetName(grid, row).Value, " ", values);
              graph.GraphWidth = 285;
              graph.GraphHeight = 285;

              Borland.Vcl.TImage image = new Borland.Vcl.TImage(null);
              try
              {
                // The chart makes its way to the image through a temporary PNG with a GUID name,
                // so each chart gets its own file; the file is deleted in the finally block even
                // when rendering or loading fails.
                string fileName = string.Concat(Borland.Vcl.Units.SysUtils.IncludeTrailingBackslash(CyveviaSystemUtils.TFileUtils.GetTempPath()), AuditBasicUnit.TAuditBasic.CreateGUID(true), ".png");
                try
                {
                  graph.GetGraphAsFile(fileName);
                  image.Picture.LoadFromFile(fileName);
                }
                finally
                {
                  Borland.Vcl.Units.SysUtils.DeleteFile(fileName);
                }
                int left = leftColumn ? 0 : Report.GlueToRightMargin() / 2;
                Report.DrawPicture(
                  image.Picture,
                  left,
                  (int) System.Math.Round(image.Picture.Width / graph.GetDataCarrier().Dpi * 300.0),
                  (int) System.Math.Round(image.Picture.Height / graph.GetDataCarrier().Dpi * 300.0));
              }
              finally
              {
                image.Free();
              }
            }
            finally
            {
              graph.Free();
            }
            // The row is ended after a right-hand chart or after the last chart, so with three
            // ratios charts 0 and 1 share a row and chart 2 stands alone.
            if (!leftColumn || row == grid.RowCount() - 1)
              Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
            leftColumn = !leftColumn;
          }
        }
      }
      finally
      {
        texts.Free();
        numberFormat.Free();
      }
    }

    public override void PrintBodyContent(
      string BasicAddress,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      AuditPrint.TAuditMvPrintout Report)
    {
      TPrintKeyRatio.PrintBodyContentToReport(TPrintKeyRatio.TMetaClass.Instance, BasicAddress, MvFormItemMd, Report);
    }

    public TPrintKeyRatio(
      string ReportName,
      BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
      MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd,
      string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }

    /// <summary>
    /// Counts how many of the period indexes 1 to 4 have a non-empty short year name, giving 0 to
    /// 4.
    /// </summary>
    private static int CountFinancialYears(AuditPrint.TAuditMvPrintout Report)
    {
      int count = 0;
      for (int year = 0; year < 4; year++)
      {
        string yearName = CompDataUnit.TCompData.GetEndFinancialYearShortFormat(Report.AppStorageUnit, year + 1);
        if (!string.IsNullOrEmpty(yearName))
          count++;
      }
      return count;
    }

    /// <summary>
    /// Returns null for null or empty text, otherwise at most the first count characters; a
    /// 19-character string with count 10 gives its first 10.
    /// </summary>
    private static string LeftPart(string text, int count)
    {
      if (string.IsNullOrEmpty(text))
        return null;
      return text.Length > count ? text.Substring(0, count) : text;
    }
  }
}
