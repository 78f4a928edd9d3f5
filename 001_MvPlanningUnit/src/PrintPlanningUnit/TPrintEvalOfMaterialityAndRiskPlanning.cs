/*
 * Prints a table of audit posts into an audit printout. Each row holds the post's period-end and
 * period-start sums, its materiality, a workpaper mark and its inherent, control and combined
 * risk, followed by a block of claim risks and evaluation texts. PrintNoPageBreakReportPart checks
 * that the form's model exists, prints the headline and calls PrintBodyContent, which forwards to
 * the static PrintBodyContentToReport. That method lays out an eight-column frame, prints the
 * column headings and sets IsPrintingTable so the Header override repeats them. Label texts come
 * from a string list read from a text file, either the static FPrintStrings shared across
 * instances or a local list freed once the body is printed.
 */
namespace PrintPlanningUnit
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using AccountUnit;
    using AccountRowModelCollectUnit;
    using AuditPrint;
    using AuditPrint.Units;
    using AuditStorageUnit;
    using BaseAppStorageUnit;
    using CompDataUnit;
    using FormatListUnit;
    using MemoTextSplitUnit;
    using CyveviaFormattingUnit;
    using SelvoLia;
    using MvAuditStepModelsUnit;
    using MvCompanyDescriptionUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using MvPlanningUnit;
    using MvUtilsUnit;
    using PostConnectionUnit;
    using RendableReportUnit;
    using ReportTypesUnit;
    using RiskFrameUnit;
    using ReTypes;
    using TAuditPrint = AuditPrint.Units.AuditPrint;
    using TSysUtils = Borland.Vcl.Units.SysUtils;
    using DelphiSystem = Borland.Delphi.Units.System;
    using EvalOfMaterialityAndRiskView = MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit.Units.MvPlanning_EvaluationOfMaterialityAndRisk_ViewUnit;

    /// <summary>
    /// The helper methods are static and take the instance as an explicit Self parameter, while the
    /// overrides below call them with this; the report being printed may be passed separately as
    /// Report.
    /// </summary>
    [TUnitNameAttribute("PrintPlanningUnit")]
    public class TPrintEvalOfMaterialityAndRiskPlanning : TAuditMvPrintout
    {
        internal const byte cPosIndentation = 20;
        /// <summary>
        /// Shared by all instances and reference-counted through FInstanceCount, so the list is
        /// freed only when the last instance is destroyed; when it is null, the body printer loads
        /// and frees its own copy instead.
        /// </summary>
        internal static TStringList FPrintStrings;
        /// <summary>
        /// Incremented in the constructor and decremented once per instance in Destroy; the guard
        /// there keeps a second Destroy call from decrementing it again.
        /// </summary>
        private static int FInstanceCount;

        [TMethodAttribute(4u)]
        internal static void PrintBodyContentToReport(TPrintEvalOfMaterialityAndRiskPlanning Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TPostMd post;
            int cellIndex;
            TCyveviaRowFrame rowFrame;
            int postIndex;
            TMd postList;
            double periodEndSum;
            double periodStartSum;
            int claimIndex;
            int compareIndex;
            int evalClaimIndex;
            int lineIndex;
            ISortedFormMdGroupList formGroupList;
            TAccountClaimList claims;
            string postTypeItemRef;
            TShortStrMd postTypeItem;
            TMemoLines lines;
            object linesObject;
            TCyveviaRowFrame claimFrame;
            bool grayRow;
            bool claimHeaderPrinted;
            bool evaluationHeaderPrinted;
            bool claimEvaluationHeaderPrinted;
            string postInherentRisk;
            string postControlRisk;
            bool claimRiskDiffers;
            bool hideRowsWithoutBalance;
            TStringList printStrings;
            TFormatFloat formatFloat;
            TMd accountGridModel;
            TMd hideSetting;
            TMateriality materiality;

            // The model manager is used further down to read the hide-without-balance setting by
            // absolute address.
            TAuditStorageUnit storageUnit = (TAuditStorageUnit)TMvUtil.GetAppStorageUnitFromModel(MvFormItemMd);
            TModelManager modelManager = storageUnit.ModelManager;
            // The formatter is built with the zero-shown, thousands-without-decimals and
            // space-separator options, and it is freed in the outer finally together with the row
            // frame.
            formatFloat = new TFormatFloat(TShowZero.szOn, TShowThousandOptions.stoOnNoDecimals, "", false, TDecimalSeparator.dsRightAlway, 0, 0, TFormatFloat.TThousandSep.tsSpace);
            // Uses the shared list when one is loaded; otherwise it reads a private list, which
            // the check after the outer finally frees again.
            if (FPrintStrings != null)
            {
                printStrings = FPrintStrings;
            }
            else
            {
                // The boolean result of the read is ignored, so the list may hold fewer lines than
                // expected; the body checks Count before using indexes 9, 10 and 16.
                ReadPrintStrings(Self, out printStrings);
            }

            rowFrame = new TCyveviaRowFrame();
            try
            {
                // The frame and the headings must be ready before IsPrintingTable is set, because
                // from then on each Header call reprints the headings.
                InitTableFrameNoPageBreak(Self, rowFrame, Report);
                PrintTableHeaderNoPageBreak(Self, Report, printStrings);
                Report.IsPrintingTable = true;

                formGroupList = TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, Report.AppStorageUnit);
                postList = TAuditStepHandler.FindAuditPostList(Report.AppStorageUnit, 1);
                // The post list comes from the same storage unit as the grouped form list fetched
                // just above, which is used later for the workpaper check.
                for (postIndex = 0; postIndex < postList.ModelCount(); postIndex++)
                {
                    // Each post's output sits between this NoPgBreakBegin and the NoPgBreakEnd in
                    // the finally, so the pair stays balanced even if printing a row throws.
                    Report.NoPgBreakBegin();
                    try
                    {
                        // These flags are reset for every post, so each header inside a post's
                        // claim block prints at most once for that post.
                        evaluationHeaderPrinted = false;
                        claimEvaluationHeaderPrinted = false;
                        claimRiskDiffers = false;
                        post = (TPostMd)postList.GetModel(postIndex);
                        materiality = post.Materiality;
                        // When ShowEssentialPost is set, only posts with high materiality are
                        // printed; when it is clear, every post passes.
                        if (materiality == TMateriality.mtHigh && EvalOfMaterialityAndRiskView.ShowEssentialPost || !EvalOfMaterialityAndRiskView.ShowEssentialPost)
                        {
                            // Clears any gray shading left in the eight cells before this post's
                            // main row is printed.
                            for (cellIndex = 0; cellIndex < 8; cellIndex++)
                            {
                                rowFrame[cellIndex].GrayBackground = 0;
                            }

                            accountGridModel = TAccountRowModelCollect.CreateAccountGridModel(TAccountRowModelCollect.hx.bpd, Report.AppStorageUnit, GetPostAccountTypeSet(Report, post.Id), post.Id);
                            // Each sum is rounded to a whole number with the default to-even
                            // midpoint rule, so 1234.5 gives 1234 and 1235.5 gives 1236; a value
                            // outside the long range throws OverflowException because the cast is
                            // checked.
                            periodEndSum = checked((long)System.Math.Round(((TFloatMd)accountGridModel.GetModelWithAddress("periodendsum-floatedit")).Value));
                            periodStartSum = checked((long)System.Math.Round(((TFloatMd)accountGridModel.GetModelWithAddress("periodstartsum-floatedit")).Value));
                            // The setting is read by an absolute address of the form
                            // /root/years[1]/planning/<form id>/hide-posts-without-balance, in the
                            // first year node.
                            hideSetting = modelManager.GetModelWithAddress("/root/years[1]/planning/" + TMvEvalOfMaterialityAndRiskPlanningModel.rn.byl.HardCodedFormId() + "/" + "hide-posts-without-balance");
                            hideRowsWithoutBalance = hideSetting.ValueAsBoolean();
                            // The setting is copied into the view's static property, and the
                            // condition below reads that property back.
                            EvalOfMaterialityAndRiskView.HideRowsWithoutBalance = hideRowsWithoutBalance;
                            // With hiding switched on, a post whose end and start sums are both 0
                            // is skipped; with hiding off, every post is printed. A skipped post
                            // still gets the spacing row after this block.
                            if ((periodEndSum != 0d || periodStartSum != 0d) && EvalOfMaterialityAndRiskView.HideRowsWithoutBalance || !EvalOfMaterialityAndRiskView.HideRowsWithoutBalance)
                            {
                                // The post's visual number and name are printed at position 1,
                                // with the end of column 0 minus 2 passed as the last argument.
                                Report.TextPrint(TAccountConnections.GetVisualPostAndName(Report.AppStorageUnit, post.Id), 1d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted, rowFrame[0].EndPosition - 2);
                                // The sums are right-aligned one unit inside the ends of columns 1
                                // and 2, the same anchor the headings use for those columns.
                                Report.NumberPrint(periodEndSum, rowFrame[1].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taRightAdjusted, formatFloat);
                                Report.NumberPrint(periodStartSum, rowFrame[2].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taRightAdjusted, formatFloat);
                                Report.TextPrint(TPostMd.MaterialityToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, post.Materiality, false), rowFrame[2].EndPosition + 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                // The mark goes 10 units past the start of column 4. A space is
                                // printed when there is no workpaper.
                                if (TRisk_Frame.HasWorkpaperInherentSpecRisk(formGroupList, post.Id))
                                {
                                    Report.TextPrint("X", rowFrame[3].EndPosition + 1 + 10, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                }
                                else
                                {
                                    Report.TextPrint(" ", rowFrame[3].EndPosition + 1 + 10, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                }

                                // These strings are kept so that each claim's risk text can be
                                // compared with the post's own risk text further down.
                                postInherentRisk = TPostMd.InherentRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, post.InherentRisk, false);
                                postControlRisk = TPostMd.ControlRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, post.ControlRisk, false);
                                Report.TextPrint(TPostMd.InherentRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, post.InherentRisk, false), rowFrame[4].EndPosition + 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                Report.TextPrint(TPostMd.ControlRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, post.ControlRisk, false), rowFrame[5].EndPosition + 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                Report.TextPrint(TPostMd.CombinedRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, post.CombinedRisk, false), rowFrame[6].EndPosition + 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                // This ends the post's main row. The claims block below starts on
                                // the next line.
                                Report.NewRow(TRowSpacing.rsSingle, rowFrame);
                                claims = post.AccountClaimList;
                                // The claim frame is built only when the post has claims or a
                                // non-empty evaluation text; otherwise nothing follows the main
                                // row.
                                if (claims.Count > 0 || !String.IsNullOrEmpty(post.EvaluationText))
                                {
                                    claimFrame = new TCyveviaRowFrame();
                                    try
                                    {
                                        // The claim frame has two columns: a label margin ending
                                        // at 20 and a text column that reaches the right margin.
                                        claimFrame.Columns = 2;
                                        claimFrame[0].EndPosition = 20;
                                        claimFrame[1].EndPosition = Report.GlueToRightMargin();
                                        // Shading alternates between printed claim rows, starting
                                        // with gray; claims that are skipped do not flip it.
                                        grayRow = true;
                                        claimHeaderPrinted = false;
                                        for (claimIndex = 0; claimIndex < claims.Count; claimIndex++)
                                        {
                                            // A claim is considered only when its inherent or its
                                            // control risk converts to a non-empty string.
                                            if (0 != String.CompareOrdinal(TPostMd.InherentRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, claims[claimIndex].InherentRisk, false), "") || String.CompareOrdinal(TPostMd.ControlRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, claims[claimIndex].ControlRisk, false), "") != 0)
                                            {
                                                // The inner loop compares the post's risks with
                                                // every claim, not just the current one. Once any
                                                // claim differs, claimRiskDiffers stays true for the
                                                // rest of this post, so every claim with a risk
                                                // string is then printed.
                                                for (compareIndex = 0; compareIndex < claims.Count; compareIndex++)
                                                {
                                                    if (0 != String.CompareOrdinal(postInherentRisk, TPostMd.InherentRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, claims[compareIndex].InherentRisk, false)) || String.CompareOrdinal(postControlRisk, TPostMd.ControlRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, claims[compareIndex].ControlRisk, false)) != 0)
                                                    {
                                                        claimRiskDiffers = true;
                                                    }
                                                }

                                                if (claimRiskDiffers)
                                                {
                                                    if (!claimHeaderPrinted)
                                                    {
                                                        if (printStrings.Count > 10)
                                                        {
                                                            Report.TextPrint(printStrings.get_Strings(10), 20d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), TTabAlignment.taLeftAdjusted);
                                                        }

                                                        Report.NewRow(TRowSpacing.rsSingle, rowFrame);
                                                        claimHeaderPrinted = true;
                                                    }

                                                    if (grayRow)
                                                    {
                                                        // A value of 5 shades the claim's text column and 0
                                                        // clears it; this gives gray, plain, gray for three
                                                        // printed claims.
                                                        claimFrame[1].GrayBackground = 5;
                                                    }
                                                    else
                                                    {
                                                        claimFrame[1].GrayBackground = 0;
                                                    }

                                                    postTypeItemRef = claims[claimIndex].PostTypeItemRef;
                                                    // The claim's label is the Value of the post type
                                                    // item found through the claim's reference.
                                                    postTypeItem = TAuditStepHandler.FindPostTypeItemModel(Report.AppStorageUnit, post, postTypeItemRef, 1);
                                                    // This nested no-break pair keeps the claim's label
                                                    // and its two risk texts together inside the post's
                                                    // outer pair.
                                                    Report.NoPgBreakBegin();
                                                    Report.TextPrint(postTypeItem.Value, 20d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                                    Report.TextPrint(TPostMd.InherentRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, claims[claimIndex].InherentRisk, false), rowFrame[4].EndPosition + 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                                    Report.TextPrint(TPostMd.ControlRiskToStr(DelphiSystem.GetMetaFromObject(post) as TPostMd.MetaTPostMd, claims[claimIndex].ControlRisk, false), rowFrame[5].EndPosition + 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                                    Report.NoPgBreakEnd();
                                                    // Claim rows advance by half a line using the
                                                    // two-column claim frame.
                                                    Report.NewRow(TRowSpacing.rs__0_5Line, claimFrame);
                                                    grayRow = !grayRow;
                                                }
                                            }
                                        }

                                        // The item's evaluation text is wrapped from 20 to 170,
                                        // while claim texts below use 140. It is printed for items
                                        // that have claims or an evaluation text, because it sits
                                        // inside the claims block.
                                        lines = Report.LongTextSplit(post.EvaluationText, 20d, 170d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                                        try
                                        {
                                            if (!lines.IsEmpty())
                                            {
                                                if (printStrings.Count > 9 && !evaluationHeaderPrinted)
                                                {
                                                    Report.NewRow(TRowSpacing.rsSingle);
                                                    Report.TextPrint(printStrings.get_Strings(9), 20d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), TTabAlignment.taLeftAdjusted);
                                                    evaluationHeaderPrinted = true;
                                                    Report.NewRow(TRowSpacing.rsSingle);
                                                }

                                                // Each wrapped line gets its own row in the claim
                                                // frame.
                                                for (lineIndex = 0; lineIndex < lines.Count; lineIndex++)
                                                {
                                                    Report.TextPrint(lines[lineIndex].JustGetText(), 20d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                                    Report.NewRow(TRowSpacing.rsSingle, claimFrame);
                                                }
                                            }
                                        }
                                        finally
                                        {
                                            // FreeAndNil takes a ref object, so the lines are
                                            // passed through an object variable and the nulled
                                            // result is copied back.
                                            linesObject = lines;
                                            TSysUtils.FreeAndNil(ref linesObject);
                                            lines = linesObject as TMemoLines;
                                        }

                                        // Each claim's evaluation text is wrapped separately;
                                        // claims whose text wraps to no lines print nothing.
                                        for (evalClaimIndex = 0; evalClaimIndex < claims.Count; evalClaimIndex++)
                                        {
                                            lines = Report.LongTextSplit(claims[evalClaimIndex].EvaluationText, 20d, 140d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), false);
                                            try
                                            {
                                                if (!lines.IsEmpty())
                                                {
                                                    if (printStrings.Count > 16 && !claimEvaluationHeaderPrinted)
                                                    {
                                                        Report.NewRow(TRowSpacing.rs__0_5Line, null);
                                                        Report.TextPrint(printStrings.get_Strings(16), 20d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), TTabAlignment.taLeftAdjusted);
                                                        claimEvaluationHeaderPrinted = true;
                                                        Report.NewRow(TRowSpacing.rs__0_5Line, null);
                                                    }

                                                    for (lineIndex = 0; lineIndex < lines.Count; lineIndex++)
                                                    {
                                                        Report.TextPrint(lines[lineIndex].JustGetText(), 20d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faNormal), TTabAlignment.taLeftAdjusted);
                                                        Report.NewRow(TRowSpacing.rsSingle, claimFrame);
                                                    }
                                                }
                                            }
                                            finally
                                            {
                                                linesObject = lines;
                                                TSysUtils.FreeAndNil(ref linesObject);
                                                lines = linesObject as TMemoLines;
                                            }
                                        }
                                    }
                                    finally
                                    {
                                        claimFrame.Free();
                                        // Runs in the finally, so the flag is cleared even if
                                        // printing the claims block fails.
                                        evaluationHeaderPrinted = false;
                                    }
                                }
                            }
                        }

                        // This spacing row runs for every post, including posts filtered out by
                        // materiality or balance, because it sits outside both filters.
                        Report.NewRow(TRowSpacing.rs__2_5_Lines, 6, rowFrame);
                    }
                    finally
                    {
                        Report.NoPgBreakEnd();
                    }
                }

                // Adds closing space after the last post.
                Report.NewRow(TRowSpacing.rs__2_5_Lines, 6);
            }
            finally
            {
                rowFrame.Free();
                formatFloat.Free();
            }

            // Only a list read locally at the start is freed here; the shared FPrintStrings is
            // owned through the instance count.
            if (FPrintStrings == null)
            {
                printStrings.Free();
            }
        }

        [TMethodAttribute(4u)]
        internal static bool ReadPrintStrings(TPrintEvalOfMaterialityAndRiskPlanning Self, out TStringList StringList)
        {
            // The list is always created, even if filling it fails, and the caller owns it and
            // must free it.
            StringList = new TStringList();

            // Returns the fill result, which callers may ignore.
            return TAuditPrint.FillStringListFromFile(StringList, "EvalOfMaterialityAndRiskPlanning.txt");
        }

        [TMethodAttribute(4u)]
        internal static void InitTableFrameNoPageBreak(TPrintEvalOfMaterialityAndRiskPlanning Self, TCyveviaRowFrame RowFrame, TAuditMvPrintout Report)
        {
            // The eight columns are: post name, end sum, start sum, materiality, workpaper mark,
            // inherent risk, control risk and combined risk.
            RowFrame.Columns = 8;
            for (int cellIndex = 0; cellIndex < 8; cellIndex++)
            {
                RowFrame[cellIndex].GrayBackground = 0;
            }

            // Column 7 is first set to the right margin so that one eighth of the span from column
            // 0's current end to that margin can serve as a base width.
            RowFrame[7].EndPosition = Report.GlueToRightMargin();
            // Integer division drops the remainder. For example, a span of 190 gives a width of
            // 23.
            int columnWidth = (RowFrame[7].EndPosition - RowFrame[0].EndPosition) / 8;
            // With a width of 23, the ends come out as 53, 76, 99, 117, 140, 157, 177 and 196. The
            // offsets of 30, -5, -6, -3 and -4 widen the name column and narrow later ones.
            RowFrame[0].EndPosition = columnWidth + 30;
            RowFrame[1].EndPosition = RowFrame[0].EndPosition + columnWidth;
            RowFrame[2].EndPosition = RowFrame[1].EndPosition + columnWidth;
            RowFrame[3].EndPosition = RowFrame[2].EndPosition + columnWidth - 5;
            RowFrame[4].EndPosition = RowFrame[3].EndPosition + columnWidth;
            RowFrame[5].EndPosition = RowFrame[4].EndPosition + columnWidth - 6;
            RowFrame[6].EndPosition = RowFrame[5].EndPosition + columnWidth - 3;
            RowFrame[7].EndPosition = RowFrame[6].EndPosition + columnWidth - 4;
        }

        [TMethodAttribute(4u)]
        internal static void PrintTableHeaderNoPageBreak(TPrintEvalOfMaterialityAndRiskPlanning Self, TAuditMvPrintout Report, TStringList PrintStrings)
        {
            int column;
            int row;
            int rowCount;
            TMemoLines lines;
            object linesObject;
            TCyveviaRowFrame rowFrame = new TCyveviaRowFrame();
            try
            {
                InitTableFrameNoPageBreak(Self, rowFrame, Report);
                // Clears shading so the heading rows print without gray cells.
                for (column = 0; column < 8; column++)
                {
                    rowFrame[column].GrayBackground = 0;
                }

                lines = Report.LongTextSplit(PrintStrings.get_Strings(16), 1d, rowFrame[0].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), false);
                // The heading block is at least two rows high, even if every heading fits on one
                // line.
                rowCount = 2;
                linesObject = lines;
                TSysUtils.FreeAndNil(ref linesObject);
                lines = linesObject as TMemoLines;
                for (column = 1; column < 8; column++)
                {
                    lines = Report.LongTextSplit(PrintStrings.get_Strings(column + 16), rowFrame[column - 1].EndPosition + 1, rowFrame[column].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), false);
                    try
                    {
                        if (rowCount < lines.Count)
                            rowCount = lines.Count;
                    }
                    finally
                    {
                        linesObject = lines;
                        TSysUtils.FreeAndNil(ref linesObject);
                        lines = linesObject as TMemoLines;
                    }
                }

                // Every heading is wrapped again for each row. Only line number row is printed,
                // and columns that have run out of lines get an empty string.
                for (row = 0; row < rowCount; row++)
                {
                    for (column = 0; column < 8; column++)
                    {
                        if (column == 0)
                            lines = Report.LongTextSplit(PrintStrings.get_Strings(column + 16), 1d, rowFrame[column].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), false);
                        else
                            lines = Report.LongTextSplit(PrintStrings.get_Strings(column + 16), rowFrame[column - 1].EndPosition + 1, rowFrame[column].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), false);
                        try
                        {
                            if (lines.Count > row)
                            {
                                // Column 0 is left-aligned at 1, columns 1 and 2 are right-aligned
                                // to match the sums below them, and the rest are left-aligned one
                                // unit after the previous column's end.
                                if (column == 0)
                                    Report.TextPrint(lines[row].JustGetText(), 1d, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), TTabAlignment.taLeftAdjusted);
                                else if (column < 3)
                                    Report.TextPrint(lines[row].JustGetText(), rowFrame[column].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), TTabAlignment.taRightAdjusted);
                                else
                                    Report.TextPrint(lines[row].JustGetText(), rowFrame[column - 1].EndPosition + 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), TTabAlignment.taLeftAdjusted);
                            }
                            else
                                Report.TextPrint("", rowFrame[column].EndPosition - 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.faHeader), TTabAlignment.taRightAdjusted);
                        }
                        finally
                        {
                            linesObject = lines;
                            TSysUtils.FreeAndNil(ref linesObject);
                            lines = linesObject as TMemoLines;
                        }
                    }

                    // Each heading row is closed with the full eight-column frame.
                    Report.NewRow(TRowSpacing.rsSingle, rowFrame);
                }
            }
            finally
            {
                rowFrame.Free();
            }
        }

        public TPrintEvalOfMaterialityAndRiskPlanning(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName
        , 
        AppStorageUnit, MvFormItemMd, FormAddress)
        {
            // Each new instance loads a fresh list into the shared static field and is counted, so
            // Destroy can free the list when the count reaches zero.
            ReadPrintStrings(this, out FPrintStrings);
            FInstanceCount++;
        }

        public override void Destroy()
        {
            // Disposed_ makes Destroy run only once, so the count and the shared list are handled
            // once per instance.
            if (!this.Disposed_)
            {
                FInstanceCount--;
                if (FInstanceCount == 0)
                    FPrintStrings.Free();
                base.Destroy();
                this.Disposed_ = true;
            }
        }

        public override void Header(int aPage)
        {
            base.Header(aPage);
            // The column headings are repeated only while the table is being printed, using the
            // shared print strings.
            if (IsPrintingTable)
                PrintTableHeaderNoPageBreak(this, this, FPrintStrings);
        }

        /// <summary>
        /// The static method is given the same object as Self, and the caller's Report is passed on
        /// unchanged.
        /// </summary>
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) => PrintBodyContentToReport(this, BasicAddress, MvFormItemMd, Report);

        public override void PrintNoPageBreakReportPart(TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            // Clearing the shared field makes the body printer read and free its own copy of the
            // print strings for this call.
            FPrintStrings = null;

            // Nothing is printed, not even the headline, when no model exists at the form's
            // address.
            TMd mvModel = Report.MM.GetModelWithAddress(MvFormItemMd.GetMvAddress());
            if (mvModel != null)
            {
                Report.PrintHeadline(MvFormItemMd.Caption, MvFormItemMd);
                Report.NewRow(TRowSpacing.rsSingle);

                PrintBodyContent(MvFormItemMd.GetMvAddress(), MvFormItemMd, Report);
            }
        }

        private static TPostAccountTypeSet GetPostAccountTypeSet(TAuditMvPrintout Report, string PostId)
        {
            // Starts as the empty set and stays empty when the post's account type is neither
            // balance nor income.
            TPostAccountTypeSet accountTypes = 0;
            if (TAccountManager.GetPostAccountType(TAccountManager.hp.bov, Report.AppStorageUnit, PostId) == TPostAccountType.pacBalance)
                accountTypes = TPostAccountTypeSet.pacBalance;
            else if (TAccountManager.GetPostAccountType(TAccountManager.hp.bov, Report.AppStorageUnit, PostId) == TPostAccountType.pacIncome)
                accountTypes = TPostAccountTypeSet.pacIncome;
            return accountTypes;
        }
    }
}
