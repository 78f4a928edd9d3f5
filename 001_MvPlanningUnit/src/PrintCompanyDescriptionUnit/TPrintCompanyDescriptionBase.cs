/*
 * Prints risk-related tables and text blocks into a TAuditMvPrintout report, taking data either
 * from grid and string models looked up by address in the storage unit's ModelManager or from risk
 * lists built by TRisk_Frame. Bold headings come from numbered lines of the text file
 * "CompanyDescriptionCommon.txt", loaded afresh by every method except PrintControlRisk. The table
 * methods share one pattern: each cell is split with LongTextSplit into lines that fit its column,
 * line j of every column is printed on the same report row, continuation lines get
 * SecondRowOfCellRowFrame, and the final row gets a last-row frame. After each table row the frame
 * is reset with InitRowFrame, and the line lists are freed in finally blocks. Apart from the
 * report they are given, the static print methods share no state, and LastUsedRiskRow limits how
 * many grid rows PrintRiskList prints.
 */
namespace PrintCompanyDescriptionUnit
{
  using System;
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using AccountClaimConnectionUnit;
  using AuditPrint;
  using AuditStorageUnit;
  using BaseAppStorageUnit;
  using MemoTextSplitUnit;
  using SelvoLia;
  using MvCompanyDescriptionUnit;
  using MvModelUnit;
  using MvNavigationTreeUnit;
  using MvUtilsUnit;
  using ReportTypesUnit;
  using RiskFrameUnit;
  
  [TUnitNameAttribute("PrintCompanyDescriptionUnit")]
  public abstract partial class TPrintCompanyDescriptionBase : TAuditMvPrintout
  {
    /// <summary>
    /// Running the unit's class constructor first makes sure any unit-level initialization is done
    /// before any member of this class is used.
    /// </summary>
    static TPrintCompanyDescriptionBase() => RuntimeHelpers.RunClassConstructor(typeof(global::PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
    
    // constructor TPrintCompanyDescriptionBase.Create
    public TPrintCompanyDescriptionBase(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
    
    /// <summary>
    /// FreeAndNil takes its argument by reference as object, so a typed variable cannot be passed
    /// to it directly. The value is copied into an object local, freed and set to nil there, and
    /// the nil is cast back to T and written to the caller's variable.
    /// </summary>
    private static void FreeAndNilRef<T>(ref T Obj) where T : class
    {
      object TempObj = Obj;
      SysUtils.FreeAndNil(ref TempObj);
      // After FreeAndNil the local holds nil, so the cast gives null and the caller's reference is
      // cleared. This lets the nested and outer finally blocks free the same variable without
      // freeing it twice.
      Obj = TempObj as T;
    }
    
    // procedure TPrintCompanyDescriptionBase.PrintRiskList
    #region Print Routines
    [TMethodAttribute(4)]
    protected internal static void PrintRiskList(TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase Self, string aBasicAddress, TMvFormItemMd aMvFormItemMd, TAuditMvPrintout Report)
    {
      // The whole section is printed only when the model says the risk panel is used for this
      // form's id; in every other case the method prints nothing.
      if (TMvCompanyDescriptionModel.UseRiskPanel(TMvCompanyDescriptionModel.ie.bpj, aMvFormItemMd.FormId))
      {
        // Initialize local variables
        int i = 0;
        int j = 0;
        int rl = 0;
        int LineCount = 0;
        TGridMd GridModel = default(TGridMd);
        TStringList TempStrings = default(TStringList);
        TCyveviaRowFrame aCyveviaRowFrame = default(TCyveviaRowFrame);
        TMemoLines NoteTextLines = default(TMemoLines);
        TMemoLines PostLines = default(TMemoLines);
        TMemoLines AccountClaimLines = default(TMemoLines);
        string TempStr = "";
        bool First = false;
        int PostPos = 0;
        int NotePos = 0;
        int AccPos = 0;
        // The storage unit is cast to TAuditStorageUnit to reach its ModelManager, and every model
        // address below starts with aBasicAddress.
        TAuditStorageUnit aStoreUnit = ((TAuditStorageUnit) Report.AppStorageUnit);
        NoteTextLines = null;
        PostLines = null;
        AccountClaimLines = null;
        // TempStrings is created before the try so that the finally block can always free it, even
        // when loading the file fails.
        TempStrings = new TStringList();
        try
        {
          if (AuditPrint.Units.AuditPrint.FillStringListFromFile(TempStrings, "CompanyDescriptionCommon.txt") && (TempStrings.Count > 6))
          {
            First = true;
            GridModel = ((TGridMd) aStoreUnit.ModelManager.GetModelWithAddress(aBasicAddress + "/inherentrisk-grid"));
            aCyveviaRowFrame = new TCyveviaRowFrame();
            TempStr = TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", 1);
            NoteTextLines = Report.LongTextSplit(TempStr, 1, 173, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
            // This Begin is the first of two AnythingInFieldsBegin calls, and the two
            // AnythingInFieldsEnd calls after the table match them.
            Report.AnythingInFieldsBegin();
            Report.TextPrint(TempStrings.get_Strings(0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afTitle), TTabAlignment.taLeft);
            Report.NewRow(TRowSpacing.rsSingle);
            Report.NewRow(TRowSpacing.rsBigger, 6, null);
            Report.AnythingInFieldsBegin();
            Report.TextPrint(TempStrings.get_Strings(1), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
            Report.NewRow(TRowSpacing.rsSingle);
            {
              FreeAndNilRef(ref aCyveviaRowFrame);
              aCyveviaRowFrame = new TCyveviaRowFrame();
              try
              {
                GridModel = ((TGridMd) aStoreUnit.ModelManager.GetModelWithAddress(aBasicAddress + "/inherentrisk-grid"));
                // rl is the zero-based index of the last row whose note is non-empty, so the loop
                // below runs over the one-based rows 1 to rl+1. When no note is filled, rl is -1
                // and no row is printed.
                rl = LastUsedRiskRow(GridModel);
                // The four column ends are set from right to left, starting at the right margin.
                // With a margin of 190 they come to 190, 153, 128 and 91, so the post, note-mark
                // and account columns are 37, 25 and 37 units wide and the first column gets the
                // rest.
                TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 4);
                aCyveviaRowFrame[3].EndPosition = Report.GlueToRightMargin();
                aCyveviaRowFrame[2].EndPosition = (aCyveviaRowFrame[3].EndPosition - 37);
                aCyveviaRowFrame[1].EndPosition = (aCyveviaRowFrame[2].EndPosition - 25);
                aCyveviaRowFrame[0].EndPosition = (aCyveviaRowFrame[1].EndPosition - 37);
                Report.TextPrint(TempStrings.get_Strings(2), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                // The three text positions start one unit past the end of the column to their
                // left. The special-risk mark is placed a further 10 units in, so with the example
                // ends it is at 139 while post is at 92 and account is at 154.
                NotePos = (((aCyveviaRowFrame[1].EndPosition + 1)) + 10);
                PostPos = (aCyveviaRowFrame[0].EndPosition + 1);
                AccPos = (aCyveviaRowFrame[2].EndPosition + 1);
                Report.TextPrint(TempStrings.get_Strings(4), ((aCyveviaRowFrame[0].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft)
                ;
                Report.TextPrint(TempStrings.get_Strings(3), ((aCyveviaRowFrame[1].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft)
                ;
                if (TempStrings.Count > 16)
                  Report.TextPrint(TempStrings.get_Strings(16), ((aCyveviaRowFrame[2].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft)
                ;
                // The heading row is closed with the frame so that its cells are drawn as a frame
                // row.
                Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
                for (i = 1; i <= (rl + 1); i++)
                {
                  // Rows whose trimmed note is empty are skipped entirely, even inside the range
                  // given by rl, so they print no row and get no frame changes.
                  TempStr = SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", i));
                  if (TempStr != "")
                  {
                    // The note column fills from position 1 to one unit short of the first column
                    // end. The other columns likewise stay one unit inside their own bounds.
                    NoteTextLines = Report.LongTextSplit(TempStr, 1, (aCyveviaRowFrame[0].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                    TempStr = SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "postconnectionlist-str", i));
                    PostLines = Report.LongTextSplit(TempStr, ((aCyveviaRowFrame[0].EndPosition + 1)), (aCyveviaRowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                    TempStr = SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "accountclaimconnection-str", i));
                    // The raw account-claim text is parsed into a connections object with the
                    // report's storage unit. It is then printed as the short comma list that
                    // object produces, not as the stored text.
                    AccountClaimConnectionUnit.IAccountClaimConnections AccountClImpl = new AccountClaimConnectionUnit.TAccountClaimConnections(Report.AppStorageUnit, TempStr);
                    TempStr = AccountClImpl.MakeShortValueCommaList();
                    AccountClaimLines = Report.LongTextSplit(TempStr, ((aCyveviaRowFrame[2].EndPosition + 1)), (aCyveviaRowFrame[3].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                    {
                      try
                      {
                        LineCount = System.Math.Max(System.Math.Max(NoteTextLines.Count, PostLines.Count), AccountClaimLines.Count);
                        int stop2 = (LineCount - 1);
                        for (int iterator2 = 0; iterator2 <= stop2; iterator2++)
                        {
                          j = iterator2;
                          // When a column has run out of lines, an empty string is still printed
                          // at that column's position, so every column gets a TextPrint call on
                          // every report line.
                          if (j < NoteTextLines.Count)
                          {
                            Report.TextPrint(NoteTextLines[j].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft, -1, null, true);
                          }
                          else
                          {
                            Report.TextPrint("", 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                          }
                          if (j < PostLines.Count)
                          {
                            Report.TextPrint(PostLines[j].JustGetText(), PostPos, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft, -1, null, true);
                          }
                          else
                          {
                            Report.TextPrint("", PostPos, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                          }
                          // The "X" for the special-risk toggle is printed only on the first
                          // report line of a grid row, and the boolean is read from the same
                          // one-based row i.
                          if ((j == 0) && (TMvUtil.GetGridCellBoolValue(GridModel, "inherentspecialrisk-toggel", i)))
                          {
                            Report.TextPrint("X", NotePos, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft, -1, null, true);
                          }
                          else
                          {
                            Report.TextPrint("", NotePos, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                          }
                          if (j < AccountClaimLines.Count)
                          {
                            Report.TextPrint(AccountClaimLines[j].JustGetText(), AccPos, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft, -1, null, true);
                          }
                          else
                          {
                            Report.TextPrint("", AccPos, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                          }
                          // From the second report line of a cell row on, the frame is changed to
                          // its continuation form before the row is emitted.
                          if (j > 0)
                          {
                            TAuditPrintout.SecondRowOfCellRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditMvPrintout.MetaTAuditMvPrintout), ref aCyveviaRowFrame, 4);
                          }
                          // NewRow is called only between the lines of one grid row. The row's
                          // last line is closed by the larger NewRow after the loop, after the
                          // frame may have been switched to a last-row variant.
                          if (j < (LineCount - 1))
                          {
                            Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
                          }
                        }
                        // Only the last printed grid row, rl+1, gets a last-row frame. The variant
                        // without a top line is chosen when the note or post column wrapped, and
                        // the account-claim line count plays no part in that choice.
                        if (i == rl + 1)
                        {
                          if (((NoteTextLines.Count > 1) || (PostLines.Count > 1)))
                          {
                            TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref aCyveviaRowFrame, 4);
                          }
                          else
                          {
                            TAuditPrintout.LastRowRowFrame(Self, ref aCyveviaRowFrame, 4);
                          }
                        }
                        // This closes the grid row with the larger spacing and the current frame.
                        // InitRowFrame then resets all four columns, so the continuation and
                        // last-row changes do not carry into the next row.
                        Report.NewRow(TRowSpacing.rsBigger, 14, aCyveviaRowFrame);
                        TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 4);
                        if (First)
                        {
                          First = false;
                        }
                      }
                      finally
                      {
                        // The three line lists are freed after every grid row, and the nil left
                        // behind keeps the outer finally from freeing them again.
                        FreeAndNilRef(ref NoteTextLines);
                        FreeAndNilRef(ref PostLines);
                        FreeAndNilRef(ref AccountClaimLines);
                      }
                    }
                  }
                }
              }
              finally
              {
                // These cleanups cover the case where an exception leaves the loop before the
                // per-row finally has run.
                FreeAndNilRef(ref aCyveviaRowFrame);
                FreeAndNilRef(ref NoteTextLines);
                FreeAndNilRef(ref PostLines);
              }
            }
            // These two End calls match the two AnythingInFieldsBegin calls made before the table.
            Report.AnythingInFieldsEnd();
            Report.NewRow(TRowSpacing.rsBigger, 23, null);
            // The control-risk text is a separate string model under the same base address, and it
            // is trimmed before the emptiness test.
            TempStr = SysUtils.Trim(((TStrMd) aStoreUnit.ModelManager.GetModelWithAddress(aBasicAddress + "/control-risk")).Value);
            if (TempStr != "")
            {
              Report.TextPrint(TempStrings.get_Strings(5), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
              Report.NewRow(TRowSpacing.rsSingle);
              Report.PrintMemo(TempStrings.get_Strings(6), TempStr);
            }
            Report.AnythingInFieldsEnd();
          }
        }
        finally
        {
          // The string list is freed in every case, including when the file did not load or had
          // too few lines.
          TempStrings.Free();
        }
      }
    }
    
    /// <summary>
    /// Prints a three-column table of the press, reason and behaviour cells of the grid at
    /// aGridAddress. The headline and headings are printed only when at least one row has text, and
    /// the table is left out entirely when every row is empty.
    /// </summary>
    [TMethodAttribute(4)]
    protected internal static void PrintRiskFactorsGrid(TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase Self, string aHeadline, string aGridAddress, TAuditMvPrintout Report)
    {
      // Initialize local variables
      int row = 0;
      int j = 0;
      TGridMd GridModel = default(TGridMd);
      TMemoLines PressLines = default(TMemoLines);
      TStringList TempStrings = default(TStringList);
      TCyveviaRowFrame aCyveviaRowFrame = default(TCyveviaRowFrame);
      TMemoLines ReasonLines = default(TMemoLines);
      TMemoLines BehaviourLines = default(TMemoLines);
      string TempStr = "";
      bool First = false;
      // NoPgBreakBeginDone tracks whether a no-page-break block is open, so that it is begun
      // before the headline and ended after the first printed row.
      bool NoPgBreakBeginDone = false;
      PressLines = null;
      ReasonLines = null;
      BehaviourLines = null;
      TempStrings = new TStringList();
      NoPgBreakBeginDone = false;
      try
      {
        // Unlike PrintRiskList, the method goes on with a file of any length, and the headings are
        // guarded by their own count check below.
        if (AuditPrint.Units.AuditPrint.FillStringListFromFile(TempStrings, "CompanyDescriptionCommon.txt"))
        {
          aCyveviaRowFrame = new TCyveviaRowFrame();
          try
          {
            GridModel = ((TGridMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(aGridAddress));
            TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 3);
            aCyveviaRowFrame[2].EndPosition = Report.GlueToRightMargin();
            // The width up to the right margin is split into thirds by integer division. With a
            // margin of 190 the column ends are 63, 126 and 190.
            aCyveviaRowFrame[0].EndPosition = (aCyveviaRowFrame[2].EndPosition / 3);
            // Shifting left by one doubles the first column end, which puts the second column end
            // at two thirds.
            aCyveviaRowFrame[1].EndPosition = (aCyveviaRowFrame[0].EndPosition << 1);
            // Every grid row from 1 to RowCount is visited, and rows without text are skipped
            // inside the loop rather than cut off in advance as in PrintRiskList.
            int stop1 = GridModel.RowCount();
            for (int iterator1 = 1; iterator1 <= stop1; iterator1++)
            {
              row = iterator1;
              TempStr = TMvUtil.GetGridCellStrValue(GridModel, "press", row);
              PressLines = Report.LongTextSplit(TempStr, 1, (aCyveviaRowFrame[0].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
              TempStr = TMvUtil.GetGridCellStrValue(GridModel, "reason", row);
              ReasonLines = Report.LongTextSplit(TempStr, ((aCyveviaRowFrame[0].EndPosition + 1)), (aCyveviaRowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
              TempStr = TMvUtil.GetGridCellStrValue(GridModel, "behaviour", row);
              BehaviourLines = Report.LongTextSplit(TempStr, ((aCyveviaRowFrame[1].EndPosition + 1)),((aCyveviaRowFrame[2].EndPosition - -(1))), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
              {
                try
                {
                  // A row whose three cells all split to no lines is skipped. Because continue is
                  // inside the try, the finally block still frees that row's three line lists.
                  if ((PressLines.IsEmpty()) && (ReasonLines.IsEmpty()) && (BehaviourLines.IsEmpty()))
                  {
                    // A skipped row prints nothing and does not move the report.
                    continue;
                  }
                  // In this method First is false until the headline has been printed, so the
                  // header block runs once, just before the first row that has text.
                  if (!First)
                  {
                    if (!(NoPgBreakBeginDone))
                    {
                      NoPgBreakBeginDone = true;
                      // The no-page-break block opens before the headline and closes after the
                      // first table row, so the headline, headings and first row are kept on one
                      // page.
                      Report.NoPgBreakBegin();
                    }
                    Report.TextPrint(aHeadline, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                    Report.NewRow(TRowSpacing.rsSingle);
                    if (TempStrings.Count > 9)
                    {
                      Report.TextPrint(TempStrings.get_Strings(7), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                      Report.TextPrint(TempStrings.get_Strings(8), ((aCyveviaRowFrame[0].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                      Report.TextPrint(TempStrings.get_Strings(9), ((aCyveviaRowFrame[1].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                    }
                    Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
                    First = true;
                  }
                  // The loop runs while any column still has a line at index j, so its number of
                  // passes is the largest of the three line counts.
                  for (j = 0; (j < PressLines.Count) || (j < ReasonLines.Count) || (j < BehaviourLines.Count); j++)
                  {
                    if (j < PressLines.Count)
                    {
                      Report.TextPrint(PressLines[j].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                    }
                    if (j < ReasonLines.Count)
                    {
                      Report.TextPrint(ReasonLines[j].JustGetText(), ((aCyveviaRowFrame[0].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                    }
                    if (j < BehaviourLines.Count)
                    {
                      Report.TextPrint(BehaviourLines[j].JustGetText(), ((aCyveviaRowFrame[1].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                    }
                    // From the second line of a cell row on, the frame is changed to its
                    // continuation form.
                    if (j > 0)
                    {
                      TAuditPrintout.SecondRowOfCellRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditMvPrintout.MetaTAuditMvPrintout), ref aCyveviaRowFrame, 3);
                    }
                    // A plain row break is made only when some column still has a line after j, so
                    // the last line of the row is closed by the larger NewRow below.
                    if (((j < (PressLines.Count - 1)) || (j < (ReasonLines.Count - 1)) || (j < (BehaviourLines.Count - 1))))
                    {
                      Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
                    }
                  }
                  // Only grid row RowCount gets a last-row frame. The variant without a top line
                  // is used when any of the three columns wrapped to more than one line.
                  if (row == GridModel.RowCount())
                  {
                    if (((PressLines.Count > 1) || (ReasonLines.Count > 1) || (BehaviourLines.Count > 1)))
                    {
                      TAuditPrintout.LastRowNoTopLineRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditMvPrintout.MetaTAuditMvPrintout), ref aCyveviaRowFrame, 3);
                    }
                    else
                    {
                      TAuditPrintout.LastRowRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditMvPrintout.MetaTAuditMvPrintout), ref aCyveviaRowFrame, 3);
                    }
                  }
                  // This closes the grid row with the larger spacing, and the frame is then reset
                  // for the next row.
                  Report.NewRow(TRowSpacing.rsBigger, 14, aCyveviaRowFrame);
                  TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 3);
                  // The block is ended only once. The flag is cleared and First stays true, so
                  // later rows do not reopen it.
                  if (NoPgBreakBeginDone)
                  {
                    Report.NoPgBreakEnd();
                    NoPgBreakBeginDone = false;
                  }
                }
                finally
                {
                  // These calls run after every row, skipped rows included, so no line list is
                  // carried into the next pass.
                  FreeAndNilRef(ref PressLines);
                  FreeAndNilRef(ref ReasonLines);
                  FreeAndNilRef(ref BehaviourLines);
                }
              }
            }
            // The extra gap after the table is added only when a headline was printed.
            if (First)
            {
              Report.NewRow(TRowSpacing.rsBigger, 14, null);
            }
          }
          finally
          {
            // The row frame is freed here even if building the table raised an exception.
            aCyveviaRowFrame.Free();
          }
        }
      }
      finally
      {
        TempStrings.Free();
      }
    }
    
    /// <summary>
    /// Prints a two-column table listing every risk of the inherent special risk type across the
    /// group-sorted form list. The table shows each risk's note and its post connections, and its
    /// headline and headings are always printed once the text file loads.
    /// </summary>
    [TMethodAttribute(4)]
    protected internal static void PrintRiskSpecialRiskToggelOnGrid(TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TAuditPrintout Report, string aHeadline, string aBasicAddress)
    {
      // Initialize local variables
      int row = 0;
      int RiskIdx = 0;
      int j = 0;
      TMemoLines PressLines = default(TMemoLines);
      TMemoLines PostLines = default(TMemoLines);
      RiskFrameUnit.TInherentRiskObj Risk = default(TInherentRiskObj);
      TStringList TempStrings = null;
      TCyveviaRowFrame aCyveviaRowFrame = null;
      bool FirstRow = false;
      // rows counts every risk visited, including risks with empty text, and is used after the
      // loop to tell whether the table got any body rows.
      int rows = 0;
      TempStrings = new TStringList();
      FirstRow = true;
      try
      {
        if (AuditPrint.Units.AuditPrint.FillStringListFromFile(TempStrings, "CompanyDescriptionCommon.txt"))
        {
          // The no-page-break block opens before the headline and is ended after the first risk
          // row or, when there are no risks, after the closing empty row.
          Report.NoPgBreakBegin();
          Report.TextPrint(aHeadline, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
          Report.NewRow(TRowSpacing.rsSingle);
          aCyveviaRowFrame = new TCyveviaRowFrame();
          try
          {
            TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 2);
            aCyveviaRowFrame[1].EndPosition = Report.GlueToRightMargin();
            // The two columns split the width up to the right margin in half by integer division.
            // For example, a margin of 190 gives column ends of 95 and 190.
            aCyveviaRowFrame[0].EndPosition = (aCyveviaRowFrame[1].EndPosition / 2);
            if (TempStrings.Count > 11)
            {
              Report.TextPrint(TempStrings.get_Strings(10), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
              Report.TextPrint(TempStrings.get_Strings(11), ((aCyveviaRowFrame[0].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
            }
            Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
            rows = 0;
            // The risk list is grouped by form: the outer loop walks the forms, and the inner loop
            // walks the risks within each form.
            RiskFrameUnit.IFormRiskList FormRiskList = TRisk_Frame.GetRisksByRiskTypeStrList(Report.AppStorageUnit, ReTypes.TRiskTypes.rtInherentSpecRisk, TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, Report.AppStorageUnit), "", true, "");
            {
              int stop2 = (FormRiskList.FormRiskCount - 1);
              for (int iterator2 = 0; iterator2 <= stop2; iterator2++)
              {
                row = iterator2;
                {
                  int stop3 = (FormRiskList[row].RiskCount - 1);
                  for (int iterator3 = 0; iterator3 <= stop3; iterator3++)
                  {
                    RiskIdx = iterator3;
                    // The counter is raised before the risk's text is checked, so a risk with
                    // empty fields still counts as a row.
                    rows = (rows + 1);
                    Risk = (TInherentRiskObj) FormRiskList[row][RiskIdx];
                    // An empty note or post text is given a new empty TMemoLines instead of being
                    // split, so the counts below are zero and nothing is printed for that column.
                    if (Risk.RiskNote != "")
                    {
                      PressLines = Report.LongTextSplit(Risk.RiskNote, 1, (aCyveviaRowFrame[0].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                    }
                    else
                    {
                      PressLines = new TMemoLines();
                    }
                    if (Risk.PostConnections != "")
                    {
                      PostLines = Report.LongTextSplit(Risk.PostConnections, ((aCyveviaRowFrame[0].EndPosition + 1)), (aCyveviaRowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                    }
                    else
                    {
                      PostLines = new TMemoLines();
                    }
                    {
                      try
                      {
                        // The number of report lines is the larger of the two line counts. When
                        // both are zero the loop does not run, but the row is still closed by the
                        // NewRow below.
                        for (j = 0; j < System.Math.Max(PressLines.Count, PostLines.Count); j++)
                        {
                          if (j < PressLines.Count)
                          {
                            Report.TextPrint(PressLines[j].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                          }
                          if (j < PostLines.Count)
                          {
                            Report.TextPrint(PostLines[j].JustGetText(), ((aCyveviaRowFrame[0].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                          }
                          // Lines after the first use the continuation frame. Unlike the grid
                          // methods, Self is passed here instead of the report's meta class.
                          if (j > 0)
                          {
                            TAuditPrintout.SecondRowOfCellRowFrame(Self, ref aCyveviaRowFrame, 2);
                          }
                          if (((j < (PressLines.Count - 1)) || (j < (PostLines.Count - 1))))
                          {
                            Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
                          }
                        }
                        // The last-row frame is applied to the last risk of each form, not just of
                        // the whole list, so every form's group of risks is closed in turn.
                        if (RiskIdx == FormRiskList[row].RiskCount - 1)
                        {
                          if (((PressLines.Count > 1) || (PostLines.Count > 1)))
                          {
                            TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref aCyveviaRowFrame, 2);
                          }
                          else
                          {
                            TAuditPrintout.LastRowRowFrame(Self, ref aCyveviaRowFrame, 2);
                          }
                        }
                        // This closes the risk row with the larger spacing, and the frame is then
                        // reset for the next risk.
                        Report.NewRow(TRowSpacing.rsBigger, 14, aCyveviaRowFrame);
                        TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 2);
                        // FirstRow makes sure NoPgBreakEnd is called once, after the first risk
                        // row has been printed.
                        if (FirstRow)
                        {
                          Report.NoPgBreakEnd();
                          FirstRow = false;
                        }
                      }
                      finally
                      {
                        FreeAndNilRef(ref PressLines);
                        FreeAndNilRef(ref PostLines);
                      }
                    }
                  }
                }
              }
            }
            // With no risks at all, an empty closing row with the last-row frame is printed under
            // the headings, and the still open no-page-break block is ended.
            if (rows == 0)
            {
              TAuditPrintout.LastRowRowFrame(Self, ref aCyveviaRowFrame, 2);
              Report.NewRow(TRowSpacing.rsBigger, 14, aCyveviaRowFrame);
              Report.NoPgBreakEnd();
            }
            // Three half rows leave space after the table in every case.
            Report.NewRow(TRowSpacing.rsHalf, null);
            Report.NewRow(TRowSpacing.rsHalf, null);
            Report.NewRow(TRowSpacing.rsHalf, null);
          }
          finally
          {
            aCyveviaRowFrame.Free();
            FreeAndNilRef(ref PressLines);
            FreeAndNilRef(ref PostLines);
          }
        }
      }
      finally
      {
        TempStrings.Free();
      }
    }
    
    /// <summary>
    /// Prints the notes of all control-type risks, taken from the same group-sorted form list, as
    /// plain full-width text with no table frame. Each form's caption comes before its risks'
    /// lines.
    /// </summary>
    [TMethodAttribute(4)]
    protected internal static void PrintControlRisk(TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string HeaderText, TAuditMvPrintout Report)
    {
      // Initialize local variables
      int k = 0;
      int i = 0;
      int LineIdx = 0;
      TFormRisks FormRisks = default(TFormRisks);
      // The risk list is built from the AppStorageUnit parameter here, while the other methods
      // take the storage unit from the report.
      RiskFrameUnit.IFormRiskList FormRiskList = TRisk_Frame.GetRisksByRiskTypeStrList(AppStorageUnit, ReTypes.TRiskTypes.rtControlRisk, TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit), "", true, "");
      // The section header is printed when there is at least one form in the list, whether or not
      // any note has text.
      if (FormRiskList.FormRiskCount > 0)
      {
        Report.TextPrint(HeaderText, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
        Report.NewRow(TRowSpacing.rsSingle);
        int stop3 = (FormRiskList.FormRiskCount - 1);
        for (int iterator3 = 0; iterator3 <= stop3; iterator3++)
        {
          k = iterator3;
          FormRisks = FormRiskList[k];
          int stop4 = (FormRisks.RiskCount - 1);
          for (int iterator4 = 0; iterator4 <= stop4; iterator4++)
          {
            i = iterator4;
            // Each entry is cast to TControlRiskObj, which assumes the list holds only
            // control-risk objects, as requested by the risk type above.
            RiskFrameUnit.TControlRiskObj Risk = (TControlRiskObj) FormRisks[i];
            {
              // A note is split across the whole line from position 1 up to the right margin, so
              // each risk takes as many report rows as it has split lines.
              TMemoLines aMemoSplitLines = Report.LongTextSplit(Risk.RiskNote, 1, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
              try
              {
                int stop5 = (aMemoSplitLines.Count - 1);
                for (int iterator5 = 0; iterator5 <= stop5; iterator5++)
                {
                  LineIdx = iterator5;
                  // The form caption is printed in bold just before the first line of the form's
                  // first risk. A first risk whose note splits into no lines brings no caption
                  // with it.
                  if ((i == 0) && (LineIdx == 0))
                  {
                    Report.TextPrint(FormRisks.Caption, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                    Report.NewRow(TRowSpacing.rsSingle);
                  }
                  Report.TextPrint(aMemoSplitLines[LineIdx].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                  Report.NewRow(TRowSpacing.rsSingle);
                }
              }
              finally
              {
                FreeAndNilRef(ref aMemoSplitLines);
              }
            }
          }
        }
        // A half-row gap follows the section only when the header was printed.
        Report.NewRow(TRowSpacing.rsHalf);
      }
    }
    
    /// <summary>
    /// Prints a four-column table of the description, planned, posts and account-claim cells of the
    /// grid at aGridAddress. The whole table depends on the first row's description cell.
    /// </summary>
    [TMethodAttribute(4)]
    protected internal static void PrintControlGrid(TPrintCompanyDescriptionBase.MetaTPrintCompanyDescriptionBase Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aHeadline, string aGridAddress, TAuditMvPrintout Report)
    {
      // Initialize local variables
      int i = 0;
      int j = 0;
      TGridMd GridModel = default(TGridMd);
      TStringList TempStrings = null;
      TCyveviaRowFrame aCyveviaRowFrame = null;
      TMemoLines DescrTextLines = null;
      TMemoLines PlannedLines = null;
      TMemoLines PostLines = null;
      TMemoLines AccountClaimLines = null;
      string TempStr = "";
      bool First = false;
      TempStrings = new TStringList();
      First = true;
      try
      {
        if (AuditPrint.Units.AuditPrint.FillStringListFromFile(TempStrings, "CompanyDescriptionCommon.txt"))
        {
          // The no-page-break block is opened before the first-row check. It is ended after the
          // first table row has been printed, or at once when the table is not printed.
          Report.NoPgBreakBegin();
          GridModel = ((TGridMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(aGridAddress));
          aCyveviaRowFrame = new TCyveviaRowFrame();
          // Only row 1's description decides whether anything is printed. Later rows are printed
          // whatever their content.
          TempStr = TMvUtil.GetGridCellStrValue(GridModel, "description-edit", 1);
          // An empty first description means no headline and no table, and the else branch closes
          // the no-page-break block that was already opened.
          if (TempStr != "")
          {
            Report.TextPrint(aHeadline, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
            Report.NewRow(TRowSpacing.rsSingle);
            aCyveviaRowFrame = new TCyveviaRowFrame();
            try
            {
              GridModel = ((TGridMd) ((TAuditStorageUnit) Report.AppStorageUnit).ModelManager.GetModelWithAddress(aGridAddress));
              TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 4);
              aCyveviaRowFrame[3].EndPosition = Report.GlueToRightMargin();
              // Column ends are set right to left from the margin. With a margin of 190 they are
              // 190, 157, 127 and 77, so the last three columns are 33, 30 and 50 units wide.
              aCyveviaRowFrame[2].EndPosition = (aCyveviaRowFrame[3].EndPosition - 33);
              aCyveviaRowFrame[1].EndPosition = (aCyveviaRowFrame[2].EndPosition - 30);
              aCyveviaRowFrame[0].EndPosition = (aCyveviaRowFrame[1].EndPosition - 50);
              // Headings use lines 12, 14, 15 and 16 of the text file. Line 13 is not used here,
              // and the headings are printed only when the file has more than sixteen lines.
              if (TempStrings.Count > 16)
              {
                Report.TextPrint(TempStrings.get_Strings(12), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                Report.TextPrint(TempStrings.get_Strings(14), ((aCyveviaRowFrame[0].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                Report.TextPrint(TempStrings.get_Strings(15), ((aCyveviaRowFrame[1].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
                Report.TextPrint(TempStrings.get_Strings(16), ((aCyveviaRowFrame[2].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), TTabAlignment.taLeft);
              }
              Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
              // Every grid row from 1 to RowCount is printed, including rows whose cells are all
              // empty.
              int stop4 = GridModel.RowCount();
              for (int iterator4 = 1; iterator4 <= stop4; iterator4++)
              {
                i = iterator4;
                // Unlike in PrintRiskList, the description, planned and posts texts are split
                // without trimming. Only the account-claim text is trimmed before it is parsed.
                TempStr = TMvUtil.GetGridCellStrValue(GridModel, "description-edit", i);
                DescrTextLines = Report.LongTextSplit(TempStr, 1, (aCyveviaRowFrame[0].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                TempStr = TMvUtil.GetGridCellStrValue(GridModel, "planned-edit", i);
                PlannedLines = Report.LongTextSplit(TempStr, ((aCyveviaRowFrame[0].EndPosition + 1)), (aCyveviaRowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                TempStr = TMvUtil.GetGridCellStrValue(GridModel, "posts-edit", i);
                PostLines = Report.LongTextSplit(TempStr, ((aCyveviaRowFrame[1].EndPosition + 1)), ((aCyveviaRowFrame[2].EndPosition - -(1))), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                // The account-claim text is turned into a short comma list through the connections
                // object before it is split to fit the last column.
                TempStr = SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "accountclaims-edit", i));
                AccountClaimConnectionUnit.IAccountClaimConnections AccountClImpl = new AccountClaimConnectionUnit.TAccountClaimConnections(Report.AppStorageUnit, TempStr);
                TempStr = AccountClImpl.MakeShortValueCommaList();
                AccountClaimLines = Report.LongTextSplit(TempStr, ((aCyveviaRowFrame[2].EndPosition + 1)), ((aCyveviaRowFrame[3].EndPosition - -(1))), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                {
                  try
                  {
                    // The row's line count is the largest of the four split counts. For example,
                    // counts of 2, 1, 4 and 1 give four report lines.
                    int stop5 = System.Math.Max(System.Math.Max(System.Math.Max(DescrTextLines.Count, PlannedLines.Count), PostLines.Count), AccountClaimLines.Count);
                    for (int iterator5 = 0; iterator5 < stop5; iterator5++)
                    {
                      j = iterator5;
                      if (j < DescrTextLines.Count)
                      {
                        Report.TextPrint(DescrTextLines[j].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                      }
                      if (j < PlannedLines.Count)
                      {
                        Report.TextPrint(PlannedLines[j].JustGetText(), ((aCyveviaRowFrame[0].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                      }
                      if (j < PostLines.Count)
                      {
                        Report.TextPrint(PostLines[j].JustGetText(), ((aCyveviaRowFrame[1].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                      }
                      if (j < AccountClaimLines.Count)
                      {
                        Report.TextPrint(AccountClaimLines[j].JustGetText(), ((aCyveviaRowFrame[2].EndPosition + 1)), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
                      }
                      if (j > 0)
                      {
                        TAuditPrintout.SecondRowOfCellRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditMvPrintout.MetaTAuditMvPrintout), ref aCyveviaRowFrame, 4);
                      }
                      // A plain row break is made only while some column still has a later line,
                      // and the last line is closed by the NewRow after the loop.
                      if (((j < (DescrTextLines.Count - 1)) || (j < (PlannedLines.Count - 1)) || (j < (PostLines.Count - 1)) || (j < (AccountClaimLines.Count - 1))))
                      {
                        Report.NewRow(TRowSpacing.rsSingle, aCyveviaRowFrame);
                      }
                    }
                    // Only grid row RowCount gets a last-row frame, and the variant without a top
                    // line is used when any of the four columns wrapped.
                    if (i == GridModel.RowCount())
                    {
                      if (((DescrTextLines.Count > 1) || (PlannedLines.Count > 1) || (PostLines.Count > 1) || (AccountClaimLines.Count > 1)))
                      {
                        TAuditPrintout.LastRowNoTopLineRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditMvPrintout.MetaTAuditMvPrintout), ref aCyveviaRowFrame, 4);
                      }
                      else
                      {
                        TAuditPrintout.LastRowRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditMvPrintout.MetaTAuditMvPrintout), ref aCyveviaRowFrame, 4);
                      }
                    }
                    // Rows here are closed with single spacing and a value of 14, while the other
                    // tables close their rows with rsBigger.
                    Report.NewRow(TRowSpacing.rsSingle, 14, aCyveviaRowFrame);
                    TAuditPrintout.InitRowFrame(Self, ref aCyveviaRowFrame, 4);
                    // First starts true in this method, so the no-page-break block opened at the
                    // start is ended after the first table row.
                    if (First)
                    {
                      Report.NoPgBreakEnd();
                      First = false;
                    }
                  }
                  finally
                  {
                    FreeAndNilRef(ref DescrTextLines);
                    FreeAndNilRef(ref PlannedLines);
                    FreeAndNilRef(ref PostLines);
                    FreeAndNilRef(ref AccountClaimLines);
                  }
                }
              }
              // Spacing is added after the table only on the path where the table was printed.
              Report.NewRow(TRowSpacing.rsSingle, 15, null);
            }
            finally
            {
              aCyveviaRowFrame.Free();
              FreeAndNilRef(ref DescrTextLines);
              FreeAndNilRef(ref PlannedLines);
              FreeAndNilRef(ref PostLines);
              FreeAndNilRef(ref AccountClaimLines);
            }
          }
          else
          {
            // This keeps NoPgBreakBegin and NoPgBreakEnd paired when the table is left out.
            Report.NoPgBreakEnd();
          }
        }
      }
      finally
      {
        TempStrings.Free();
      }
    }
    #endregion
    
    /// <summary>
    /// Returns the zero-based index of the last grid row whose trimmed "inherentrisknot-str" cell
    /// is non-empty, or -1 when there is none. PrintRiskList uses it as the upper bound of its row
    /// loop.
    /// </summary>
    private static int LastUsedRiskRow(TGridMd GridModel)
    {
      int result = 0;
      int RowIdx = 0;
      string TempStr = "";
      // -1 is the result for a grid with no rows or with every note blank, and it makes the
      // caller's loop from 1 to rl+1 run zero times.
      result = -1;
      {
        // The scan runs from the bottom up and stops at the first filled row. For example, in a
        // five-row grid where rows 1 and 3 have notes, RowIdx 2 is found first and returned.
        for (RowIdx = (GridModel.RowCount() - 1); RowIdx >= 0; RowIdx--)
        {
          // Grid cells are addressed from 1, so the zero-based RowIdx is shifted by one when
          // reading the cell.
          TempStr = SysUtils.Trim(TMvUtil.GetGridCellStrValue(GridModel, "inherentrisknot-str", (RowIdx + 1)));
          if (TempStr != "")
          {
            result = RowIdx;
            break;
          }
        }
      }
      return result;
    }
  }
}
