/*
 * Prints the body of one work-paper form into an audit printout. PrintBodyContent hands off to the
 * static PrintBodyContentToReport, which prints nothing unless the work-paper model reports data.
 * It then loads captions from WorkPapers.txt into a string list that is read by position. In
 * order, it prints an optional account compilation table, a materiality and risk block, the
 * inherent risks, the evaluation text, the work program steps, the intermediate goal table, the
 * conclusion and summary memos, and finally the attachment list. The helper methods share the
 * caption list and the Report object, and each guards its caption reads with a Count check. Each
 * helper creates and frees its own row frames, number formats and models, and lays out columns
 * through TCyveviaRowFrame end positions.
 */
namespace RePrintWorkPaperUnit {
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using CompDataUnit;
    using MemoTextSplitUnit;
    using AuditPrint;
    using MvModelUnit;
    using MvWorkPaperUnit;
    using MvNavigationTreeUnit;
    using MvUtilsUnit;
    using ReportTypesUnit;
    using MvAuditStepModelsUnit;
    using MvCompanyDescriptionUnit;
    using ReTypes;
    using MvErrorOnPostUnit;
    using FormatListUnit;
    using RiskFrameUnit;
    using CyveviaFormattingUnit;
    using BaseAppStorageUnit;
    using AccountRowModelCollectUnit;
    using AuditStorageUnit;
    using BasicFunctionsUnit;
    using SelvoLia;
    using CYVEVIASettingsUnit;
    using TAuditPrint = AuditPrint.Units.AuditPrint;
    
    
    /// <summary>
    /// Work-paper printout whose only instance behaviour is the PrintBodyContent override; all
    /// layout work happens in the static helpers below.
    /// </summary>
    [TUnitNameAttribute("RePrintWorkPaperUnit")]
    public class TPrintWorkPaper : TAuditMvPrintout {
        
        internal TModelManager FAccountEndlessModelManager;
        
        [TMethodAttribute(4)]
        internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TMvWorkPaperKind TheKind;
            string FormId;
            TMvWorkPaperModel WorkPaperDoc;
            int S;
            TStringList LStringList;
            IFormRiskList RiskObjList;
            TRiskObj RiskObj;
            TInherentRiskObj InherentRiskObj;
            string TempStr;
            bool NoPrint;
            int E;
            TPostMd PostMd;
            FormId = MvFormItemMd.FormId;
            // The post model may be null; the materiality block and the evaluation text below both
            // check for that before they read it.
            PostMd = TAuditStepHandler.FindAuditPostModel(Report.AppStorageUnit, FormId, 1);
            WorkPaperDoc = ((TMvWorkPaperModel)(MvFormItemMd.GetAuditFormMd()));
            TheKind = WorkPaperDoc.Kind;
            if (WorkPaperDoc.GetHasData(Report.AppStorageUnit)) {
                LStringList = new TStringList();
                try {
                    // Captions come from a text file and are addressed by fixed indexes, so every
                    // read below is guarded by a Count check that covers the highest index it
                    // uses. If the file has fewer lines, that section's labels are skipped instead
                    // of raising an error.
                    TAuditPrint.FillStringListFromFile(LStringList, "WorkPapers.txt");
                    // The account compilation table is printed only for the default kind or pkRR,
                    // and only when GetAccountSpec is false.
                    if (((TheKind == default(TMvWorkPaperKind)) 
                                || (TheKind == TMvWorkPaperKind.pkRR)) 
                                && !RePaths.Units.RePaths.GetAccountSpec()) {
                        AccountCompilation(((TMvWorkPaperModel)(MvFormItemMd.GetAuditFormMd())), LStringList, Report, BasicAddress);
                    }
                    // The same GetAccountSpec flag also suppresses the materiality and risk
                    // summary block.
                    if (!RePaths.Units.RePaths.GetAccountSpec()) {
                        if ((LStringList.Count > 5)) {
                            Report.TextPrint(LStringList[5], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHeader1Grayscale));
                        }
                        Report.NewRow(TRowSpacing.rsNormal);
                        // The guard checks Count > 37 because this block uses captions 6 to 9 and
                        // caption 37; a list with, say, 20 lines skips the whole block even though
                        // indexes 6 to 9 exist.
                        if (((LStringList.Count > 37) 
                                    && (PostMd != null))) {
                            Report.TextPrint(LStringList[6], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            // Labels sit at position 0 and their values at position 50, so each
                            // pair shares one row before NewRow.
                            Report.TextPrint(TPostMd.MaterialityToStr(TPostMd.hl.bor, PostMd.Materiality, false), 50, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            Report.NewRow(TRowSpacing.rsNormal);
                            Report.TextPrint(LStringList[7], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            Report.TextPrint(TPostMd.InherentRiskToStr(TPostMd.hl.bor, PostMd.InherentRisk, false), 50, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            Report.NewRow(TRowSpacing.rsNormal);
                            Report.TextPrint(LStringList[8], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            Report.TextPrint(TPostMd.ControlRiskToStr(TPostMd.hl.bor, PostMd.ControlRisk, false), 50, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            Report.NewRow(TRowSpacing.rsNormal);
                            Report.TextPrint(LStringList[37], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            // The form id used for the special-risk lookup goes through
                            // ConvertPostToCU only when the active storage unit's LocalLanguage
                            // equals "NOR" (case-insensitive); otherwise the raw FormId is used.
                            TempStr = StrUtils.IfThen(SysUtils.AnsiSameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.ActiveStorageUnit.LocalLanguage, "NOR"), TBasicFunction.ConvertPostToCU(FormId, false), FormId);
                            // Prints "x" when the grouped form list has an inherent special risk
                            // for this form, and "-" otherwise.
                            if (TRisk_Frame.HasWorkpaperInherentSpecRisk(TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, Report.AppStorageUnit), TempStr)) {
                                Report.TextPrint("x", 50, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            }
                            else {
                                Report.TextPrint("-", 50, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            }
                            Report.NewRow(TRowSpacing.rsNormal);
                            Report.TextPrint(LStringList[9], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            Report.TextPrint(TPostMd.CombinedRiskToStr(TPostMd.hl.bor, PostMd.CombinedRisk, false), 50, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            // Closes the summary block with an extra-small spacing of 23 before
                            // the risk list.
                            Report.NewRow(TRowSpacing.rsExtraSmall, 23, null);
                        }
                    }
                    // NoPrint becomes true once any inherent risk or evaluation text has been
                    // printed; it decides whether a spacing row follows those sections.
                    NoPrint = false;
                    // Fetches risks of both inherent types for this form only, grouped per form
                    // risk entry.
                    RiskObjList = TRisk_Frame.GetRisksByRiskTypeStrList(Report.AppStorageUnit, (TRiskTypes.rtInherentRisk | TRiskTypes.rtInherentSpecRisk), 
                            TMvCompanyDescriptionModel.GetGroupSortedFormList(TMvCompanyDescriptionModel.ie.bpj, Report.AppStorageUnit), 
                            FormId, false, "");
                    // Each group prints its caption even when it holds no inherent risk objects;
                    // entries of other risk classes are skipped silently.
                    for (S = 0; S < RiskObjList.FormRiskCount; S++) {
                        Report.TextPrint(RiskObjList[S].Caption, 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                        Report.NewRow(TRowSpacing.rsNormal);
                        for (E = 0; E < RiskObjList[S].RiskCount; E++) {
                            RiskObj = RiskObjList[S][E];
                            if ((RiskObj is TInherentRiskObj)) {
                                InherentRiskObj = (RiskObj as TInherentRiskObj);
                                Report.TextPrint(InherentRiskObj.TypeOfRisk, 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                Report.NewRow(TRowSpacing.rsNormal);
                                // The risk note is wrapped from position 0 to the right margin, so
                                // long notes take several lines.
                                Report.LongTextPrint(InherentRiskObj.RiskNote, 0, Report.GlueToRightMargin(), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                NoPrint = true;
                            }
                        }
                        Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                    }
                    // The evaluation text counts as present only when it is non-empty after
                    // trimming, so whitespace-only text prints nothing.
                    if (((PostMd != null) 
                                && !string.IsNullOrEmpty(SysUtils.Trim(PostMd.EvaluationText)))) {
                        // The heading is a fixed literal, not taken from the caption file.
                        Report.TextPrint("Bedömning av väsentlighet och risk", 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                        Report.NewRow(TRowSpacing.rsNormal);
                        Report.LongTextPrint(PostMd.EvaluationText, 0, Report.GlueToRightMargin(), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                        NoPrint = true;
                    }
                    // Adds the trailing gap only when at least one risk or the evaluation text was
                    // printed, which avoids a double gap.
                    if (NoPrint) {
                        Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                    }
                    // The sections after the risks are printed in this order: work program,
                    // intermediate goals, conclusion memo, summary memo.
                    WorkProgramList(((TMvWorkPaperModel)(MvFormItemMd.GetAuditFormMd())), "", FormId, 
                            LStringList, Report);
                    IntermediateGoal(((TMvWorkPaperModel)(MvFormItemMd.GetAuditFormMd())), LStringList, FormId, Report);
                    // Memo models are found by appending a fixed suffix to BasicAddress in the
                    // storage unit's model manager; the result is cast to TStrMd to read its
                    // Value.
                    TempStr = ((TStrMd)(((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress((BasicAddress + "/conclusiontext-memo")))).Value;
                    // A memo prints only when both its caption (index 26 or 27) exists and its
                    // text is non-empty.
                    if (((LStringList.Count > 26) 
                                && !string.IsNullOrEmpty(TempStr))) {
                        Report.PrintMemo(LStringList[26], TempStr);
                    }
                    TempStr = ((TStrMd)(((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress((BasicAddress + "/summarytext-memo")))).Value;
                    if (((LStringList.Count > 27) 
                                && !string.IsNullOrEmpty(TempStr))) {
                        Report.PrintMemo(LStringList[27], TempStr);
                    }
                }
                finally {
                    // Frees the caption list even when printing throws; the helpers received it by
                    // reference and do not free it.
                    LStringList.Free();
                }
                // The attachment list is printed after the list is freed and outside the try, so
                // it does not depend on the caption file.
                Report.PrintAttachmentList(MvFormItemMd);
            }
        }
        
        [TMethodAttribute(4)]
        internal static void AccountCompilation(TMvWorkPaperModel aWorkPaperDoc, TStringList aStringList, TAuditMvPrintout Report, string BasicAddress) {
            TGridMd AccEndlessGM;
            TFormatFloat IntFormat;
            TCyveviaRowFrame CyveviaFrame;
            int C;
            int AccountCount;
            int I;
            int N;
            int H;
            TMemoLines HeadText;
            double NValue;
            TMemoLines AccTextLines;
            string AccText;
            bool ShadowColor;
            int ColorCount;
            int ShadowLimit;
            TMd AccountEndlessModel;
            // The account type set holds a single flag, 1 shifted by the type's ordinal; for
            // example, ordinal 3 gives the mask 8. The created model is owned here and freed in
            // the outer finally.
            AccountEndlessModel = TAccountRowModelCollect.CreateAccountGridModel(TAccountRowModelCollect.hx.bpd, Report.AppStorageUnit, ((TPostAccountTypeSet)(1 << ((int)(aWorkPaperDoc.GetPostAccountType())))), aWorkPaperDoc.Id);
            try {
                // When no model is created, nothing is printed, but the finally still calls Free
                // on the null reference.
                if ((AccountEndlessModel != null)) {
                    CyveviaFrame = new TCyveviaRowFrame();
                    IntFormat = new TFormatFloat(TShowZero.szShow, TShowThousandOptions.stBlankShowAll, "");
                    try {
                        // All six columns start shaded with gray 10, which matches the initial
                        // ShadowColor of true.
                        CyveviaFrame.Columns = 6;
                        for (I = 0; I < CyveviaFrame.Columns; I++) {
                            CyveviaFrame[I].GrayBackground = 10;
                        }
                        ShadowColor = true;
                        ColorCount = 0;
                        // End positions are laid out right to left from the right margin. With a
                        // margin of 190: column 5 is 190, column 4 is 165, column 3 is 140, column
                        // 2 is 120 and column 1 is 95, while column 0 is fixed at 13. Column 1 is
                        // set after column 2 because it is derived from it.
                        CyveviaFrame[5].EndPosition = Report.GlueToRightMargin();
                        CyveviaFrame[4].EndPosition = (CyveviaFrame[5].EndPosition - 25);
                        CyveviaFrame[3].EndPosition = (CyveviaFrame[4].EndPosition - 25);
                        CyveviaFrame[2].EndPosition = (CyveviaFrame[3].EndPosition - 20);
                        CyveviaFrame[0].EndPosition = 13;
                        CyveviaFrame[1].EndPosition = (CyveviaFrame[2].EndPosition - 25);
                        // The row count comes from the grid at this fixed address; the loop below
                        // fetches the same grid again for each row.
                        AccountCount = ((TGridMd)(AccountEndlessModel.GetModelWithAddress("accountcompilation-model-endless"))).RowCount();
                        // The heading, rows and totals print when there are rows or when
                        // apoPrintEmptyHeadlines is set; the split-account notice after this block
                        // prints in either case.
                        if (((AccountCount > 0) 
                                    || ((Report.Settings.Options & TAuditPrintOptions.apoPrintEmptyHeadlines) != 0))) {
                            if ((aStringList.Count > 0)) {
                                Report.TextPrint(aStringList[0], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHeader1Grayscale));
                            }
                            Report.NewRow(TRowSpacing.rsNormal);
                            Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                            // Shading alternates in bands of three rows for tables longer than six
                            // rows, and row by row otherwise. For 8 rows: rows 1 to 3 are gray, 4
                            // to 6 are clear, and 7 to 8 are gray again.
                            if ((AccountCount > 6)) {
                                ShadowLimit = 3;
                            }
                            else {
                                ShadowLimit = 1;
                            }
                            // The header uses captions 1 to 4, hence the Count > 4 guard. The year
                            // and amount headers are right-aligned one unit left of each column's
                            // end, matching the numbers below them.
                            if ((aStringList.Count > 4)) {
                                Report.TextPrint(aStringList[1], 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[2], (CyveviaFrame[0].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(TCompData.GetEndFinancialYear(Report.AppStorageUnit, 1), (CyveviaFrame[2].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall), TTabAlignment.taRight);
                                Report.TextPrint(aStringList[3], (CyveviaFrame[3].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall), TTabAlignment.taRight);
                                Report.TextPrint(TCompData.GetEndFinancialYear(Report.AppStorageUnit, 2), (CyveviaFrame[4].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall), TTabAlignment.taRight);
                                Report.TextPrint(aStringList[4], (CyveviaFrame[4].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.NewRow(TRowSpacing.rsNormal);
                            }
                            for (N = 0; N < AccountCount; N++) {
                                AccEndlessGM = ((TGridMd)(AccountEndlessModel.GetModelWithAddress("accountcompilation-model-endless")));
                                // Cell 0 of the row is printed at position 1.
                                AccText = AccEndlessGM.GetCell(0, N).ValueAsString();
                                Report.TextPrint(AccText, 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                AccText = AccEndlessGM.GetCell(1, N).ValueAsString();
                                // The name in cell 1 is split into lines for the name column. Only
                                // the first line goes on the main row; the remaining lines are
                                // printed on rows of their own further down.
                                HeadText = Report.LongTextSplit(AccText, 1, ((CyveviaFrame[0].EndPosition + 1) 
                                                + 50), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), false);
                                try {
                                    if ((HeadText.Count > 0)) {
                                        Report.TextPrint(HeadText[0].JustGetText(), (CyveviaFrame[0].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                    }
                                    else {
                                        // When the split gives no lines, an empty string is
                                        // printed at the name position.
                                        Report.TextPrint("", (CyveviaFrame[0].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                    }
                                    // Cells 2 to 4 are read as floats and right-aligned; IntFormat
                                    // was created with szShow, so zero amounts still appear.
                                    NValue = AccEndlessGM.GetCell(2, N).ValueAsFloat();
                                    Report.NumberPrint(NValue, (CyveviaFrame[2].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taRight, IntFormat);
                                    NValue = AccEndlessGM.GetCell(3, N).ValueAsFloat();
                                    Report.NumberPrint(NValue, (CyveviaFrame[3].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taRight, IntFormat);
                                    NValue = AccEndlessGM.GetCell(4, N).ValueAsFloat();
                                    Report.NumberPrint(NValue, (CyveviaFrame[4].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taRight, IntFormat);
                                    AccText = AccEndlessGM.GetCell(5, N).ValueAsString();
                                    // The comment in cell 5 is wrapped between column 4's end plus
                                    // one and the right margin, and is printed the same way as the
                                    // name: first line on the main row.
                                    AccTextLines = Report.LongTextSplit(AccText, (CyveviaFrame[4].EndPosition + 1), Report.GlueToRightMargin(), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), false);
                                    if ((AccTextLines.Count > 0)) {
                                        Report.TextPrint(AccTextLines[0].JustGetText(), (CyveviaFrame[4].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                    }
                                    else {
                                        Report.TextPrint("", (CyveviaFrame[4].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                    }
                                    // Passing the frame to NewRow applies the current shading to
                                    // this row.
                                    Report.NewRow(TRowSpacing.rsNormal, CyveviaFrame);
                                    // Extra name lines start at 1 because the first line is
                                    // already printed; each gets an empty first cell and its own
                                    // shaded row.
                                    for (H = 1; H < HeadText.Count; H++) {
                                        Report.TextPrint("", 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                        Report.TextPrint(HeadText[H].JustGetText(), (CyveviaFrame[0].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                        Report.NewRow(TRowSpacing.rsNormal, CyveviaFrame);
                                    }
                                    // Extra comment lines start a new row only when the line is
                                    // non-empty.
                                    for (H = 1; H < AccTextLines.Count; H++) {
                                        AccText = AccTextLines[H].JustGetText();
                                        Report.TextPrint("", 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                        Report.TextPrint(AccText, (CyveviaFrame[4].EndPosition + 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                        if (!string.IsNullOrEmpty(AccText)) {
                                            Report.NewRow(TRowSpacing.rsNormal, CyveviaFrame);
                                        }
                                    }
                                    // ColorCount counts rows in the current band; when it reaches
                                    // ShadowLimit, the shading flips and the next rows are printed
                                    // in the other color.
                                    ColorCount = (ColorCount + 1);
                                    if ((ColorCount == ShadowLimit)) {
                                        ColorCount = 0;
                                        ShadowColor = !ShadowColor;
                                        for (C = 0; C < CyveviaFrame.Columns; C++) {
                                            if (ShadowColor) {
                                                CyveviaFrame[C].GrayBackground = 10;
                                            }
                                            else {
                                                CyveviaFrame[C].GrayBackground = 0;
                                            }
                                        }
                                    }
                                }
                                finally {
                                    // HeadText is freed for each account row inside its own
                                    // finally.
                                    HeadText.Free();
                                }
                            }
                            // The totals row uses the bold small font and reads the three sum
                            // models by address; it is aligned under the same three amount
                            // columns.
                            Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                            NValue = ((TFloatMd)(AccountEndlessModel.GetModelWithAddress("periodendsum-floatedit"))).Value;
                            Report.NumberPrint(NValue, (CyveviaFrame[2].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall), TTabAlignment.taRight, IntFormat);
                            NValue = ((TFloatMd)(AccountEndlessModel.GetModelWithAddress("variationsum-floatedit"))).Value;
                            Report.NumberPrint(NValue, (CyveviaFrame[3].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall), TTabAlignment.taRight, IntFormat);
                            NValue = ((TFloatMd)(AccountEndlessModel.GetModelWithAddress("periodstartsum-floatedit"))).Value;
                            Report.NumberPrint(NValue, (CyveviaFrame[4].EndPosition - 1), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall), TTabAlignment.taRight, IntFormat);
                        }
                        Report.NewRow(TRowSpacing.rsNormal, CyveviaFrame);
                        // The notice text joins two resource strings and is printed whenever a
                        // model exists, even if the table had no rows.
                        Report.TextPrint((AuditAppRes.Properties.Resources.AccountRowModelCollect_SplitAccMarkId 
                                        + AuditAppRes.Properties.Resources.AccountRowModelCollect_SplitAccountStr), 1, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                        Report.NewRow(TRowSpacing.rsExtraSmall, 23, null);
                    }
                    finally {
                        // The format and frame are freed before the model they describe, in the
                        // inner finally.
                        IntFormat.Free();
                        CyveviaFrame.Free();
                    }
                }
            }
            finally {
                AccountEndlessModel.Free();
            }
        }
        
        [TMethodAttribute(4)]
        internal static void IntermediateGoal(TMvWorkPaperModel aWorkPaperDoc, TStringList aStringList, string aFormId, TAuditMvPrintout Report) {
            int Last;
            int I;
            TCyveviaRowFrame CyveviaFrame;
            TMd IntMd;
            TColMd IntGoalColModel;
            TColMd ControlRiskModel;
            TColMd InherentRiskModel;
            TColMd CombinedRiskModel;
            TColMd FulfillmentModel;
            TColMd DateModel;
            TColMd SignModel;
            TColMd RefModel;
            TErrorOnPost ErrorOnPost;
            TFormatFloat IntFormat;
            // The goal model is created from the work paper for this storage unit and freed in the
            // finally at the end.
            IntMd = aWorkPaperDoc.CreateIntermediateGoalModel(Report.AppStorageUnit);
            try {
                IntGoalColModel = ((TColMd)(IntMd.GetModelWithAddress("intermediategoal")));
                // Last is taken from the goal column; every other column is read with the same row
                // index, so each must hold at least Last rows.
                Last = IntGoalColModel.RowCount();
                if (((IntMd != null) 
                            && (IntGoalColModel != null))) {
                    // As in the account table, the table prints when there are rows or when
                    // apoPrintEmptyHeadlines is set.
                    if (((Last > 0) 
                                || ((Report.Settings.Options & TAuditPrintOptions.apoPrintEmptyHeadlines) != 0))) {
                        CyveviaFrame = new TCyveviaRowFrame();
                        // Unlike the account table, this format uses szDoNotShow, so zero error
                        // sums print as blanks.
                        IntFormat = new TFormatFloat(TShowZero.szDoNotShow, TShowThousandOptions.stBlankShowAll, "");
                        try {
                            IntGoalColModel = ((TColMd)(IntMd.GetModelWithAddress("intermediategoal")));
                            ControlRiskModel = ((TColMd)(IntMd.GetModelWithAddress("control-risk")));
                            InherentRiskModel = ((TColMd)(IntMd.GetModelWithAddress("inherent-risk")));
                            CombinedRiskModel = ((TColMd)(IntMd.GetModelWithAddress("combined-risk")));
                            FulfillmentModel = ((TColMd)(IntMd.GetModelWithAddress("fulfillment")));
                            DateModel = ((TColMd)(IntMd.GetModelWithAddress("date")));
                            SignModel = ((TColMd)(IntMd.GetModelWithAddress("sign")));
                            RefModel = ((TColMd)(IntMd.GetModelWithAddress("ref")));
                            // The heading, the table and both error sums are kept in one
                            // no-page-break group, which closes after the error sums.
                            Report.NoPgBreakBegin();
                            if ((aStringList.Count > 15)) {
                                Report.TextPrint(aStringList[15], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHeader1Grayscale));
                            }
                            Report.NewRow(TRowSpacing.rsNormal);
                            Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                            // Left columns build up from 45: 45, 60, 70, 93 and 113. Right columns
                            // hang from the margin; with a margin of 190, column 7 is 190, column
                            // 6 is 170 and column 5 is 155.
                            CyveviaFrame.Columns = 8;
                            CyveviaFrame[7].EndPosition = Report.GlueToRightMargin();
                            CyveviaFrame[0].EndPosition = 45;
                            CyveviaFrame[1].EndPosition = (CyveviaFrame[0].EndPosition + 15);
                            CyveviaFrame[2].EndPosition = (CyveviaFrame[1].EndPosition + 10);
                            CyveviaFrame[3].EndPosition = (CyveviaFrame[2].EndPosition + 23);
                            CyveviaFrame[4].EndPosition = (CyveviaFrame[3].EndPosition + 20);
                            CyveviaFrame[6].EndPosition = (CyveviaFrame[7].EndPosition - 20);
                            CyveviaFrame[5].EndPosition = (CyveviaFrame[6].EndPosition - 15);
                            // The header uses captions 16 to 23, guarded by Count > 23; each
                            // caption starts at the end of the previous column.
                            if ((aStringList.Count > 23)) {
                                Report.TextPrint(aStringList[16], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[17], CyveviaFrame[0].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[18], CyveviaFrame[1].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[19], CyveviaFrame[2].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[20], CyveviaFrame[3].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[21], CyveviaFrame[4].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[22], CyveviaFrame[5].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[23], CyveviaFrame[6].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.NewRow(TRowSpacing.rsNormal, CyveviaFrame);
                            }
                            for (I = 0; I < Last; I++) {
                                // The goal text is printed left-aligned at 0 and bounded just
                                // before column 0's end, so it does not run into the inherent-risk
                                // column.
                                Report.TextPrint(((TStrMd)(IntGoalColModel.GetModel(I))).Value, 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taLeft, (CyveviaFrame[0].EndPosition - 1));
                                Report.TextPrint(((TStrMd)(InherentRiskModel.GetModel(I))).Value, CyveviaFrame[0].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                Report.TextPrint(((TStrMd)(ControlRiskModel.GetModel(I))).Value, CyveviaFrame[1].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                Report.TextPrint(((TStrMd)(CombinedRiskModel.GetModel(I))).Value, CyveviaFrame[2].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                Report.TextPrint(((TStrMd)(FulfillmentModel.GetModel(I))).Value, CyveviaFrame[3].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                // A zero date means unset and is printed as a single space; any
                                // other value is formatted with DateToStr.
                                if ((((TDateMd)(DateModel.GetModel(I))).Value != (TDateTime)0)) {
                                    Report.TextPrint(SysUtils.DateToStr(((TDateMd)(DateModel.GetModel(I))).Value), CyveviaFrame[4].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                }
                                else {
                                    Report.TextPrint(" ", CyveviaFrame[4].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                }
                                Report.TextPrint(((TStrMd)(SignModel.GetModel(I))).Value, CyveviaFrame[5].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                // The reference may be long, so it is wrapped from column 6's end
                                // to the right margin.
                                Report.LongTextPrint(((TStrMd)(RefModel.GetModel(I))).Value, CyveviaFrame[6].EndPosition, Report.GlueToRightMargin(), 
                                        TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                            }
                            Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                            // Wraps the form's error notation model; its two sums are printed
                            // right-aligned at position 70, each under its caption (24 or 25).
                            ErrorOnPost = new TErrorOnPost(TErrorOnPost.GetErrorNotationModel(Report.AppStorageUnit, aFormId, false));
                            try {
                                if ((aStringList.Count > 24)) {
                                    Report.TextPrint(aStringList[24], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                }
                                Report.NumberPrint(ErrorOnPost.SumDevError.Value, 70, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taRight, IntFormat);
                                Report.NewRow(TRowSpacing.rsNormal);
                                if ((aStringList.Count > 25)) {
                                    Report.TextPrint(aStringList[25], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                }
                                Report.NumberPrint(ErrorOnPost.SumClassError.Value, 70, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taRight, IntFormat);
                                Report.NewRow(TRowSpacing.rsNormal);
                            }
                            finally {
                                ErrorOnPost.Free();
                            }
                            Report.NoPgBreakEnd();
                        }
                        finally {
                            IntFormat.Free();
                            CyveviaFrame.Free();
                        }
                        // The spacing row is added after the frame and format are freed, so it has
                        // no column frame.
                        Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                    }
                }
            }
            finally {
                IntMd.Free();
            }
        }
        
        [TMethodAttribute(4)]
        internal static void WorkProgramList(TMvWorkPaperModel aWorkPaperDoc, string aWhenRef, string aFormId, TStringList aStringList, TAuditMvPrintout Report) {
            TCyveviaRowFrame CyveviaRowFrame;
            TMvWorkPaperStepItem StepRow;
            int I;
            TObjectList WorkProgramList;
            bool Missing;
            bool ShowDateAndName;
            string TempText;
            TMd LStrModel;
            // Prints nothing for a null work paper.
            if ((aWorkPaperDoc != null)) {
                CyveviaRowFrame = new TCyveviaRowFrame();
                try {
                    // ShowDateAndName is set true and not changed here, so the date/name header
                    // and column are printed.
                    ShowDateAndName = true;
                    // Eight columns are declared. Column 3 (105) is set before column 2 (75),
                    // which is derived from it; column 0 is 10 and column 1 is 55. From a margin
                    // of 190, column 6 is 190, column 5 is 160 and column 4 is 145.
                    CyveviaRowFrame.Columns = 8;
                    CyveviaRowFrame[6].EndPosition = Report.GlueToRightMargin();
                    CyveviaRowFrame[0].EndPosition = 10;
                    CyveviaRowFrame[1].EndPosition = (CyveviaRowFrame[0].EndPosition + 45);
                    CyveviaRowFrame[3].EndPosition = (CyveviaRowFrame[1].EndPosition + 50);
                    CyveviaRowFrame[2].EndPosition = (CyveviaRowFrame[3].EndPosition - 30);
                    CyveviaRowFrame[5].EndPosition = (CyveviaRowFrame[6].EndPosition - 30);
                    CyveviaRowFrame[4].EndPosition = (CyveviaRowFrame[5].EndPosition - 15);
                    // The step list is built in sivoStep view and freed in the finally, whether or
                    // not it is empty.
                    WorkProgramList = aWorkPaperDoc.CreateWorkProgramList(Report.AppStorageUnit, TStepItemViewOption.sivoStep, aWhenRef, out Missing);
                    try {
                        // The heading and rows print only for a non-empty list, but the spacing
                        // row after this block is added in either case.
                        if (((WorkProgramList != null) 
                                    && (WorkProgramList.Count > 0))) {
                            if ((aStringList.Count > 10)) {
                                Report.TextPrint(aStringList[10], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHeader1Grayscale));
                            }
                            Report.NewRow(TRowSpacing.rsNormal);
                            Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                            // The when-list from the first year maps the TypeOfActionIndex setting
                            // to a when text that the step filter below uses.
                            LStrModel = TMvUtil.GetModel(Report.AppStorageUnit, "/root/years[1]/", "audit-template/when-list");
                            // The header uses captions 11 to 14 and 38, hence the Count > 38
                            // guard; caption 38 sits 15 units left of column 4.
                            if ((aStringList.Count > 38)) {
                                Report.TextPrint(aStringList[11], 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[12], CyveviaRowFrame[2].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[38], (CyveviaRowFrame[4].EndPosition - 15), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                Report.TextPrint(aStringList[13], CyveviaRowFrame[4].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                if (ShowDateAndName) {
                                    Report.TextPrint(aStringList[14], CyveviaRowFrame[5].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                }
                                Report.NewRow(TRowSpacing.rsNormal);
                            }
                            for (I = 0; I < WorkProgramList.Count; I++) {
                                // Each step and its detail rows form one no-page-break group, so a
                                // step is not split across pages.
                                Report.NoPgBreakBegin();
                                StepRow = (WorkProgramList[I] as TMvWorkPaperStepItem);
                                // Post-type rows with a header print only that header line.
                                if (StepRow.IsPostTypeModelRow() 
                                            && !string.IsNullOrEmpty(StepRow.StepRow.Header)) {
                                    Report.TextPrint(StepRow.StepRow.Header, 0, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                    Report.NewRow(TRowSpacing.rsNormal);
                                }
                                else {
                                    // A step row prints when TypeOfActionIndex is 0, or when its
                                    // WhenText equals the when-list entry at index
                                    // TypeOfActionIndex minus one. For example, a setting of 2
                                    // compares against entry 1, and only matching steps are
                                    // printed.
                                    if (((StepRow.IsStepRow() 
                                                && (TMEPSettings.GetInstance().ReadInteger("WorkPaperSetting", "TypeOfActionIndex", 0, false) == 0)) 
                                                || ((LStrModel != null) 
                                                && string.Equals(StepRow.StepRow.WhenText, ((TStrMd)(LStrModel.GetModel((TMEPSettings.GetInstance().ReadInteger("WorkPaperSetting", 
                                                        "TypeOfActionIndex", 0, false) - 1)))).Value)))) {
                                        // The step header is bounded to stop just before column
                                        // 2's end, leaving room for the post type.
                                        Report.TextPrint(StepRow.StepRow.StepModel.Header, 0, 
                                                TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taLeft, 
                                                (CyveviaRowFrame[2].EndPosition - 1));
                                        Report.TextPrint(StepRow.StepRow.PostTypeStr, CyveviaRowFrame[2].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                        if (StepRow.StepRow.When.SpecialRisk) {
                                            // Special-risk steps get an "X" right-aligned 5 units
                                            // before the status column.
                                            Report.TextPrint("X", (CyveviaRowFrame[4].EndPosition - 5), TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall), TTabAlignment.taRight);
                                        }
                                        // The status set is turned into text for this storage unit
                                        // and printed at column 4; the when text follows at column
                                        // 5.
                                        Report.TextPrint(TWhen.WhenStatusSetToStr(Report.AppStorageUnit, StepRow.StepRow.When.Status), CyveviaRowFrame[4].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                        if (ShowDateAndName) {
                                            Report.TextPrint(StepRow.StepRow.WhenText, CyveviaRowFrame[5].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                        }
                                        Report.NewRow(TRowSpacing.rsNormal, CyveviaRowFrame);
                                        if ((StepRow.StepRow.When != null)) {
                                            // Period number and amount print only if at least one
                                            // is non-empty, but the row break after them happens
                                            // in every case.
                                            if ((!string.IsNullOrEmpty(StepRow.StepRow.When.PeriodNumber) 
                                                            || !string.IsNullOrEmpty(StepRow.StepRow.When.Amount))) {
                                                Report.TextPrint(StepRow.StepRow.When.PeriodNumber, CyveviaRowFrame[0].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                                Report.TextPrint(StepRow.StepRow.When.Amount, CyveviaRowFrame[1].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                            }
                                            Report.NewRow(TRowSpacing.rsNormal);
                                            // A zero status date is treated as unset and printed
                                            // as empty text after its caption.
                                            if ((StepRow.StepRow.When.StatusDate != (TDateTime)0)) {
                                                TempText = SysUtils.DateToStr(StepRow.StepRow.When.StatusDate);
                                            }
                                            else {
                                                TempText = "";
                                            }
                                            // The date, sign and reference print as caption, colon
                                            // and value, using captions 28 to 30, guarded by Count
                                            // > 30.
                                            if ((aStringList.Count > 30)) {
                                                Report.TextPrint(((aStringList[28] + ": ") 
                                                                + TempText), CyveviaRowFrame[0].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                                Report.TextPrint(((aStringList[29] + ": ") 
                                                                + StepRow.StepRow.When.StatusSign), CyveviaRowFrame[1].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                                Report.TextPrint(((aStringList[30] + ": ") 
                                                                + StepRow.StepRow.When.Referens), CyveviaRowFrame[3].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                            }
                                            Report.NewRow(TRowSpacing.rsNormal);
                                            // Help text prints only when the step has text and the
                                            // work-paper help-text setting is enabled; it is
                                            // wrapped between columns 0 and 5.
                                            if ((!string.IsNullOrEmpty(StepRow.StepRow.StepModel.Text) 
                                                            && RePaths.Units.RePaths.GetIncludeHelpTextWorkpaper())) {
                                                Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                                                Report.LongTextPrint(StepRow.StepRow.StepModel.Text, CyveviaRowFrame[0].EndPosition, CyveviaRowFrame[5].EndPosition, 
                                                        TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                                Report.NewRow(TRowSpacing.rsNormal);
                                            }
                                            // The note prints under caption 31 with a 14-unit gap,
                                            // wrapped in the same columns as the help text.
                                            if ((!string.IsNullOrEmpty(StepRow.StepRow.When.Note) 
                                                            && (aStringList.Count > 31))) {
                                                Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                                                Report.TextPrint(aStringList[31], CyveviaRowFrame[0].EndPosition, TAuditPrint.CnvFontAlias(TAuditFontAlias.afaHighStressSmall));
                                                Report.NewRow(TRowSpacing.rsExtraSmall, 14, null);
                                                Report.LongTextPrint(StepRow.StepRow.When.Note, CyveviaRowFrame[0].EndPosition, CyveviaRowFrame[5].EndPosition, 
                                                        TAuditPrint.CnvFontAlias(TAuditFontAlias.afaSmall));
                                                Report.NewRow(TRowSpacing.rsNormal);
                                            }
                                            Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                                        }
                                    }
                                }
                                // Closes the group opened for this step.
                                Report.NoPgBreakEnd();
                            }
                        }
                        Report.NewRow(TRowSpacing.rsExtraSmall, 6, null);
                    }
                    finally {
                        WorkProgramList.Free();
                    }
                }
                finally {
                    CyveviaRowFrame.Free();
                }
            }
        }
        
        /// <summary>
        /// Delegates to the static routine so the same body printing can be called without an
        /// instance.
        /// </summary>
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TPrintWorkPaper.PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
        }
        
        /// <summary>
        /// Runs the unit's class constructor first, so its static initialization is done before
        /// this class is used.
        /// </summary>
        static TPrintWorkPaper() {
            RuntimeHelpers.RunClassConstructor(typeof(RePrintWorkPaperUnit.Units.RePrintWorkPaperUnit).TypeHandle);
        }
        
        /// <summary>
        /// Passes all arguments to the base printout unchanged; this class adds no constructor
        /// state.
        /// </summary>
        public TPrintWorkPaper(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : 
                base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
}
