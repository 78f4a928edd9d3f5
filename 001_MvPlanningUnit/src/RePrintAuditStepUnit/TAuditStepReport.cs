    /*
     * Prints the audit steps of one post as a report, filtered by a printout option. Print builds
     * the report with the post name as its title and "P" plus the post as Ind, then sets the
     * options and post. It either previews the report once or prints it the requested number of
     * times. Body writes the option text as a subtitle and then lists the steps. If the post type
     * is sorted, it walks the sorted groups and prints a grey group header before the first step
     * that passes the filter. Otherwise it walks the step list in order and appends the post-type
     * text to each step header.
     */
    using System;
      using Borland.Delphi;
      using Borland.Vcl.Units;
      using MvModelUnit;
      using MvAuditStepModelsUnit;
      using ReportGeneratorManagerUnit;
      using ReportTypesUnit;
      using SelvoLia;
      using AuditPrintUnit = AuditPrint.Units.AuditPrint;
namespace RePrintAuditStepUnit {
  using AuditPrint;
  using CompDataUnit;

  [TUnitName("RePrintAuditStepUnit")]
  public partial class TAuditStepReport : TAuditMiniPrintout {
    internal string FPost;
    internal SelectAuditStepPrintoutOptionsFormUnit.TAuditStepPrintoutOptions FOptions;

    public TAuditStepReport(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Ind, string SignStr, string DateStr)
      : base(ReportName, AppStorageUnit, Ind, SignStr, DateStr) {
    }
    
    #region Methods
    public override void Body() {
      TextPrint(SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions.CnvPrintoutOptionsToString(SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions.ua.cay, FOptions), 5, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgHeader2), 0); NewRow(ReportTypesUnit.TRowSpacing.rsEmpty);
      {
        TPostMd AuditPostMd;
        TMd AuditStepListModel;
        TStepMd StepModel;
        int Cnt;
        int StepIdx;
        int SortIdx;
        bool Sort;
        TSortedStepsList StepList;
        // If no post model is found, only the subtitle is printed.
        AuditPostMd = TAuditStepHandler.FindAuditPostModel(AppStorageUnit, FPost, 1);
        if (AuditPostMd != null)
        {
          Sort = TAuditStepHandler.FindPostTypeModel(AppStorageUnit, FPost, 1).Sort;
          AuditStepListModel = TAuditStepHandler.FindAuditStepListModelUnderPost(AppStorageUnit, FPost, 1);
          // The else belongs to the inner if (Sort), so when the step list model is null neither
          // the sorted branch nor the unsorted branch runs.
          if (AuditStepListModel != null) if (Sort)
          {
            StepList = TAuditStepHandler.SortStepsUnderPostType(AppStorageUnit, FPost, 1);
            for (SortIdx = 0; SortIdx <= StepList.Count - 1; SortIdx++)
            {
              if (StepList[SortIdx].Count > 0)
              {
                // Cnt counts the printed steps within the current group. The header is therefore
                // drawn only before the first step that passes the filter, and a group where no
                // step passes gets no header at all.
                Cnt = 0;
                for (StepIdx = 0; StepIdx <= StepList[SortIdx].Count - 1; StepIdx++)
                {
                  StepModel = StepList[SortIdx][StepIdx];
                  if (WithFilter(AuditPostMd, StepModel))
                  {
                    // Each step is wrapped in NoPgBreakBegin and NoPgBreakEnd, and the group
                    // header is drawn inside the first step's bracket so that it is grouped with
                    // that step.
                    NoPgBreakBegin();
                    if (Cnt == 0) DrawHeader(StepList[SortIdx].PostTypeItem.Value);
                    DrawStep(AuditPostMd, StepModel, Sort, "");
                    NoPgBreakEnd();
                    Cnt++;
                  }
                }
              }
            }
          }
          else
          {
            for (StepIdx = 0; StepIdx <= AuditStepListModel.ModelCount() - 1; StepIdx++)
            {
              StepModel = (TStepMd)AuditStepListModel.GetModel(StepIdx);
              if (WithFilter(AuditPostMd, StepModel))
              {
                NoPgBreakBegin();
                // The unsorted listing has no group headers, so the post-type text for each step
                // is appended to that step's header instead.
                DrawStep(AuditPostMd, StepModel, Sort, TAuditStepHandler.GetPostTypeListText(AppStorageUnit, FPost, StepModel));
                NoPgBreakEnd();
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Prints one step: an "X" at position 0 when the step is shown on the workpaper, then the
    /// header at position 5, the step text as long text, the selection table, and finally an empty
    /// row.
    /// </summary>
    public void DrawStep(MvAuditStepModelsUnit.TPostMd AuditPostMd, MvAuditStepModelsUnit.TStepMd StepMd, bool Sort, string PostTypeStr) {
      if (StepMd.ShowOnWorkpaper(AuditPostMd)) {TextPrint("X", 0.0, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgFramlabel), 0);};
      TextPrint(StepMd.Header + " " + PostTypeStr, 5, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgFramlabel), 0); NewRow(ReportTypesUnit.TRowSpacing.rsNone);
      LongTextPrint(StepMd.Text, 5, 160, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), ReportTypesUnit.TRowSpacing.rsNone, 0);
      DrawSelection(StepMd);
      NewRow(ReportTypesUnit.TRowSpacing.rsEmpty);
    }
    /// <summary>
    /// Draws a group title. A frame with GrayBackground 10 is passed to the NewRow that ends the
    /// title's row, so that row gets the grey background. The frame is freed in finally.
    /// </summary>
    public void DrawHeader(string S) {
      TCyveviaRowFrame Frame = new TCyveviaRowFrame();
      try
      {
        Frame[0].GrayBackground = 10;
        NewRow(ReportTypesUnit.TRowSpacing.rsNone);
        TextPrint(S, 5, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgFramlabel), 0);
        NewRow(ReportTypesUnit.TRowSpacing.rsNone, Frame);
        NewRow(ReportTypesUnit.TRowSpacing.rsNone);
      }
      finally
      {
        Frame.Free();
      }
    }
    /// <summary>
    /// Prints a small table of the step's selections that have a period or an amount. The column
    /// headings are printed once, before the first such row, and nothing is printed when no
    /// selection qualifies.
    /// </summary>
    public void DrawSelection(MvAuditStepModelsUnit.TStepMd StepMd) {
      TWhen When;
      string WhenStr;
      int Idx;
      bool FirstTime = true;
      for (Idx = 0; Idx <= StepMd.WhenListCount() - 1; Idx++)
      {
        When = StepMd[Idx];
        // The period is trimmed but the amount is not, so an amount made only of spaces still
        // counts as set.
        if ((SysUtils.Trim(When.PeriodNumber) != "") || (When.Amount != ""))
        {
          if (FirstTime) 
          {
            NewRow(ReportTypesUnit.TRowSpacing.rsNone);
            TextPrint("Urval", 5, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
            TextPrint("Period/antal", 50, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
            TextPrint("Belopp/poster", 95, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
            NewRow(ReportTypesUnit.TRowSpacing.rsNone);FirstTime = false;
          } 
          // The label is looked up by the selection's WhenRef, and the period and amount columns
          // are printed only when they are non-empty.
          WhenStr = TAuditStepHandler.FindWhenRef(AppStorageUnit, StepMd[Idx].WhenRef, 1).Value;
          TextPrint(WhenStr, 5, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
          if (When.PeriodNumber != "") TextPrint(When.PeriodNumber, 50, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
          if (When.Amount != "") TextPrint("> " + When.Amount, 95, AuditPrintUnit.CnvFontAlias(ReportTypesUnit.TFontAlias.fgRowText), 0);
          NewRow(ReportTypesUnit.TRowSpacing.rsNone);
        };
      }
    }
    #endregion Methods

    #region Methods
    public static void Print(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Post, SelectAuditStepPrintoutOptionsFormUnit.TAuditStepPrintoutOptions Options, CyveviaSystemTypes.TReportBehaviour ReportBehaviour, int NoOfPrintOuts) {
      string PostName;
      TAuditStepReport AuditStepReport;
      IRendableReportData ReportData;
      int Idx;
      PostName = TAccountConnections.GetPostNameFromPost(AppStorageUnit, Post);
      // The sign and date are passed empty so the inherited header fills in the current user and
      // today's date.
      AuditStepReport = new TAuditStepReport(PostName, AppStorageUnit, "P" + Post, "", "");
      AuditStepReport.FOptions = Options;
      AuditStepReport.FPost = Post;
      ReportData = AuditStepReport;
      // A behaviour of zero previews the report once. Any other value prints NoOfPrintOuts copies,
      // and none if that count is zero or less.
      if (ReportData != null)
        if (ReportBehaviour == 0)
          TReportGeneratorManager.GetInstance().Preview(ReportData);
        else
          for (Idx = 0; Idx <= NoOfPrintOuts - 1; Idx++)
            TReportGeneratorManager.GetInstance().Print(ReportData, null);
    }
    /// <summary>
    /// Shows the options dialog and returns its result. Options is passed by ref so the caller
    /// receives the chosen value.
    /// </summary>
    public static bool SelectPrintout(ref SelectAuditStepPrintoutOptionsFormUnit.TAuditStepPrintoutOptions Options) {
      return SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions.ShowDlg(SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions.ua.cay, ref Options);
    }
    #endregion Methods

    #region Privates
    /// <summary>
    /// The result depends on the printout option. With aspoAllSteps every step passes. With option
    /// 0 a step passes if it is a template kept by the post's filter, or if it is forced to the
    /// workpaper. With aspoUnselectedSteps a step passes if Active is 0, or if it is a template
    /// that the filter does not keep. For example, a template step with KeepFilter false is
    /// excluded under option 0 but included under aspoUnselectedSteps.
    /// </summary>
    private bool WithFilter(TPostMd AuditPostMd, TStepMd StepModel) {
      bool KeepFilter = AuditPostMd.KeepAuditStepFilter(StepModel);
      return (FOptions == SelectAuditStepPrintoutOptionsFormUnit.TAuditStepPrintoutOptions.aspoAllSteps)
          || ((((StepModel.Active == TActiveStages.asTemplate) && KeepFilter) || (StepModel.Active == TActiveStages.asForcedToWorkpaper)) && (FOptions == 0))
          || (!((StepModel.Active != 0) && (StepModel.Active != TActiveStages.asTemplate || KeepFilter))
              && (FOptions == SelectAuditStepPrintoutOptionsFormUnit.TAuditStepPrintoutOptions.aspoUnselectedSteps));
    }
    #endregion Privates
  }
}
