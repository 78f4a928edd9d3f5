/*
 * Prints an assignment-entry form into an audit report. The output has a title, checked service
 * labels, a staff table, an optional elected date range, checked other services, an optional memo
 * and, when a model exists at a fixed address, a budget table. Captions come from text files
 * loaded into string lists and are read by line index. The budget part keeps shared state in a
 * BudgetContext struct passed by ref to the row printers: budget rows add to per-assignment time
 * sums, the tariff row stores tariffs, and the two sum rows read both. Wide budgets are split into
 * bands of assignment columns, and each band repeats the whole row set until the remaining width
 * can hold the sum columns.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Classes;
using System.Runtime.CompilerServices;

namespace PrintAssignmentEntryUnit {
  [Borland.Delphi.TUnitNameAttribute("PrintAssignmentEntryUnit")]
  public partial class TPrintAssignmentEntry : AuditPrint.TAuditMvPrintout {
    /// <summary>
    /// Prints the form body in fixed sections, reading each model from the storage unit's model
    /// manager at an address under BasicAddress. TextList and RowFrame are freed in nested finally
    /// blocks. The attachment list is printed only after both are freed, so it is not reached if
    /// any section throws.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(4u)]
    internal static void PrintBodyContentToReport(TPrintAssignmentEntry.aac Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
      MvModelUnit.TGridMd Grid;
      // Created before its try block, so the finally frees it only once construction has
      // succeeded.
      Borland.Vcl.TStringList TextList = new Borland.Vcl.TStringList();
      try {
        // The boolean result is ignored here. Captions are then read by fixed index from 0 through
        // 10, so the file must hold at least eleven lines in that order.
        AuditPrint.Units.AuditPrint.FillStringListFromFile(TextList, "AssignmentEntry.txt");
        Report.TextPrint(TextList.get_Strings(0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)3), 0);
        Report.NewRow(0);
        SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
        try {
          AuditPrint.TAuditPrintout.InitRowFrame(Self, ref RowFrame, 4);
          // Column ends are fractions of the printable width. If GlueToRightMargin returns 1000:
          // cell 0 ends at 250, cell 1 at 250 + 350 = 600, cell 2 at 620 and cell 3 at 1000. The
          // checked casts throw on overflow instead of wrapping.
          RowFrame[0].EndPosition = checked((int)System.Math.Round(Report.GlueToRightMargin() * 0.25));
          RowFrame[1].EndPosition = RowFrame[0].EndPosition + checked((int)System.Math.Round(Report.GlueToRightMargin() * 0.35));
          RowFrame[2].EndPosition = RowFrame[1].EndPosition + 20;
          RowFrame[3].EndPosition = Report.GlueToRightMargin();
          // Each AnythingInFieldsBegin in this method is matched by a later AnythingInFieldsEnd;
          // keep them paired when adding or moving sections.
          Report.AnythingInFieldsBegin();
          // The cast result is used without a null check, so a missing model at this address fails
          // at the column lookups below.
          Grid = (MvModelUnit.TGridMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "extent-endless");
          MvModelUnit.TColMd LabelCol = (MvModelUnit.TColMd)Grid.GetModelWithAddress("labeltext-edit");
          MvModelUnit.TColMd CheckCol = (MvModelUnit.TColMd)Grid.GetModelWithAddress("chkbox");
          Report.TextPrint(TextList.get_Strings(7) + ":", 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
          // Columns are indexed from 0 here, so j is the last zero-based row. An empty grid gives
          // j = -1 and the loop does not run.
          int j = Grid.RowCount() - 1;
          for (int i = 0; i <= j; ++i) {
            // Only rows whose checkbox string is exactly "yes" are printed (ordinal,
            // case-sensitive). The label starts at cell 1's end, to the right of the caption
            // printed at position 0.
            if (String.CompareOrdinal((((MvModelUnit.TStrMd)CheckCol[i])).Value, "yes") == 0) {
              Report.TextPrint(((MvModelUnit.TStrMd)LabelCol[i]).Value, RowFrame[1].EndPosition, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0, -1, null, true);
              Report.NewRow(0);
            }
          }
          // Closes the section with a spacing row before the field block ends.
          Report.NewRow((ReportTypesUnit.TRowSpacing)3, 23, null);
          Report.AnythingInFieldsEnd();
          Report.AnythingInFieldsBegin();
          Report.TextPrint(TextList.get_Strings(1), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
          Report.NewRow(0);
          // Header captions 2 to 5 go at the start of each cell: position 1 for cell 0, otherwise
          // the previous cell's end plus one.
          Report.TextPrint(TextList.get_Strings(2), 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Report.TextPrint(TextList.get_Strings(3), RowFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Report.TextPrint(TextList.get_Strings(4), RowFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Report.TextPrint(TextList.get_Strings(5), RowFrame[2].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          // Passing RowFrame ends the header row with the four-cell frame set up above. The staff
          // rows below reuse the same frame.
          Report.NewRow(0, RowFrame);
          // Grid is reassigned to the staff model; the earlier column references still point into
          // the previous grid and are reassigned only at the other-services section.
          Grid = (MvModelUnit.TGridMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "assignmentstaff-model-endless");
          int StaffCount = Grid.RowCount();
          // Rows here are 1-based, because GetGridCellStrValue takes a row number. This differs
          // from the 0-based column indexing used for the checkbox lists.
          for (int Row = 1; Row <= StaffCount; ++Row) {
            Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "first-name-edit", Row), 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0, -1, null, true);
            Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "surname-edit", Row), RowFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0, -1, null, true);
            Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "initials-edit", Row), RowFrame[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0, -1, null, true);
            Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Grid, "value-position-strcombo", Row), RowFrame[2].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0, -1, null, true);
            // On the last staff row the frame is switched through LastRowRowFrame before that row
            // is emitted. The check calls RowCount() again instead of using StaffCount.
            if (Row == Grid.RowCount())
              AuditPrint.TAuditPrintout.LastRowRowFrame(Self, ref RowFrame, 4);
            Report.NewRow(0, RowFrame);
          }
          Report.NewRow((ReportTypesUnit.TRowSpacing)3, 6, null);
          Report.AnythingInFieldsEnd();
          // Both dates are read before the check, but only StartDate decides whether the range
          // line appears.
          Borland.Delphi.TDateTime StartDate = ((MvModelUnit.TDateMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "elected-start-date")).Value;
          Borland.Delphi.TDateTime EndDate = ((MvModelUnit.TDateMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "elected-end-date")).Value;
          // A zero start date counts as unset, and the whole period line is then skipped. EndDate
          // is printed whatever its own value is.
          if (StartDate != (Borland.Delphi.TDateTime)0) {
            Report.TextPrint(TextList.get_Strings(6), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
            // The range goes at cell 1's end, the same position as the checked service labels, so
            // the values line up.
            Report.TextPrint(SysUtils.DateToStr(StartDate) + " - " + SysUtils.DateToStr(EndDate), RowFrame[1].EndPosition, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0, -1, null, true);
            Report.NewRow((ReportTypesUnit.TRowSpacing)3, 23, null);
          }
          Report.AnythingInFieldsBegin();
          // Same layout as the first checked list, read from the other-services grid.
          Grid = (MvModelUnit.TGridMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "other-services-endless");
          LabelCol = (MvModelUnit.TColMd)Grid.GetModelWithAddress("labeltext-edit");
          CheckCol = (MvModelUnit.TColMd)Grid.GetModelWithAddress("chkbox");
          // Caption 8 is printed twice, first with font alias 3 on its own row and then with font
          // alias 0 on the row that begins the list.
          Report.TextPrint(TextList.get_Strings(8), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)3), 0);
          Report.NewRow(0);
          Report.TextPrint(TextList.get_Strings(8), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
          // This list first checks that both columns exist. It reads the checkbox as a boolean
          // model, not as a "yes" string.
          if (LabelCol != null && CheckCol != null) {
            int n = Grid.RowCount() - 1;
            for (int m = 0; m <= n; ++m) {
              if ((((MvModelUnit.TBoolMd)CheckCol[m])).Value) {
                Report.TextPrint(((MvModelUnit.TStrMd)LabelCol[m]).Value, RowFrame[1].EndPosition, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0, -1, null, true);
                Report.NewRow(0);
              }
            }
          }
          Report.NewRow((ReportTypesUnit.TRowSpacing)3, 23, null);
          Report.AnythingInFieldsEnd();
          // The memo is printed only when the annotation text is not equal to the empty string.
          string BasicAddress2 = ((MvModelUnit.TStrMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress + "/" + "other-services-annotationstext-memo")).Value;
          if (String.CompareOrdinal(BasicAddress2, "") != 0)
            Report.PrintMemo(TextList.get_Strings(9), BasicAddress2);
          // The budget section uses this fixed address, not BasicAddress. It is printed only when
          // a model exists there.
          string BasicAddress3 = "/root/years[1]/fundamentaldata/AssignmentEntry";
          if (((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(BasicAddress3) != null) {
            Report.PrintHeadline(TextList.get_Strings(10), MvFormItemMd);
            MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd2 = MvFormItemMd;
            // Runs while TextList and RowFrame are still alive, inside both try blocks.
            // PrintBudget loads and frees its own caption list.
            PrintBudget(Self, BasicAddress3, MvFormItemMd2, Report);
          }
        } finally {
          // Frees the frame used by every section above, including the staff table.
          RowFrame.Free();
        }
      } finally {
        TextList.Free();
      }
      // Runs only when both finally blocks have completed without an exception propagating.
      Report.PrintAttachmentList(MvFormItemMd);
    }

    /// <summary>
    /// Forwards to the static implementation, passing TPrintAssignmentEntry.aac.cha as Self.
    /// </summary>
    public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) => PrintBodyContentToReport(TPrintAssignmentEntry.aac.cha, BasicAddress, MvFormItemMd, Report);

    /// <summary>
    /// Prints the budget table. Nothing is printed if BudgetPlanning.txt cannot be loaded. The
    /// table is printed only when the assignment staff grid, the budget grid from storage and the
    /// budget-grid model under BasicAddress are all found. It sizes the description column once,
    /// sizes the per-assignment arrays, and then prints bands of assignment columns. Each band
    /// repeats position, tariff, header, sub-header, all budget rows and both sum rows.
    /// </summary>
    [Borland.Delphi.TMethodAttribute(4u)]
    public static void PrintBudget(TPrintAssignmentEntry.aac Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
      // Default values: both arrays are null, all three sums are zero and DescriptionUsedWidth is
      // 0 until set below.
      BudgetContext Ctx = default(BudgetContext);
      Ctx.Report = Report;
      AuditStorageUnit.TAuditStorageUnit Storage = (AuditStorageUnit.TAuditStorageUnit)Ctx.Report.AppStorageUnit;
      Ctx.StringList = new Borland.Vcl.TStringList();
      try {
        if (AuditPrint.Units.AuditPrint.FillStringListFromFile(Ctx.StringList, "BudgetPlanning.txt")) {
          Borland.Vcl.TStringList Scratch = new Borland.Vcl.TStringList();
          try {
            Ctx.Report.TextPrint(Ctx.StringList.get_Strings(15), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
            Ctx.Report.NewRow(0);
            // The address is "/root/years[1]/" + GroupString() + "/" + HardCodedFormId() +
            // "/assignmentstaff-model-endless". Its rows are the assignments, and the number of
            // rows is the number of assignment columns.
            Ctx.AssignmentGridModel = (MvModelUnit.TGridMd)Ctx.Report.MM.GetModelWithAddress("/root/years[1]/" + MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog.GroupString() + "/" + MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog.HardCodedFormId() + "/" + "assignmentstaff-model-endless");
            MvModelUnit.TGridMd BudgetGrid = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetBudgetGrid(Storage);
            Ctx.GridModel = (MvModelUnit.TGridMd)Ctx.Report.MM.GetModelWithAddress(BasicAddress + "/" + "budget-grid");
            // All three lookups must succeed. Otherwise no table is printed, but the annotations
            // memo below can still be printed.
            if (Ctx.AssignmentGridModel != null && BudgetGrid != null && Ctx.GridModel != null) {
              int NoOfCols;
              int AssignmentCount = Ctx.AssignmentGridModel.RowCount();
              int RightMargin = Ctx.Report.GlueToRightMargin();
              // Combined width of the five sum cells that SetupSumCells appends after the
              // assignment cells.
              int SumsWidth = TPrintAssignmentEntry.df.cTotalTimeWidt + TPrintAssignmentEntry.df.cStartDateWidt + TPrintAssignmentEntry.df.cEndDateWidt + TPrintAssignmentEntry.df.cMoneyThisYearWidt + TPrintAssignmentEntry.df.cMoneyPrevYearWidt;
              // With fewer than 4 assignments, the description gets all width left after code,
              // every assignment column and the sums. For example, with margin 1000, code 50,
              // assignment width 60, sums 300 and 3 assignments: 1000 - 50 - 180 - 300 = 470. In
              // the last branch the description gets cDescriptionWidth plus leftover space that
              // does not fill a whole assignment column. With description 200: (1000 - 50 - 200) /
              // 60 = 12, so 1000 - 50 - 720 = 230.
              if (AssignmentCount < 4)
                Ctx.DescriptionUsedWidth = RightMargin - TPrintAssignmentEntry.df.cCodeWidth - AssignmentCount * TPrintAssignmentEntry.df.cAssignmentWidt - SumsWidth;
              else if (RightMargin - (TPrintAssignmentEntry.df.cCodeWidth + SumsWidth * TPrintAssignmentEntry.df.cAssignmentWidt) > TPrintAssignmentEntry.df.cDescriptionWidth)
                Ctx.DescriptionUsedWidth = RightMargin - TPrintAssignmentEntry.df.cCodeWidth - AssignmentCount * TPrintAssignmentEntry.df.cAssignmentWidt;
              else
                Ctx.DescriptionUsedWidth = RightMargin - TPrintAssignmentEntry.df.cCodeWidth - TPrintAssignmentEntry.df.cAssignmentWidt * ((RightMargin - TPrintAssignmentEntry.df.cCodeWidth - TPrintAssignmentEntry.df.cDescriptionWidth) / TPrintAssignmentEntry.df.cAssignmentWidt);
              // Resizes SumTimeArray to AssignmentCount and keeps at most that many old elements;
              // a negative count gives an empty array. Ctx starts with default values, so
              // TimeArray is null here and the result is zero-filled, which lets PrintBudgetRow
              // add into it.
              double[] TimeArray = Ctx.SumTimeArray;
              double[] NewSumTimeArray = new double[AssignmentCount < 0 ? 0 : AssignmentCount];
              int CopyCount;
              if (AssignmentCount > 0 && TimeArray != null) {
                if ((CopyCount = TimeArray.Length) > AssignmentCount)
                  CopyCount = AssignmentCount;
                if (CopyCount > 0)
                  Array.Copy(TimeArray, NewSumTimeArray, CopyCount);
              }
              Ctx.SumTimeArray = NewSumTimeArray;
              // Same resize for TariffArray. PrintTariffRow fills it before any cost sum row reads
              // it.
              double[] TimeArray2 = Ctx.TariffArray;
              double[] NewTariffArray = new double[AssignmentCount < 0 ? 0 : AssignmentCount];
              int CopyCount2;
              if (AssignmentCount > 0 && TimeArray2 != null) {
                if ((CopyCount2 = TimeArray2.Length) > AssignmentCount)
                  CopyCount2 = AssignmentCount;
                if (CopyCount2 > 0)
                  Array.Copy(TimeArray2, NewTariffArray, CopyCount2);
              }
              Ctx.TariffArray = NewTariffArray;
              // StartCol is the zero-based index of the first assignment column in the current
              // band.
              int StartCol = 0;
              bool MoreColumns = true;
              while (MoreColumns) {
                // The band takes as many assignment columns as fit after code and description, up
                // to the ones still unprinted. With margin 1000, code 50, description 230, width
                // 60 and 20 assignments: band one takes 12 columns and has rest 0. Band two takes
                // 8 columns and has rest 240, less than 300. Band three has StartCol 20 and 0
                // columns, rest 720 ≥ 300, so only the sums are printed.
                if (StartCol < AssignmentCount)
                  NoOfCols = Borland.Vcl.Units.Math.Min(AssignmentCount - StartCol, (RightMargin - (TPrintAssignmentEntry.df.cCodeWidth + Ctx.DescriptionUsedWidth)) / TPrintAssignmentEntry.df.cAssignmentWidt);
                else
                  NoOfCols = 0;
                int RestWidth = RightMargin - (TPrintAssignmentEntry.df.cCodeWidth + Ctx.DescriptionUsedWidth + NoOfCols * TPrintAssignmentEntry.df.cAssignmentWidt);
                // Sums are printed only in a band whose leftover width can hold all five sum
                // cells. That band is also the last one.
                bool WriteSums = RestWidth >= SumsWidth;
                // A band with no assignment columns left has no position row and starts with the
                // tariff row.
                if (StartCol < AssignmentCount)
                  TPrintAssignmentEntry.PrintPositionRow(ref Ctx, StartCol, NoOfCols, WriteSums);
                TPrintAssignmentEntry.PrintTariffRow(ref Ctx, StartCol, NoOfCols, WriteSums);
                TPrintAssignmentEntry.PrintHeaderRow(ref Ctx, StartCol, NoOfCols, WriteSums);
                TPrintAssignmentEntry.PrintSubHeaderRow(ref Ctx, StartCol, NoOfCols, WriteSums);
                // Every band reprints all budget rows. Each row adds to SumTimeArray only for that
                // band's columns, and to the operation sums only when WriteSums is true, so each
                // total is added exactly once.
                int RowCount = Ctx.GridModel.RowCount();
                for (int Row = 1; Row <= RowCount; ++Row)
                  TPrintAssignmentEntry.PrintBudgetRow(ref Ctx, Row, StartCol, NoOfCols, WriteSums);
                // The sum rows must follow the budget rows, because they print what those rows
                // accumulated in Ctx.
                TPrintAssignmentEntry.PrintTimeSumRow(ref Ctx, StartCol, NoOfCols, WriteSums);
                TPrintAssignmentEntry.PrintCostSumRow(ref Ctx, StartCol, NoOfCols, WriteSums);
                StartCol += NoOfCols;
                // The loop ends after the band that printed the sums. Earlier bands end with a
                // plain row, the last one with a spacing row.
                MoreColumns = !WriteSums;
                if (MoreColumns)
                  Ctx.Report.NewRow(0);
                else
                  Ctx.Report.NewRow((ReportTypesUnit.TRowSpacing)3, 23, null);
              }
            }
          } finally {
            Scratch.Free();
          }
          // Read after the table, and printed even when the grids were missing. The Count check
          // guards caption 14.
          string BasicAddress2 = ((MvModelUnit.TStrMd)Ctx.Report.MM.GetModelWithAddress(BasicAddress + "/" + "annotations")).Value;
          if (Ctx.StringList.Count > 14 && String.CompareOrdinal(BasicAddress2, "") != 0)
            Ctx.Report.PrintMemo(Ctx.StringList.get_Strings(14), BasicAddress2);
        }
      } finally {
        Ctx.StringList.Free();
      }
    }

    /// <summary>
    /// Runs the class constructor of PrintAssignmentEntryUnit.Units.PrintAssignmentEntryUnit before
    /// this type is first used, so that unit's static state is set up first.
    /// </summary>
    static TPrintAssignmentEntry() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (PrintAssignmentEntryUnit.Units.PrintAssignmentEntryUnit).TypeHandle);

    /// <summary>
    /// Passes all arguments to the base printout; no state of its own.
    /// </summary>
    public TPrintAssignmentEntry(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress)
      : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
    }

    /// <summary>
    /// Two fixed cells (code and description), one cell per band column, and 6 more when sums are
    /// written or 1 otherwise. For example, 3 columns give 11 with sums and 6 without.
    /// </summary>
    private static int ColumnCount(int StartCol, int NoOfCols, bool WriteSums) => 2 + NoOfCols + Borland.Vcl.Units.Math.IfThen(WriteSums, 6, 1);

    /// <summary>
    /// Cell 0 ends at cCodeWidth and cell 1 DescriptionUsedWidth after it. This must run before
    /// SetupAssignmentCells, which chains from cell 1's end.
    /// </summary>
    private static void SetupFixedCells(ref BudgetContext Ctx, SelvoLia.TCyveviaRowFrame RowFrame, FrameTypesUnit.TBorderSet Borders) {
      RowFrame[0].Borders = Borders;
      RowFrame[1].Borders = Borders;
      RowFrame[0].EndPosition = TPrintAssignmentEntry.df.cCodeWidth;
      RowFrame[1].EndPosition = RowFrame[0].EndPosition + Ctx.DescriptionUsedWidth;
    }

    /// <summary>
    /// Band column k uses cell 2 + k, and each cell ends cAssignmentWidt after the previous one.
    /// For example, StartCol 12 with 8 columns fills cells 2 to 9. Cell 2 reads cell 1's end, so
    /// the fixed cells must already be set.
    /// </summary>
    private static void SetupAssignmentCells(int StartCol, int NoOfCols, SelvoLia.TCyveviaRowFrame RowFrame, FrameTypesUnit.TBorderSet Borders) {
      int Col = StartCol;
      for (int j = StartCol + NoOfCols - 1; Col <= j; ++Col) {
        RowFrame[2 + Col - StartCol].Borders = Borders;
        RowFrame[2 + Col - StartCol].EndPosition = RowFrame[2 + Col - StartCol - 1].EndPosition + TPrintAssignmentEntry.df.cAssignmentWidt;
      }
    }

    /// <summary>
    /// Appends the five sum cells from index 2 + NoOfCols, each ending its own width after the
    /// previous cell. It does nothing when sums are not written, so callers only use those indices
    /// when WriteSums is true.
    /// </summary>
    private static void SetupSumCells(bool WriteSums, int NoOfCols, SelvoLia.TCyveviaRowFrame RowFrame, FrameTypesUnit.TBorderSet Borders) {
      if (!WriteSums)
        return;
      RowFrame[2 + NoOfCols].Borders = Borders;
      RowFrame[2 + NoOfCols + 1].Borders = Borders;
      RowFrame[2 + NoOfCols + 2].Borders = Borders;
      RowFrame[2 + NoOfCols + 3].Borders = Borders;
      RowFrame[2 + NoOfCols + 4].Borders = Borders;
      RowFrame[2 + NoOfCols].EndPosition = RowFrame[2 + NoOfCols - 1].EndPosition + TPrintAssignmentEntry.df.cTotalTimeWidt;
      RowFrame[2 + NoOfCols + 1].EndPosition = RowFrame[2 + NoOfCols].EndPosition + TPrintAssignmentEntry.df.cStartDateWidt;
      RowFrame[2 + NoOfCols + 2].EndPosition = RowFrame[2 + NoOfCols + 1].EndPosition + TPrintAssignmentEntry.df.cEndDateWidt;
      RowFrame[2 + NoOfCols + 3].EndPosition = RowFrame[2 + NoOfCols + 2].EndPosition + TPrintAssignmentEntry.df.cMoneyThisYearWidt;
      RowFrame[2 + NoOfCols + 4].EndPosition = RowFrame[2 + NoOfCols + 3].EndPosition + TPrintAssignmentEntry.df.cMoneyPrevYearWidt;
    }

    /// <summary>
    /// For each band column, reads the assignment's guid from staff row Col + 1 (rows are 1-based,
    /// Col is 0-based). It resolves that guid to a person and prints the person's short position at
    /// the start of the column's cell.
    /// </summary>
    private static void PrintPositionRow(ref BudgetContext Ctx, int StartCol, int NoOfCols, bool WriteSums) {
      SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
      RowFrame.Columns = TPrintAssignmentEntry.ColumnCount(StartCol, NoOfCols, WriteSums);
      TPrintAssignmentEntry.SetupFixedCells(ref Ctx, RowFrame, 0);
      TPrintAssignmentEntry.SetupAssignmentCells(StartCol, NoOfCols, RowFrame, FrameTypesUnit.TBorderSet.LeftRightTop);
      TPrintAssignmentEntry.SetupSumCells(WriteSums, NoOfCols, RowFrame, 0);
      int Col = StartCol;
      for (int j = StartCol + NoOfCols - 1; Col <= j; ++Col) {
        string GridCellStrValue = MvUtilsUnit.TMvUtil.GetGridCellStrValue(Ctx.AssignmentGridModel, "guid", Col + 1);
        SignatureFrameUnit.TAssignmentPerson person;
        SignatureFrameUnit.TSignatureFrame.AssignmentstaffSignersFromGuid(Ctx.Report.AppStorageUnit, GridCellStrValue, out person);
        string CellText = SignatureFrameUnit.TSignatureFrame.ShortPosition(person, false);
        Ctx.Report.TextPrint(CellText, RowFrame[2 + Col - StartCol - 1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      }
      // The first sum cell gets its own border set instead of the one SetupSumCells applied.
      if (WriteSums)
        RowFrame[2 + NoOfCols].Borders = (FrameTypesUnit.TBorderSet)1;
      Ctx.Report.NewRow(0, RowFrame);
      RowFrame.Free();
    }

    /// <summary>
    /// Reads each band column's tariff from staff row Col + 1 and stores it in TariffArray at the
    /// zero-based assignment index. PrintCostSumRow multiplies by these values, so this row must
    /// come before the cost sum row in every band.
    /// </summary>
    private static void PrintTariffRow(ref BudgetContext Ctx, int StartCol, int NoOfCols, bool WriteSums) {
      SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
      RowFrame.Columns = TPrintAssignmentEntry.ColumnCount(StartCol, NoOfCols, WriteSums);
      TPrintAssignmentEntry.SetupFixedCells(ref Ctx, RowFrame, 0);
      TPrintAssignmentEntry.SetupAssignmentCells(StartCol, NoOfCols, RowFrame, FrameTypesUnit.TBorderSet.LeftRight);
      TPrintAssignmentEntry.SetupSumCells(WriteSums, NoOfCols, RowFrame, 0);
      int Col = StartCol;
      for (int j = StartCol + NoOfCols - 1; Col <= j; ++Col) {
        double GridCellFloatValue = MvUtilsUnit.TMvUtil.GetGridCellFloatValue(Ctx.AssignmentGridModel, "tariff-floatedit", Col + 1);
        Ctx.TariffArray[Col] = GridCellFloatValue;
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(Ctx.TariffArray[Col], (Borland.Vcl.TFloatFormat)4, 10, 0), RowFrame[2 + Col - StartCol - 1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      }
      // Caption 8 goes at the start of the fourth sum cell, and needs at least nine caption lines.
      if (WriteSums && Ctx.StringList.Count > 8) {
        // The first sum cell's border is changed only when an assignment cell precedes it.
        if (NoOfCols > 0)
          RowFrame[2 + NoOfCols].Borders = (FrameTypesUnit.TBorderSet)1;
        RowFrame[2 + NoOfCols + 3].Borders = FrameTypesUnit.TBorderSet.LeftTop;
        // The last two sum cells get separate border sets from the rest of this row.
        RowFrame[2 + NoOfCols + 4].Borders = (FrameTypesUnit.TBorderSet)6;
        Ctx.Report.TextPrint(Ctx.StringList.get_Strings(8), RowFrame[2 + NoOfCols + 2].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      }
      Ctx.Report.NewRow(0, RowFrame);
      RowFrame.Free();
    }

    /// <summary>
    /// Prints code and description captions (0 and 1), each band column's initials, and the sum
    /// captions 3, 5, 6, 9 and 9. The guard requires at least ten lines. RowFrame[1 + i -
    /// StartCol].EndPosition + 1 is the start of cell 2 + i - StartCol, the same position other
    /// rows compute as RowFrame[2 + Col - StartCol - 1].
    /// </summary>
    private static void PrintHeaderRow(ref BudgetContext Ctx, int StartCol, int NoOfCols, bool WriteSums) {
      SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
      RowFrame.Columns = TPrintAssignmentEntry.ColumnCount(StartCol, NoOfCols, WriteSums);
      TPrintAssignmentEntry.SetupFixedCells(ref Ctx, RowFrame, FrameTypesUnit.TBorderSet.LeftRightTop);
      TPrintAssignmentEntry.SetupAssignmentCells(StartCol, NoOfCols, RowFrame, FrameTypesUnit.TBorderSet.LeftRight);
      TPrintAssignmentEntry.SetupSumCells(WriteSums, NoOfCols, RowFrame, FrameTypesUnit.TBorderSet.LeftRightTop);
      if (Ctx.StringList.Count > 9) {
        Ctx.Report.TextPrint(Ctx.StringList.get_Strings(0), 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
        Ctx.Report.TextPrint(Ctx.StringList.get_Strings(1), RowFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
        int i = StartCol;
        for (int j = StartCol + NoOfCols - 1; i <= j; ++i)
          Ctx.Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Ctx.AssignmentGridModel, "initials-edit", i + 1), RowFrame[1 + i - StartCol].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
        if (WriteSums) {
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(3), RowFrame[1 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(5), RowFrame[2 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(6), RowFrame[3 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(9), RowFrame[4 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(9), RowFrame[5 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
        }
      }
      Ctx.Report.NewRow(0, RowFrame);
      RowFrame.Free();
    }

    /// <summary>
    /// Places empty text in the fixed and assignment cells, keeping the same cell layout as the
    /// rows around it. With sums, it adds the second line of sum captions 4, 7, 7, 10 and 11, which
    /// need at least twelve caption lines.
    /// </summary>
    private static void PrintSubHeaderRow(ref BudgetContext Ctx, int StartCol, int NoOfCols, bool WriteSums) {
      SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
      RowFrame.Columns = TPrintAssignmentEntry.ColumnCount(StartCol, NoOfCols, WriteSums);
      TPrintAssignmentEntry.SetupFixedCells(ref Ctx, RowFrame, (FrameTypesUnit.TBorderSet)13);
      TPrintAssignmentEntry.SetupAssignmentCells(StartCol, NoOfCols, RowFrame, (FrameTypesUnit.TBorderSet)13);
      TPrintAssignmentEntry.SetupSumCells(WriteSums, NoOfCols, RowFrame, (FrameTypesUnit.TBorderSet)13);
      Ctx.Report.TextPrint("", 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      Ctx.Report.TextPrint("", RowFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      int Col = StartCol;
      for (int j = StartCol + NoOfCols - 1; Col <= j; ++Col)
        Ctx.Report.TextPrint("", RowFrame[2 + Col - StartCol - 1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      if (Ctx.StringList.Count > 11) {
        if (WriteSums) {
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(4), RowFrame[1 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(7), RowFrame[2 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(7), RowFrame[3 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(10), RowFrame[4 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
          Ctx.Report.TextPrint(Ctx.StringList.get_Strings(11), RowFrame[5 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
        }
      }
      Ctx.Report.NewRow(0, RowFrame);
      RowFrame.Free();
    }

    /// <summary>
    /// Prints one budget line. For each band column, the value is read from the budget-grid column
    /// whose name is that assignment's guid, added to SumTimeArray[Col], and printed at the cell's
    /// end minus one. With sums, it also prints hours, start, end, cost and last-year cost, and
    /// adds three of them to the Ctx totals.
    /// </summary>
    private static void PrintBudgetRow(ref BudgetContext Ctx, int Row, int StartCol, int NoOfCols, bool WriteSums) {
      SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
      RowFrame.Columns = TPrintAssignmentEntry.ColumnCount(StartCol, NoOfCols, WriteSums);
      TPrintAssignmentEntry.SetupFixedCells(ref Ctx, RowFrame, (FrameTypesUnit.TBorderSet)13);
      TPrintAssignmentEntry.SetupAssignmentCells(StartCol, NoOfCols, RowFrame, (FrameTypesUnit.TBorderSet)13);
      TPrintAssignmentEntry.SetupSumCells(WriteSums, NoOfCols, RowFrame, (FrameTypesUnit.TBorderSet)13);
      Ctx.Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Ctx.GridModel, "code", Row), 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
      Ctx.Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Ctx.GridModel, "text", Row), RowFrame[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
      int Col = StartCol;
      for (int j = StartCol + NoOfCols - 1; Col <= j; ++Col) {
        string Anchorn = MvUtilsUnit.TMvUtil.GetGridCellStrValue(Ctx.AssignmentGridModel, "guid", Col + 1);
        double GridCellFloatValue = MvUtilsUnit.TMvUtil.GetGridCellFloatValue(Ctx.GridModel, Anchorn, Row);
        Ctx.SumTimeArray[Col] = Ctx.SumTimeArray[Col] + GridCellFloatValue;
        // Numbers are placed at the cell's end position minus one, using tab alignment 2. Text
        // cells instead start at the previous end plus one.
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(GridCellFloatValue, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[2 + Col - StartCol].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), (ReportTypesUnit.TTabAlignment)2);
      }
      // Index map: 2 + NoOfCols is the hours cell, the start and end texts begin in the next two
      // cells, and 5 + NoOfCols and 6 + NoOfCols are the two cost cells.
      if (WriteSums) {
        double GridCellFloatValue1 = MvUtilsUnit.TMvUtil.GetGridCellFloatValue(Ctx.GridModel, "tot-operation-hours", Row);
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(GridCellFloatValue1, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[2 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), (ReportTypesUnit.TTabAlignment)2);
        Ctx.Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Ctx.GridModel, "start", Row), RowFrame[2 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
        Ctx.Report.TextPrint(MvUtilsUnit.TMvUtil.GetGridCellStrValue(Ctx.GridModel, "end", Row), RowFrame[3 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
        double GridCellFloatValue2 = MvUtilsUnit.TMvUtil.GetGridCellFloatValue(Ctx.GridModel, "cost", Row);
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(GridCellFloatValue2, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[5 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), (ReportTypesUnit.TTabAlignment)2);
        double GridCellFloatValue3 = MvUtilsUnit.TMvUtil.GetGridCellFloatValue(Ctx.GridModel, "cost-last-year", Row);
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(GridCellFloatValue3, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[6 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), (ReportTypesUnit.TTabAlignment)2);
        Ctx.SumBudgetOperationHours = Ctx.SumBudgetOperationHours + GridCellFloatValue1;
        Ctx.SumBudgetOperationCost = Ctx.SumBudgetOperationCost + GridCellFloatValue2;
        Ctx.SumBudgetOperationCostLastYear = Ctx.SumBudgetOperationCostLastYear + GridCellFloatValue3;
      }
      Ctx.Report.NewRow(0, RowFrame);
      RowFrame.Free();
    }

    /// <summary>
    /// Prints caption 12 and each band column's accumulated hours, plus total operation hours when
    /// sums are written. The other sum cells get empty text. It must follow every budget row of the
    /// band.
    /// </summary>
    private static void PrintTimeSumRow(ref BudgetContext Ctx, int StartCol, int NoOfCols, bool WriteSums) {
      SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
      RowFrame.Columns = TPrintAssignmentEntry.ColumnCount(StartCol, NoOfCols, WriteSums);
      TPrintAssignmentEntry.SetupFixedCells(ref Ctx, RowFrame, 0);
      TPrintAssignmentEntry.SetupAssignmentCells(StartCol, NoOfCols, RowFrame, 0);
      TPrintAssignmentEntry.SetupSumCells(WriteSums, NoOfCols, RowFrame, 0);
      if (Ctx.StringList.Count > 12)
        Ctx.Report.TextPrint(Ctx.StringList.get_Strings(12), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      Ctx.Report.TextPrint("", RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
      int Col = StartCol;
      for (int j = StartCol + NoOfCols - 1; Col <= j; ++Col)
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(Ctx.SumTimeArray[Col], (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[2 + Col - StartCol].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), (ReportTypesUnit.TTabAlignment)2);
      if (WriteSums) {
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(Ctx.SumBudgetOperationHours, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[2 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), (ReportTypesUnit.TTabAlignment)2);
        Ctx.Report.TextPrint("", RowFrame[2 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
        Ctx.Report.TextPrint("", RowFrame[3 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
        Ctx.Report.TextPrint("", RowFrame[5 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), (ReportTypesUnit.TTabAlignment)2);
        Ctx.Report.TextPrint("", RowFrame[6 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), (ReportTypesUnit.TTabAlignment)2);
      }
      Ctx.Report.NewRow(0, RowFrame);
      RowFrame.Free();
    }

    /// <summary>
    /// Each column's cost is its summed hours times its tariff; for example, 12.5 hours at a tariff
    /// of 800 prints 10000. With sums it prints the cost and last-year cost totals in the last two
    /// sum cells, and empty text in the hours, start and end cells.
    /// </summary>
    private static void PrintCostSumRow(ref BudgetContext Ctx, int StartCol, int NoOfCols, bool WriteSums) {
      SelvoLia.TCyveviaRowFrame RowFrame = new SelvoLia.TCyveviaRowFrame();
      RowFrame.Columns = TPrintAssignmentEntry.ColumnCount(StartCol, NoOfCols, WriteSums);
      TPrintAssignmentEntry.SetupFixedCells(ref Ctx, RowFrame, 0);
      TPrintAssignmentEntry.SetupAssignmentCells(StartCol, NoOfCols, RowFrame, 0);
      TPrintAssignmentEntry.SetupSumCells(WriteSums, NoOfCols, RowFrame, 0);
      if (Ctx.StringList.Count > 13)
        Ctx.Report.TextPrint(Ctx.StringList.get_Strings(13), 0, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      Ctx.Report.TextPrint("", RowFrame[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), 0);
      int Col = StartCol;
      for (int j = StartCol + NoOfCols - 1; Col <= j; ++Col) {
        double Value = Ctx.SumTimeArray[Col] * Ctx.TariffArray[Col];
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(Value, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[2 + Col - StartCol].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), (ReportTypesUnit.TTabAlignment)2);
      }
      if (WriteSums) {
        Ctx.Report.TextPrint("", RowFrame[2 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), (ReportTypesUnit.TTabAlignment)2);
        Ctx.Report.TextPrint("", RowFrame[2 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
        Ctx.Report.TextPrint("", RowFrame[3 + NoOfCols].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)0), 0);
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(Ctx.SumBudgetOperationCost, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[5 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), (ReportTypesUnit.TTabAlignment)2);
        Ctx.Report.TextPrint(SysUtils.FloatToStrF(Ctx.SumBudgetOperationCostLastYear, (Borland.Vcl.TFloatFormat)3, 10, 0), RowFrame[6 + NoOfCols].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias((AuditPrint.TAuditFontAlias)(byte)8), (ReportTypesUnit.TTabAlignment)2);
      }
      Ctx.Report.NewRow(0, RowFrame);
      RowFrame.Free();
    }

    /// <summary>
    /// Passed by ref to every row printer, so the accumulators and arrays are updated in place. A
    /// by-value copy would lose the sums before the sum rows read them.
    /// </summary>
    private struct BudgetContext {

      public AuditPrint.TAuditMvPrintout Report;

      public Borland.Vcl.TStringList StringList;

      public MvModelUnit.TGridMd GridModel;

      public MvModelUnit.TGridMd AssignmentGridModel;

      /// <summary>
      /// Hours per assignment, indexed by zero-based assignment position and sized to
      /// AssignmentCount.
      /// </summary>
      public double[] SumTimeArray;

      /// <summary>
      /// Tariff per assignment, same indexing. It is written by PrintTariffRow and read by
      /// PrintCostSumRow.
      /// </summary>
      public double[] TariffArray;

      /// <summary>
      /// Set once before the band loop and used by SetupFixedCells for every row.
      /// </summary>
      public int DescriptionUsedWidth;

      /// <summary>
      /// The three operation totals are added to only in the band that prints sums.
      /// </summary>
      public double SumBudgetOperationHours;

      public double SumBudgetOperationCost;

      public double SumBudgetOperationCostLastYear;
    }
  }
}
