/*
 * Prints a list of the comparative files attached to the key ratio engine model. The constructor
 * takes the engine model from the model manager. Header prints an underlined main headline and the
 * model's line-of-business code. Body walks the comparative files by index from 0 until
 * FindComparativeFileFromIndex returns null. For each file it prints a marker, the year and value
 * type, the file name wrapped over as many rows as needed, the import date and the file's own
 * code, with a rule drawn between files. Print builds one report object and either previews it
 * once or prints it aNoOfPrintOuts times.
 */
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportTypesUnit;
using KeyRatioComparativeFileModelUnit;
using KeyRatioComparativeValueModelUnit;
using KeyRatioEngineModelUnit;
using KeyRatioReportOptionFormUnit;
using KeyRatioReportsUnit;
using KeyRatioResourceStrings;
using KeyRatioUtilityClassesUnit;
using MemoTextSplitUnit;
using ReportGeneratorManagerUnit;
using SplashFormUnit;
using CYVEVIASettingsUnit;

namespace KeyRatioReportsUnit
{
  [TUnitNameAttribute("KeyRatioReportsUnit")]
  public class TKeyRatioComparativeValuesListReport : TKeyRatioBaseReport
  {
    internal MvModelUnit.TModelManager FModelManager;
    internal KeyRatioEngineModelUnit.TKeyRatioEngineModel FEngineModel;
    
    /// <summary>
    /// Prints the caption at tab 0, draws a line on the next row from 0 to LineLength, and then
    /// leaves double spacing before the following content.
    /// </summary>
    internal void PrintUnderlinedHeader(string aCaption, string FontSize, int LineLength)
    {
      base.TextPrint(aCaption, 0, FontSize, ReportTypesUnit.TTabAlignment.taLeft);
      base.NewRow();
      base.LinePrint(0, 0, LineLength, 0, 1, true);
      base.NewRow(ReportTypesUnit.TRowSpacing.rsDouble, 8);
    }

    public TKeyRatioComparativeValuesListReport(DataProviderInterfaceUnit.IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager) : base(DataProvider, KeyRatioReportsUnit.Units.KeyRatioReportsUnit.ComparativeValuesListReportHeader, 2, 2)
    {
      FModelManager = aModelManager;
      // This is a hard cast, so a model manager whose Model is not a TKeyRatioEngineModel throws
      // an InvalidCastException here.
      FEngineModel = (KeyRatioEngineModelUnit.TKeyRatioEngineModel) aModelManager.Model;
    }
    
    public override void Destroy()
    {
      if (!Disposed_)
      {
        base.Destroy();
        Disposed_ = true;
      }
    }

    public override void Header(int aPage)
    {
      base.Header(aPage);
      {
        // A new row frame is built on each Header call. Its first cell gets a gray background of
        // 10, and the frame is freed at the end of the block.
        SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
        RowFrame[0].GrayBackground = 10;
        // Passing GlueToRightMargin() makes the underline run to the right margin.
        PrintUnderlinedHeader(KeyRatioReportsUnit.Units.KeyRatioReportsUnit.ComparativeValuesListReportHeader, FontMainHeadline(), GlueToRightMargin());
        NewRow(RowFrame);
        base.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLineOfBusiness, 0, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
        base.TextPrint(FEngineModel.SNICode, 45, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
        NewRow(ReportTypesUnit.TRowSpacing.rsSingle, RowFrame);
        base.TextPrint(" ", 0, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
        NewRow();
        // FreeAndNil takes a ref object, so the frame goes through an object variable. RowFrame is
        // null afterwards.
        object RowFrameObject = RowFrame;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref RowFrameObject);
        RowFrame = RowFrameObject as SelvoLia.TCyveviaRowFrame;
      }
    }

    public override void Body()
    {
      base.Body();
      KeyRatioComparativeFileModelUnit.TKeyRatioComparativeFileModel File;
      int StringCounter = 0;
      // Starts at index 0. If no file exists there, the body prints only one empty row.
      File = FEngineModel.ComparativeFiles.FindComparativeFileFromIndex(StringCounter);
      NewRow();
      if (!(File == null))
      {
        do
        {
          base.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsYear, 5, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
          base.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsTypeOfValues, 15, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
          base.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsFileName, 45, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
          NewRow(ReportTypesUnit.TRowSpacing.rsSingle);
          // The marker column at tab 0 shows "-" when both the code and the file name are "-", "!"
          // when the file's code does not match the model's code, and a blank otherwise.
          if (((string.CompareOrdinal(File.SNICode, "-") == 0) && (string.CompareOrdinal(File.FileName, "-") == 0)))
          {
            base.TextPrint("-", 0, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
          }
          else
          {
            if (!FEngineModel.ComparativeFiles.DoesSNICodesMatch(File.SNICode, FEngineModel.SNICode))
            {
              base.TextPrint("!", 0, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
            }
            else
            {
              base.TextPrint(" ", 0, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
            }
          }
          MemoTextSplitUnit.TMemoLines Lines;
          // The file name is split into lines. Year and value type are printed only on the first
          // line, so a name split into 3 lines gives 3 rows with year and type on row 1 only.
          Lines = base.LongTextSplit(File.FileName, 45, 160, FontText(), false);
          {
            int I = 0;
            // A Delphi-style for loop: stop starts at Count - 1 and is then incremented to Count.
            // When Count is 0 the body is skipped and no name rows print.
            int stop = Lines.Count - 1;
            if (stop >= I)
            {
              stop++;
              do
              {
                base.TextPrint(Borland.Vcl.Units.StrUtils.IfThen((I == 0), Borland.Vcl.Units.SysUtils.IntToStr(File.Year), ""), 5, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
                base.TextPrint(Borland.Vcl.Units.StrUtils.IfThen((I == 0), FEngineModel.ComparativeFiles.TypeOfComparativeValuesToStr(File.TypeOfComparativeValues), ""), 15, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
                base.TextPrint(Lines[I].JustGetText(), 45, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
                NewRow(ReportTypesUnit.TRowSpacing.rsSingle);
                I++;
              }
              while (I != stop);
            }
          }
          // The split lines are freed before the date rows, once all name rows are printed.
          Lines.Free();
          base.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsDateOfImport, 5, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
          base.TextPrint(KeyRatioResourceStrings.Units.KeyRatioResourceStrings.rsLineOfBusiness, 45, FontSmallHeadline(), ReportTypesUnit.TTabAlignment.taLeft);
          NewRow(ReportTypesUnit.TRowSpacing.rsSingle);
          base.TextPrint(Borland.Vcl.Units.SysUtils.DateToStr(File.ImportDate), 5, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
          base.TextPrint(File.SNICode, 45, FontText(), ReportTypesUnit.TTabAlignment.taLeft);
          // The index advances before the next lookup, so each file is printed once and in index
          // order.
          StringCounter++;
          NewRow(ReportTypesUnit.TRowSpacing.rsSingle);
          File = FEngineModel.ComparativeFiles.FindComparativeFileFromIndex(StringCounter);
          // The separator line is drawn only when another file follows, never after the last one.
          if (!(File == null))
          {
            LinePrint(5, 0, GlueToRightMargin(), 0, 1, true);
            NewRow(ReportTypesUnit.TRowSpacing.rsSingle);
          }
        }
        while (!(File == null));
      }
    }

    public override void Footer(int aPage)
    {
      base.Footer(aPage);
    }

    /// <summary>
    /// When aPreview is true the report is previewed once and aNoOfPrintOuts is ignored. When
    /// aNoOfPrintOuts is 0 or less, nothing prints.
    /// </summary>
    public static void Print(DataProviderInterfaceUnit.IDataProvider DataProvider, MvModelUnit.TModelManager aModelManager, string aExportMethods, bool aPreview, [DefaultParameterValue(1)] int aNoOfPrintOuts)
    {
      ReportTypesUnit.IRendableReportData Report;
      Report = new KeyRatioReportsUnit.TKeyRatioComparativeValuesListReport(DataProvider, aModelManager);
      if (aPreview)
      {
        ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(Report);
      }
      else
      {
        {
          int I = 0;
          // The same report object is sent for every copy. For example, aNoOfPrintOuts = 3 gives
          // stop = 2, then 3, so Print runs for I = 0, 1 and 2.
          int stop = aNoOfPrintOuts - 1;
          if (stop >= I)
          {
            stop++;
            do
            {
              ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(Report, null);
              I++;
            }
            while (I != stop);
          }
        }
      }
    }
  }
  
}
