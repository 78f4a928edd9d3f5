/*
 * Prints two audit report sections, a planning summary and a selection-planning memo, from values
 * held in the model manager. Each PrintBodyContent override passes its class's MetaClass instance
 * to a static PrintBodyContentToReport. That method loads caption lines from a text file, looks up
 * string, float and integer models by address and prints them as memos or labelled rows. It then
 * appends the form's attachment list. PrintInherentRisk, PrintControlRisk and PrintControlGrid
 * build column layouts by splitting long texts into lines with LongTextSplit and printing the
 * columns side by side, one report row per line. Captions are taken by fixed index from the loaded
 * lists, so the printed layout depends on the line order of those text files.
 */
using System;
using Borland.Vcl;
using AuditPrint;
using ReportTypesUnit;

namespace PrintPlanningUnit {
    public partial class TPrintSummaryPlanning : AuditPrint.TAuditMvPrintout {
        /// <summary>
        /// Prints the summary in a fixed order: annotations, a materiality block, two memos from
        /// other forms, inherent risks, a conclusion text, a control text, and five memos stored
        /// under BasicAddress. Captions come from SummaryPlanning.txt by index, and those indices
        /// are not in print order: index 16 is printed between 3 and 4, and 20 before 19. Memos
        /// that are missing or empty are skipped, but the surrounding NewRow calls still run, so
        /// the vertical spacing stays the same.
        /// </summary>
        internal static void PrintBodyContentToReport(TPrintSummaryPlanning.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
            MvModelUnit.TStrMd StrMd;
            MvModelUnit.TMd FormMd;
            string PropName;
            // Owned by this method and released in the finally block below, whether or not the
            // file loads.
            Borland.Vcl.TStringList StringList = new Borland.Vcl.TStringList();
            try {
                // The caption list must load and hold at least 22 lines, because indices up to 21
                // are read below. With exactly 22 lines, get_Strings(21) is the last valid entry.
                // If this check fails, the whole body is skipped, but the attachment list after
                // the finally block still prints.
                if (AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "SummaryPlanning.txt") && StringList.Count > 21) {
                    // The address is "/root/years[1]/", then the group string, the form id and the
                    // field name, joined by slashes. The explicit cast gives null when no model is
                    // returned. A non-null model of another type would throw InvalidCastException.
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress("/root/years[1]/" + MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa.GroupString() + "/" + MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa.HardCodedFormId() + "/" + "annotations");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(1), StrMd.Value);
                    }
                    // The form model is fetched once, and its child values are then looked up by
                    // name with FindModel. When the form is absent, the whole block is skipped,
                    // including its bold heading and the closing fixed-height row.
                    FormMd = Report.MM.GetModelWithAddress("/root/years[1]/" + MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj.GroupString() + "/" + MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.HardCodedFormId());
                    if(FormMd != null) {
                        Report.TextPrint(StringList.get_Strings(2), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                        Report.NewRow(TRowSpacing.rsManual);
                        // Each lookup result is null-checked, so a value with no model leaves out
                        // only its own row. The caption is followed by the value in currency
                        // format, and the digits argument of 0 drops the fractional part.
                        var NumMd = (MvModelUnit.TFloatMd)FormMd.FindModel("total-result-error-in-qualified-opinion", false);
                        if(NumMd != null) {
                            Report.TextPrint(StringList.get_Strings(3) + Borland.Vcl.Units.SysUtils.FloatToStrF(NumMd.Value, TFloatFormat.ffCurrency, 8, 0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                            Report.NewRow(TRowSpacing.rsManual);
                        }
                        // The variable is reused for the next lookup, and its caption is index 16,
                        // not 5.
                        NumMd = (MvModelUnit.TFloatMd)FormMd.FindModel("overall-work-materiality", false);
                        if(NumMd != null) {
                            Report.TextPrint(StringList.get_Strings(16) + Borland.Vcl.Units.SysUtils.FloatToStrF(NumMd.Value, TFloatFormat.ffCurrency, 8, 0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                            Report.NewRow(TRowSpacing.rsManual);
                        }
                        NumMd = (MvModelUnit.TFloatMd)FormMd.FindModel("limit-balance-sheet-item", false);
                        if(NumMd != null) {
                            Report.TextPrint(StringList.get_Strings(4) + Borland.Vcl.Units.SysUtils.FloatToStrF(NumMd.Value, TFloatFormat.ffCurrency, 8, 0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                            Report.NewRow(TRowSpacing.rsManual);
                        }
                        // Integer models go through the same FloatToStrF currency formatting as
                        // the floats above, since the int value widens to a floating-point
                        // argument.
                        var IntMd = (MvModelUnit.TIntMd)FormMd.FindModel("classification-error", false);
                        if(IntMd != null) {
                            Report.TextPrint(StringList.get_Strings(5) + Borland.Vcl.Units.SysUtils.FloatToStrF(IntMd.Value, TFloatFormat.ffCurrency, 8, 0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                            Report.NewRow(TRowSpacing.rsManual);
                        }
                        IntMd = (MvModelUnit.TIntMd)FormMd.FindModel("distribution-amount-single-post", false);
                        if(IntMd != null) {
                            Report.TextPrint(StringList.get_Strings(6) + Borland.Vcl.Units.SysUtils.FloatToStrF(IntMd.Value, TFloatFormat.ffCurrency, 8, 0), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                            Report.NewRow(TRowSpacing.rsManual);
                        }
                        // A fixed row of height 23 separates the materiality block from the memos
                        // that follow.
                        Report.NewRow(TRowSpacing.rsFixed, 23);
                    }
                    // Reads a memo from a different form in the same group as the materiality
                    // form. The address is built in the same way, with "summary-memo" as the
                    // field.
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress("/root/years[1]/" + MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj.GroupString() + "/" + MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId() + "/" + "summary-memo");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(7), StrMd.Value);
                    }
                    // Here both the group string and the form id come from the singleton
                    // Meta.Instance, rather than from the two-letter members used elsewhere.
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress("/root/years[1]/" + MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel.Meta.Instance.GroupString() + "/" + MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel.Meta.Instance.HardCodedFormId() + "/" + "conclusion-memo");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(8), StrMd.Value);
                    }
                    Report.NewRow(TRowSpacing.rsManual);
                    // Shares this method's caption list: PrintInherentRisk reads indices 9, 13 and
                    // 14, which the Count > 21 check above already guarantees.
                    PrintInherentRisk(Self, StringList, Report);
                    // GetConclusionText returns a caption/value pair, and its own Caption is
                    // printed instead of a line from the text file. The literal string is passed
                    // through exactly as written, so any change to it changes which text is
                    // requested.
                    ReTypes.TCaptionValueBox AdjustmentMemo = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetConclusionText(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, Report.AppStorageUnit, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId(), "Bedömning av risk för oegentligheter\r\n- Slutsats samt motivering om intäktsredovisningen inte är identifierad som en risk för oegentligheter");
                    if(AdjustmentMemo != null && !string.IsNullOrEmpty(AdjustmentMemo.StrValue)) {
                        Report.PrintMemo(AdjustmentMemo.Caption, AdjustmentMemo.StrValue);
                    }
                    Report.NewRow(TRowSpacing.rsManual);
                    // PropName holds the text returned by GetControl_EndlessText, which is printed
                    // under caption 10 when it is not empty.
                    PropName = MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.GetControl_EndlessText(MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru, Report.AppStorageUnit);
                    if(!string.IsNullOrEmpty(PropName)) {
                        Report.PrintMemo(StringList.get_Strings(10), PropName);
                    }
                    Report.NewRow(TRowSpacing.rsManual);
                    // The remaining memos are read relative to BasicAddress, the form being
                    // printed, in the order risk, evaluation, selection, budget, annotations.
                    // Their captions are 18, 20, 19, 21 and 11.
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "risk");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(18), StrMd.Value);
                    }
                    Report.NewRow(TRowSpacing.rsManual);
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "evaluation");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(20), StrMd.Value);
                    }
                    Report.NewRow(TRowSpacing.rsManual);
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "selection");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(19), StrMd.Value);
                    }
                    Report.NewRow(TRowSpacing.rsManual);
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "budget");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(21), StrMd.Value);
                    }
                    Report.NewRow(TRowSpacing.rsManual);
                    StrMd = (MvModelUnit.TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "annotations");
                    if(StrMd != null && !string.IsNullOrEmpty(StrMd.Value)) {
                        Report.PrintMemo(StringList.get_Strings(11), StrMd.Value);
                    }
                }
            }
            finally {
                StringList.Free();
            }
            // Outside the try, so attachments print even when the caption file fails to load or is
            // too short.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        /// <summary>
        /// Forwards to the static implementation, with the class's MetaClass instance as Self.
        /// </summary>
        public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
            PrintBodyContentToReport(TPrintSummaryPlanning.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        public static void PrintInherentRisk(TPrintSummaryPlanning.MetaClass Self, Borland.Vcl.TStringList StringList, AuditPrint.TAuditMvPrintout Report) {
            RiskFrameUnit.IFormRiskList ARiskList = RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(Report.AppStorageUnit, ReTypes.TRiskTypes.rtInherentRisk | ReTypes.TRiskTypes.rtInherentSpecRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, Report.AppStorageUnit), "", true, "");
            // With no forms in the list, nothing is printed, not even the heading.
            if(ARiskList.FormRiskCount > 0) {
                Report.TextPrint(StringList.get_Strings(9), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                Report.NewRow(TRowSpacing.rsManual);
                // Passed as the end position of the note column, which spans 0 to 115 and leaves a
                // gap before the marker column at 120. The post-connection column spans 135 to
                // 176.
                int CellStartPosY = 115;
                for(int AFormRiskCounter = 0; AFormRiskCounter <= ARiskList.FormRiskCount - 1; AFormRiskCounter++) {
                    RiskFrameUnit.TFormRisks ARiskObjs = ARiskList[AFormRiskCounter];
                    for(int AFormRiskObjRiskCounter = 0; AFormRiskObjRiskCounter <= (ARiskObjs.RiskCount - 1); AFormRiskObjRiskCounter++) {
                        // Every entry is cast to TInherentRiskObj, so an entry of another risk
                        // type would throw InvalidCastException.
                        RiskFrameUnit.TInherentRiskObj RInherentRiskObj = (RiskFrameUnit.TInherentRiskObj)ARiskObjs[AFormRiskObjRiskCounter];
                        MemoTextSplitUnit.TMemoLines Risk1Lines = null;
                        MemoTextSplitUnit.TMemoLines Risk2Lines = null;
                        try {
                            Risk1Lines = Report.LongTextSplit(RInherentRiskObj.RiskNote, 0, CellStartPosY, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), false);
                            Risk2Lines = Report.LongTextSplit(RInherentRiskObj.PostConnections, 135, 176, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), false);
                            // The taller of the two split texts sets how many rows this risk
                            // occupies.
                            var LinesNumber = Borland.Vcl.Units.Math.Max(Risk1Lines.Count, Risk2Lines.Count);
                            for(int i = 0; i <= (LinesNumber - 1); i++) {
                                // The form caption and column headings print only before the first
                                // line of the first risk in each form, so they head the whole
                                // group of that form's risks.
                                if(AFormRiskObjRiskCounter == 0 && i == 0) {
                                    Report.TextPrint(ARiskObjs.Caption, 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                    Report.TextPrint(StringList.get_Strings(13), 120, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                    Report.TextPrint(StringList.get_Strings(14), 135, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                    Report.NewRow(TRowSpacing.rsManual);
                                }
                                // Once the shorter column runs out of lines, nothing is printed in
                                // it on the remaining rows.
                                if(i < Risk1Lines.Count)
                                    Report.TextPrint(Risk1Lines[i].JustGetText(), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                // The X marks a special risk on its first line only. All other
                                // rows print a blank at the same position.
                                if(RInherentRiskObj.SpecialRisk && i == 0)
                                    Report.TextPrint("X", 120, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                else
                                    Report.TextPrint(" ", 120, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                if(i < Risk2Lines.Count)
                                    Report.TextPrint(Risk2Lines[i].JustGetText(), 135, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                Report.NewRow(TRowSpacing.rsManual);
                            }
                        }
                        finally {
                            { object Temp = Risk1Lines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); Risk1Lines = Temp as MemoTextSplitUnit.TMemoLines; }
                            { object Temp = Risk2Lines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); Risk2Lines = Temp as MemoTextSplitUnit.TMemoLines; }
                        }
                    }
                }
                // Adds one spacing row after the last form's risks, and only when some risks were
                // printed.
                Report.NewRow(TRowSpacing.rsManual);
            }
        }
        /// <summary>
        /// Prints control risks in a single column that spans from position 1 to the right margin.
        /// The bold heading uses caption index 10, and each form's caption is printed on its own
        /// row before its first risk.
        /// </summary>
        public static void PrintControlRisk(TPrintSummaryPlanning.MetaClass Self, Borland.Vcl.TStringList StringList, AuditPrint.TAuditMvPrintout Report) {
            RiskFrameUnit.IFormRiskList ARiskList = RiskFrameUnit.TRisk_Frame.GetRisksByRiskTypeStrList(Report.AppStorageUnit, ReTypes.TRiskTypes.rtControlRisk, MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, Report.AppStorageUnit), "", true, "");
            if(ARiskList.FormRiskCount > 0) {
                Report.TextPrint(StringList.get_Strings(10), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                Report.NewRow(TRowSpacing.rsManual);
                for(int AFormRiskCounter = 0; AFormRiskCounter <= ARiskList.FormRiskCount - 1; AFormRiskCounter++) {
                    RiskFrameUnit.TFormRisks ARiskObjs = ARiskList[AFormRiskCounter];
                    for(int AFormRiskObjRiskCounter = 0; AFormRiskObjRiskCounter <= (ARiskObjs.RiskCount - 1); AFormRiskObjRiskCounter++) {
                        // Every entry is cast to TControlRiskObj, so an entry of another type
                        // would throw InvalidCastException.
                        RiskFrameUnit.TControlRiskObj AControlRiskObj = (RiskFrameUnit.TControlRiskObj)ARiskObjs[AFormRiskObjRiskCounter];
                        MemoTextSplitUnit.TMemoLines Risk3Lines = null;
                        try {
                            // GlueToRightMargin supplies the right limit, so the note wraps to the
                            // full printable width.
                            Risk3Lines = Report.LongTextSplit(AControlRiskObj.RiskNote, 1, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), false);
                            for(int i = 0; i <= (Risk3Lines.Count - 1); i++) {
                                if(AFormRiskObjRiskCounter == 0 && i == 0) {
                                    Report.TextPrint(ARiskObjs.Caption, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                    Report.NewRow(TRowSpacing.rsManual);
                                }
                                Report.TextPrint(Risk3Lines[i].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                Report.NewRow(TRowSpacing.rsManual);
                            }
                        }
                        finally {
                            { object Temp = Risk3Lines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); Risk3Lines = Temp as MemoTextSplitUnit.TMemoLines; }
                        }
                    }
                }
                Report.NewRow(TRowSpacing.rsManual);
            }
        }
        /// <summary>
        /// Prints a three-column table from the grid at aGridAddress, using the cells
        /// description-edit, planned-edit and posts-edit. Captions come from
        /// CompanyDescriptionCommon.txt. The table prints only when the description of grid row 1
        /// is non-empty. The headline, the header rows and the first data row are wrapped in a
        /// no-page-break block so they stay together.
        /// </summary>
        public static void PrintControlGrid(TPrintSummaryPlanning.MetaClass Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string aHeadline, string aGridAddress, AuditPrint.TAuditMvPrintout Report) {
            Borland.Vcl.TStringList StringList = new Borland.Vcl.TStringList();
            MemoTextSplitUnit.TMemoLines ADescriptionLines = null;
            MemoTextSplitUnit.TMemoLines APlannedLines = null;
            MemoTextSplitUnit.TMemoLines APostsLines = null;
            // True while NoPgBreakBegin is open without its matching end. It ensures the block is
            // closed exactly once: either after the first data row or in the outer finally.
            bool FirstPage = false;
            try {
                if(AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "CompanyDescriptionCommon.txt")) {
                    // Matched by the NoPgBreakEnd call after the first data row; if no row prints,
                    // the block is closed at the end of the routine.
                    Report.NoPgBreakBegin();
                    FirstPage = true;
                    MvModelUnit.TGridMd RawDataGrid = (MvModelUnit.TGridMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(aGridAddress);
                    SelvoLia.TCyveviaRowFrame GridRow = new SelvoLia.TCyveviaRowFrame();
                    string RowCaption;
                    // Grid rows are indexed from 1, matching the loop below. An empty description
                    // in row 1 suppresses the whole table.
                    RowCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(RawDataGrid, "description-edit", 1);
                    if(!string.IsNullOrEmpty(RowCaption)) {
                        Report.TextPrint(aHeadline, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                        Report.NewRow(TRowSpacing.rsManual);
                        GridRow = new SelvoLia.TCyveviaRowFrame();
                        try {
                            RawDataGrid = (MvModelUnit.TGridMd)((AuditStorageUnit.TAuditStorageUnit)Report.AppStorageUnit).ModelManager.GetModelWithAddress(aGridAddress);
                            // Sets up a frame of 3 cells for the header row, and it is set up
                            // again after each data row.
                            AuditPrint.TAuditPrintout.InitRowFrame(Self, ref GridRow, 3);
                            // Splits the width into thirds with integer division. For a right
                            // margin of 181: cell 0 ends at 60, cell 1 at 120 (60 shifted left
                            // once) and cell 2 at 181, so the last column is the widest. Text
                            // starts one unit past each border.
                            GridRow[2].EndPosition = Report.GlueToRightMargin();
                            GridRow[0].EndPosition = GridRow[2].EndPosition / 3;
                            GridRow[1].EndPosition = GridRow[0].EndPosition << 1;
                            // The header texts read indices up to 16, so they print only when the
                            // file has at least 17 lines. There are two header rows: captions 12,
                            // 14 and 15 on the first, and 13 and 16 on the second.
                            if(StringList.Count > 16) {
                                Report.TextPrint(StringList.get_Strings(12), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                Report.TextPrint(StringList.get_Strings(14), GridRow[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                Report.TextPrint(StringList.get_Strings(15), GridRow[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                Report.NewRow(TRowSpacing.rsManual, GridRow);
                                Report.TextPrint(StringList.get_Strings(13), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                                Report.TextPrint(StringList.get_Strings(16), GridRow[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefaultBold), TTabAlignment.taLeftJustify);
                            }
                            // Closes the header row, drawing the frame, before the data rows
                            // start.
                            Report.NewRow(TRowSpacing.rsManual, GridRow);
                            for(int ARawDataRowCounter = 1; ARawDataRowCounter <= RawDataGrid.RowCount(); ARawDataRowCounter++) {
                                RowCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(RawDataGrid, "description-edit", ARawDataRowCounter);
                                // Each column's text is split to fit inside its cell borders, with
                                // one unit of margin from the frame lines.
                                ADescriptionLines = Report.LongTextSplit(RowCaption, 1, GridRow[0].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), false);
                                RowCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(RawDataGrid, "planned-edit", ARawDataRowCounter);
                                APlannedLines = Report.LongTextSplit(RowCaption, GridRow[0].EndPosition + 1, GridRow[1].EndPosition - 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), false);
                                RowCaption = MvUtilsUnit.TMvUtil.GetGridCellStrValue(RawDataGrid, "posts-edit", ARawDataRowCounter);
                                APostsLines = Report.LongTextSplit(RowCaption, GridRow[1].EndPosition + 1, GridRow[2].EndPosition - -1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), false);
                                try {
                                    // Iterates over the largest line count of the three columns.
                                    // For example, counts 2, 4 and 1 give i from 0 to 3, and
                                    // columns with fewer lines print nothing on the later rows.
                                    for(int i = 0; i <= Borland.Vcl.Units.Math.Max(ADescriptionLines.Count - 1, Borland.Vcl.Units.Math.Max(APlannedLines.Count - 1, APostsLines.Count - 1)); i++) {
                                        if(i < ADescriptionLines.Count) Report.TextPrint(ADescriptionLines[i].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                        if(i < APlannedLines.Count) Report.TextPrint(APlannedLines[i].JustGetText(), GridRow[0].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                        if(i < APostsLines.Count) Report.TextPrint(APostsLines[i].JustGetText(), GridRow[1].EndPosition + 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.fanDefault), TTabAlignment.taLeftJustify);
                                        // From the second text line onward,
                                        // SecondRowOfCellRowFrame is applied to the frame, so
                                        // continuation lines of one grid row get a different frame
                                        // style from the first line.
                                        if(i > 0) AuditPrint.TAuditPrintout.SecondRowOfCellRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(Report) as AuditPrint.TAuditMvPrintout.MetaClass, ref GridRow, 3);
                                        // Starts a new row only while some column still has lines
                                        // left. The last line of a grid row is closed at the
                                        // 14-height NewRow below, after the frame style for that
                                        // row has been chosen. With a maximum of 3 lines, NewRow
                                        // runs after i=0 and i=1 only.
                                        if(i < (ADescriptionLines.Count - 1) || i < (APlannedLines.Count - 1) || i < (APostsLines.Count - 1)) Report.NewRow(TRowSpacing.rsManual, GridRow);
                                    }
                                    // On the last grid row, the frame switches to a last-row
                                    // style. The variant chosen depends on whether any of its
                                    // cells wrapped onto more than one line.
                                    if(ARawDataRowCounter == RawDataGrid.RowCount())
                                        if(ADescriptionLines.Count > 1 || APlannedLines.Count > 1 || APostsLines.Count > 1) AuditPrint.TAuditPrintout.LastRowNoTopLineRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(Report) as AuditPrint.TAuditMvPrintout.MetaClass, ref GridRow, 3);
                                        else AuditPrint.TAuditPrintout.LastRowRowFrame(Borland.Delphi.Units.System.GetMetaFromObject(Report) as AuditPrint.TAuditMvPrintout.MetaClass, ref GridRow, 3);
                                    Report.NewRow(TRowSpacing.rsManual, 14, GridRow);
                                    // Resets the frame to three fresh cells, because the per-line
                                    // and last-row calls above change it.
                                    AuditPrint.TAuditPrintout.InitRowFrame(Self, ref GridRow, 3);
                                    // Ends the no-page-break block after the first data row, so
                                    // the rest of the table may break across pages.
                                    if(FirstPage) {
                                        Report.NoPgBreakEnd();
                                        FirstPage = false;
                                    }
                                }
                                finally {
                                    { object Temp = ADescriptionLines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); ADescriptionLines = Temp as MemoTextSplitUnit.TMemoLines; }
                                    { object Temp = APlannedLines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); APlannedLines = Temp as MemoTextSplitUnit.TMemoLines; }
                                    { object Temp = APostsLines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); APostsLines = Temp as MemoTextSplitUnit.TMemoLines; }
                                }
                            }
                            // Adds spacing after the table with no frame.
                            Report.NewRow(TRowSpacing.rsManual, 15, null);
                        }
                        finally {
                            // After a completed loop, the three line lists are already null
                            // because the inner finally frees and nulls them. These calls free a
                            // list that was created by LongTextSplit before the inner try was
                            // entered, when a later split raised an exception.
                            GridRow.Free();
                            { object Temp = ADescriptionLines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); ADescriptionLines = Temp as MemoTextSplitUnit.TMemoLines; }
                            { object Temp = APlannedLines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); APlannedLines = Temp as MemoTextSplitUnit.TMemoLines; }
                            { object Temp = APostsLines; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp); APostsLines = Temp as MemoTextSplitUnit.TMemoLines; }
                        }
                    }
                }
            }
            finally {
                // Closes the no-page-break block when no data row closed it, for example when row
                // 1 has no description, when the grid has no rows, or when an exception occurred
                // before the first row finished.
                if(FirstPage) Report.NoPgBreakEnd();
                StringList.Free();
            }
        }
        /// <summary>
        /// Passes all arguments unchanged to the TAuditMvPrintout base constructor.
        /// </summary>
        public TPrintSummaryPlanning(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
    public partial class TPrintSelectionPlanning : AuditPrint.TAuditMvPrintout {
        /// <summary>
        /// Prints the descript memo under caption 0 of SelectionPlanning.txt, but only when the
        /// file loads and the memo is not empty. The attachment list prints in every case.
        /// </summary>
        internal static void PrintBodyContentToReport(TPrintSelectionPlanning.MetaClass Self, string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
            Borland.Vcl.TStringList StringList;
            MvModelUnit.TMd Model = Report.MM.GetModelWithAddress(BasicAddress + "/" + "descript");
            // The memo is read before the caption file is loaded. The model at this address must
            // exist and be a string model, or the cast or the Value access throws before anything
            // prints.
            string MemoStr = ((MvModelUnit.TStrMd)Model).Value;
            StringList = new Borland.Vcl.TStringList();
            try {
                if(AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "SelectionPlanning.txt") && !string.IsNullOrEmpty(MemoStr)) {
                    Report.PrintMemo(StringList.get_Strings(0), MemoStr);
                }
            }
            finally {
                StringList.Free();
            }
            Report.PrintAttachmentList(MvFormItemMd);
        }
        /// <summary>
        /// Forwards to the static implementation, with this class's MetaClass instance as Self.
        /// </summary>
        public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
            PrintBodyContentToReport(TPrintSelectionPlanning.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        /// <summary>
        /// Passes all arguments unchanged to the TAuditMvPrintout base constructor.
        /// </summary>
        public TPrintSelectionPlanning(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
}
