/*
 * Prints three form sections of a company description. For each one, label text comes from a
 * line-numbered text file and values come from models found at the form's base address plus "/"
 * and a fixed key. Each PrintBodyContent override hands the work to a static
 * PrintBodyContentToReport, passing MetaClass.Instance. That method casts the report's storage
 * unit to TAuditStorageUnit, prints figures, memos, grids and the risk list when its label file
 * loads, and prints the attachment list whether or not it loads. A label line is used only after a
 * Count check, so a short label file drops sections instead of throwing. The irregularity printer
 * adds PrintRiskGrid, which lays out inherent risks as a three-column framed table.
 */
namespace PrintCompanyDescriptionUnit {
    using AccountClaimConnectionUnit;
    using AuditPrint;
    using AuditStorageUnit;
    using BaseAppStorageUnit;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using MemoTextSplitUnit;
    using SelvoLia;
    using MvCompanyDescriptionUnit;
    using MvModelUnit;
    using MvNavigationTreeUnit;
    using PostConnectionUnit;
    using RiskFrameUnit;
    using System;
    using System.Windows.Forms;
    
    
    [Borland.Delphi.TUnitNameAttribute("PrintCompanyDescriptionUnit")]
    public partial class TPrintMaterialityNumber : TPrintCompanyDescriptionBase {
        
        /// <summary>
        /// Prints the materiality section: up to five label-and-amount lines, an optional tax-limit
        /// memo, an annotations memo and the risk list. The attachment list and a 23-unit gap
        /// follow even when MaterialityNumber.txt fails to load, because they sit outside the if
        /// but inside the try. DataList is freed in the finally block on every path through the
        /// try.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            // DataList holds the label file, one label per line; label n is line n of the file.
            TStringList DataList = new TStringList();
            TAuditStorageUnit fAuditStorageUnit;
            // The cast requires the report's storage unit to be a TAuditStorageUnit. Both the
            // model manager and LocalLanguage used below come from it.
            fAuditStorageUnit = ((TAuditStorageUnit)(Report.AppStorageUnit));
            try {
                // FillStringListFromFile reports success as a bool. When it returns false, every
                // figure, memo and the risk list are skipped.
                if (AuditPrint.Units.AuditPrint.FillStringListFromFile(DataList, "MaterialityNumber.txt")) {
                    double MaterialityNumberValue;
                    int OtherValue;
                    // The five figures are printed only when the text file has more than sixteen
                    // lines. They use label lines 0, 16, 1, 2 and 3, in that order.
                    if ((DataList.Count > 16)) {
                        // Unlike the taxlimit lookup below, these five lookups are not
                        // null-checked. Each address must therefore resolve to a model of the cast
                        // type, or the .Value read fails.
                        MaterialityNumberValue = ((TFloatMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "total-result-error-in-qualified-opinion")))))).Value;
                        // TrimRight strips trailing blanks from the label so exactly one space
                        // separates it from the amount. The amount is formatted as currency with
                        // zero decimals, so the fraction is not shown.
                        Report.TextPrint((SysUtils.TrimRight(DataList.get_Strings(0)) + (" " + SysUtils.FloatToStrF(MaterialityNumberValue, TFloatFormat.ffCurrency, 8, 0))), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        MaterialityNumberValue = ((TFloatMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "overall-work-materiality")))))).Value;
                        Report.TextPrint((SysUtils.TrimRight(DataList.get_Strings(16)) + (" " + SysUtils.FloatToStrF(MaterialityNumberValue, TFloatFormat.ffCurrency, 8, 0))), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        MaterialityNumberValue = ((TFloatMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "limit-balance-sheet-item")))))).Value;
                        Report.TextPrint((SysUtils.TrimRight(DataList.get_Strings(1)) + (" " + SysUtils.FloatToStrF(MaterialityNumberValue, TFloatFormat.ffCurrency, 8, 0))), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        // These two keys hold integer models (TIntMd). Their values widen to
                        // double in the FloatToStrF call, so they print in the same currency style
                        // as the float figures above.
                        OtherValue = ((TIntMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "classification-error")))))).Value;
                        Report.TextPrint((SysUtils.TrimRight(DataList.get_Strings(2)) + (" " + SysUtils.FloatToStrF(OtherValue, TFloatFormat.ffCurrency, 8, 0))), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        OtherValue = ((TIntMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "distribution-amount-single-post")))))).Value;
                        Report.TextPrint((SysUtils.TrimRight(DataList.get_Strings(3)) + (" " + SysUtils.FloatToStrF(OtherValue, TFloatFormat.ffCurrency, 8, 0))), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        // The custom 23-unit row leaves a larger gap between the figure block and
                        // the memos that follow.
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 23, null);
                    }
                    string OtherStringValue;
                    // AnsiSameText compares case-insensitively, so the tax-limit memo is left out
                    // when LocalLanguage is "SVE" in any letter case.
                    if (!SysUtils.AnsiSameText(fAuditStorageUnit.LocalLanguage, "SVE")) {
                        // The existence check comes before the cast. If no taxlimit model exists
                        // at this address, the memo is skipped rather than causing a failed read.
                        if ((fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "taxlimit")))) != null)) {
                            OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "taxlimit")))))).Value;
                            if (((DataList.Count > 15) 
                                        && (OtherStringValue != ""))) {
                                Report.PrintMemo(DataList.get_Strings(15), OtherStringValue);
                            }
                        }
                    }
                    OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "annotations")))))).Value;
                    if (((DataList.Count > 4) 
                                && (OtherStringValue != ""))) {
                        Report.PrintMemo(DataList.get_Strings(4), OtherStringValue);
                    }
                    // The risk list is printed only inside the successful-load branch, after all
                    // the memos.
                    PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
                }
                // The attachment list sits outside the load check, so it prints even when the
                // label file is missing.
                Report.PrintAttachmentList(MvFormItemMd);
                Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 23, null);
            }
            finally {
                DataList.Free();
            }
        }
        
        /// <summary>
        /// The instance override only forwards its arguments, with the class's MetaClass instance,
        /// to the static worker above.
        /// </summary>
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        
        /// <summary>
        /// RunClassConstructor forces the static initialisation of the PrintCompanyDescriptionUnit
        /// unit class to run before this type is first used.
        /// </summary>
        static TPrintMaterialityNumber() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
        }
        
        /// <summary>
        /// All four arguments pass straight to the TPrintCompanyDescriptionBase constructor.
        /// </summary>
        public TPrintMaterialityNumber(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : 
                base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("PrintCompanyDescriptionUnit")]
    public partial class TPrintItEnvironmentCompanyDescription : TPrintCompanyDescriptionBase {
        
        /// <summary>
        /// Prints the IT-environment section. It runs in this order: control risk, evaluation
        /// checklist or memo, observation checklist or memo, controls grid, summary memo, risk
        /// list, and a double row. Both label files must load for any of this to print. The
        /// attachment list is printed after the finally block, so it appears whether or not the
        /// files loaded.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TStringList DataList = new TStringList();
            TAuditStorageUnit fAuditStorageUnit;
            // The second list supplies the column labels that PrintGrid uses for both checklist
            // grids.
            TStringList GenericCheckListDataList = new TStringList();
            fAuditStorageUnit = ((TAuditStorageUnit)(Report.AppStorageUnit));
            try {
                // The && short-circuits, so GenericCheckList.txt is not read when the first file
                // fails to load.
                if ((AuditPrint.Units.AuditPrint.FillStringListFromFile(DataList, "CompanyDescriptionItEnvironment.txt") 
                            && AuditPrint.Units.AuditPrint.FillStringListFromFile(GenericCheckListDataList, "GenericCheckList.txt"))) {
                    if ((DataList.Count > 5)) {
                        PrintControlRisk(Self, fAuditStorageUnit, DataList.get_Strings(5), Report);
                    }
                    TGridMd ControlsGrid;
                    string OtherStringValue;
                    if (((TBoolMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "use-evaluation-checklist")))))).Value) {
                        if ((DataList.Count > 1)) {
                            // LongTextPrint wraps the heading between position 0 and the right
                            // margin.
                            Report.LongTextPrint(DataList.get_Strings(1), 0, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold));
                        }
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        // The grid lives one level deeper than the flag, at
                        // BasicAddress/evaluation-checklist/checklist.
                        ControlsGrid = ((TGridMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + ("evaluation-checklist" + "/checklist")))))));
                        Report.PrintGrid(ControlsGrid, GenericCheckListDataList);
                        // A 14-unit gap follows each checklist grid.
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 14, null);
                    }
                    else {
                        OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "evaluation-memo")))))).Value;
                        if (((DataList.Count > 1) 
                                    && (OtherStringValue != ""))) {
                            Report.PrintMemo(DataList.get_Strings(1), OtherStringValue);
                        }
                    }
                    if (((TBoolMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "use-observation-checklist")))))).Value) {
                        if ((DataList.Count > 2)) {
                            Report.LongTextPrint(DataList.get_Strings(2), 0, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold));
                        }
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        ControlsGrid = ((TGridMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + ("observation-checklist" + "/checklist")))))));
                        Report.PrintGrid(ControlsGrid, GenericCheckListDataList);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 14, null);
                    }
                    else {
                        OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "observation")))))).Value;
                        if (((DataList.Count > 2) 
                                    && (OtherStringValue != ""))) {
                            Report.PrintMemo(DataList.get_Strings(2), OtherStringValue);
                        }
                    }
                    if ((DataList.Count > 3)) {
                        PrintControlGrid(Self, fAuditStorageUnit, DataList.get_Strings(3), ("" + (BasicAddress + ("/" + "controls-model-endless"))), Report);
                    }
                    OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "summary-memo")))))).Value;
                    if (((DataList.Count > 4) 
                                && (OtherStringValue != ""))) {
                        Report.TextPrint(DataList.get_Strings(4), 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afHeading), ReportTypesUnit.TTabAlignment.taLeft);
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                        Report.PrintMemo("", OtherStringValue);
                    }
                    PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
                    // A double row ends the section before the attachment list.
                    Report.NewRow(ReportTypesUnit.TRowSpacing.rsDouble);
                }
            }
            finally {
                DataList.Free();
            }
            // This runs after the finally block, so the attachment list still prints when either
            // label file failed to load.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        
        static TPrintItEnvironmentCompanyDescription() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
        }
        
        public TPrintItEnvironmentCompanyDescription(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : 
                base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
    
    [Borland.Delphi.TUnitNameAttribute("PrintCompanyDescriptionUnit")]
    public partial class TPrintInregularityAndErrorsCompanyDescription : TPrintCompanyDescriptionBase {
        
        [Borland.Delphi.TMethodAttribute(4)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TStringList DataList = new TStringList();
            TAuditStorageUnit fAuditStorageUnit;
            fAuditStorageUnit = ((TAuditStorageUnit)(Report.AppStorageUnit));
            try {
                if (AuditPrint.Units.AuditPrint.FillStringListFromFile(DataList, "CompanyDescriptionInregularityAndErrors.txt")) {
                    string OtherStringValue;
                    OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "result1-memo")))))).Value;
                    if (((DataList.Count > 0) 
                                && (OtherStringValue != ""))) {
                        Report.PrintMemo(DataList.get_Strings(0), OtherStringValue);
                    }
                    OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "smallcompany-memo")))))).Value;
                    if (((DataList.Count > 1) 
                                && (OtherStringValue != ""))) {
                        Report.PrintMemo(DataList.get_Strings(1), OtherStringValue);
                    }
                    OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "unexpected-memo")))))).Value;
                    if (((DataList.Count > 2) 
                                && (OtherStringValue != ""))) {
                        Report.PrintMemo(DataList.get_Strings(2), OtherStringValue);
                    }
                    if ((DataList.Count > 3)) {
                        // Each risk-factor grid reads its rows from a sub-address of the form's
                        // base address.
                        PrintRiskFactorsGrid(Self, DataList.get_Strings(3), ("" + (BasicAddress + ("/" + "financial-report-errors"))), Report);
                    }
                    if ((DataList.Count > 4)) {
                        PrintRiskFactorsGrid(Self, DataList.get_Strings(4), ("" + (BasicAddress + ("/" + "owner-errors"))), Report);
                    }
                    if ((DataList.Count > 5)) {
                        // The form item passed here is what PrintRiskGrid uses to find the company
                        // description model whose risks it lists.
                        PrintRiskGrid(Self, DataList.get_Strings(5), BasicAddress, Report, MvFormItemMd);
                    }
                    OtherStringValue = ((TStrMd)(fAuditStorageUnit.ModelManager.GetModelWithAddress(("" + (BasicAddress + ("/" + "conclusion-memo")))))).Value;
                    if (((DataList.Count > 6) 
                                && (OtherStringValue != ""))) {
                        Report.PrintMemo(DataList.get_Strings(6), OtherStringValue);
                    }
                    PrintRiskList(Self, BasicAddress, MvFormItemMd, Report);
                }
            }
            finally {
                DataList.Free();
            }
            Report.PrintAttachmentList(MvFormItemMd);
        }
        
        /// <summary>
        /// Prints a three-column table of inherent specific risks: risk note, post connections and
        /// account-claim connections. The risks are taken from the company description model linked
        /// to aMvFormItemMd. The heading, column titles and first risk row are kept on one page. If
        /// CompanyDescriptionCommon.txt fails to load, nothing is printed at all, not even
        /// aHeadline.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4)]
        internal static void PrintRiskGrid(MetaClass Self, string aHeadline, string aBasicAddress, TAuditPrintout Report, TMvFormItemMd aMvFormItemMd) {
            int LoopCounter;
            TInherentRiskObj InherentRisk;
            // The three line lists start as null. This gives the outer finally a defined value to
            // free even when no risk is processed.
            TMemoLines RiskDescriptionLines = null;
            TMemoLines PostLines = null;
            TMemoLines AccountLines = null;
            TStringList DataList;
            TCyveviaRowFrame RowFrame;
            int RiskCounter;
            int PostCounter;
            DataList = new TStringList();
            try {
                if (AuditPrint.Units.AuditPrint.FillStringListFromFile(DataList, "CompanyDescriptionCommon.txt")) {
                    // The page-break guard opens before the headline. It is closed after the first
                    // risk row or, when there are no risks, in the empty-table branch.
                    Report.NoPgBreakBegin();
                    // NoPgBreakSet makes sure NoPgBreakEnd is called only once, after the first
                    // risk row.
                    bool NoPgBreakSet = true;
                    Report.TextPrint(aHeadline, 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.taLeft);
                    Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal);
                    RowFrame = new TCyveviaRowFrame();
                    try {
                        // InitRowFrame prepares a three-column frame; this call happens again
                        // after every risk row.
                        TAuditPrintout.InitRowFrame(Self, ref RowFrame, 3);
                        // The columns are measured back from the right margin in 50-unit steps.
                        // For example, with a margin at 180 the edges are 80, 130 and 180. Text
                        // then starts at 1, 81 and 131 and wraps before 79, 129 and 179, leaving
                        // one unit of padding inside each border.
                        RowFrame[2].EndPosition = Report.GlueToRightMargin();
                        RowFrame[1].EndPosition = (RowFrame[2].EndPosition - 50);
                        RowFrame[0].EndPosition = (RowFrame[1].EndPosition - 50);
                        // Column headings are printed only when the common text file has more than
                        // 16 lines.
                        if ((DataList.Count > 16)) {
                            Report.TextPrint(DataList.get_Strings(10), 1, 
                                    AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.taLeft);
                            Report.TextPrint(DataList.get_Strings(11), (RowFrame[0].EndPosition + 1), 
                                    AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.taLeft);
                            Report.TextPrint(DataList.get_Strings(16), (RowFrame[1].EndPosition + 1), 
                                    AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afBold), ReportTypesUnit.TTabAlignment.taLeft);
                        }
                        // Passing RowFrame ends the heading row with the frame set up above.
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal, RowFrame);
                        // PrintedRiskCount counts every risk row printed. If it stays 0, the
                        // empty-table branch below closes the frame and the page-break guard.
                        int PrintedRiskCount = 0;
                        IFormRiskList RiskList;
                        // The form list holds at most one entry. When no company description model
                        // is found, the list stays empty and no risks are expected back.
                        TSortedFormMdGroupList RiskFormList = new TSortedFormMdGroupList();
                        TMvCompanyDescriptionModel CompanyDescriptionModel = TMvCompanyDescriptionModel.GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie.bpj, aMvFormItemMd);
                        if ((CompanyDescriptionModel != null)) {
                            RiskFormList.Add(CompanyDescriptionModel);
                        }
                        // The result is grouped: the outer index walks groups up to FormRiskCount,
                        // and the inner index walks each group's RiskCount entries. Each entry is
                        // cast to TInherentRiskObj.
                        RiskList = TRisk_Frame.GetRisksByRiskTypeStrList(Report.AppStorageUnit, ReTypes.TRiskTypes.rtInherentSpecRisk, RiskFormList, "", true, "");
                        var MaxRiskIndex = (RiskList.FormRiskCount - 1);
                        for (RiskCounter = 0; (RiskCounter <= MaxRiskIndex); RiskCounter++) {
                            var MaxPostIndex = (RiskList[RiskCounter].RiskCount - 1);
                            for (PostCounter = 0; (PostCounter <= MaxPostIndex); PostCounter++) {
                                PrintedRiskCount = (PrintedRiskCount + 1);
                                InherentRisk = ((TInherentRiskObj)(RiskList[RiskCounter][PostCounter]));
                                if ((InherentRisk.RiskNote != "")) {
                                    // Each non-empty text is split into lines that fit its column.
                                    // An empty text gets an empty TMemoLines, so the line loop can
                                    // treat all three columns alike.
                                    RiskDescriptionLines = Report.LongTextSplit(InherentRisk.RiskNote, 1, (RowFrame[0].EndPosition - 1), 
                                            AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                                }
                                else {
                                    RiskDescriptionLines = new TMemoLines();
                                }
                                if ((InherentRisk.PostConnections != "")) {
                                    PostLines = Report.LongTextSplit(InherentRisk.PostConnections, ((RowFrame[0].EndPosition + 1)), ((RowFrame[1].EndPosition - 1)), 
                                            AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                                }
                                else {
                                    PostLines = new TMemoLines();
                                }
                                if ((InherentRisk.AccountClaimConnections != "")) {
                                    // The stored account-claim connection string is parsed and
                                    // printed as a short comma-separated list.
                                    IAccountClaimConnections AccountClaimConnections = new TAccountClaimConnections(Report.AppStorageUnit, InherentRisk.AccountClaimConnections);
                                    AccountLines = Report.LongTextSplit(AccountClaimConnections.MakeShortValueCommaList(), ((RowFrame[1].EndPosition + 1)), ((RowFrame[2].EndPosition - 1)), 
                                            AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), false);
                                }
                                else {
                                    AccountLines = new TMemoLines();
                                }
                                try {
                                    // The loop runs as many times as the longest column has lines.
                                    // For example, with 3 note lines, 1 post line and 2 account
                                    // lines it runs 3 times. The post column prints only on pass
                                    // 0, and the account column on passes 0 and 1.
                                    for (LoopCounter = 0; (LoopCounter 
                                                <= (global::System.Math.Max(RiskDescriptionLines.Count, global::System.Math.Max(PostLines.Count, AccountLines.Count)) - 1)); LoopCounter++) {
                                        if ((LoopCounter < RiskDescriptionLines.Count)) {
                                            Report.TextPrint(RiskDescriptionLines[LoopCounter].JustGetText(), 1, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                                        }
                                        if ((LoopCounter < PostLines.Count)) {
                                            Report.TextPrint(PostLines[LoopCounter].JustGetText(), (RowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                                        }
                                        if ((LoopCounter < AccountLines.Count)) {
                                            Report.TextPrint(AccountLines[LoopCounter].JustGetText(), (RowFrame[1].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), ReportTypesUnit.TTabAlignment.taLeft);
                                        }
                                        // From the second line of a risk onward, the frame
                                        // switches to its continuation form for the remaining
                                        // lines of the same cell row.
                                        if ((LoopCounter > 0)) {
                                            TAuditPrintout.SecondRowOfCellRowFrame((Borland.Delphi.Units.System.GetMetaFromObject(Report) as TAuditPrintout.TAuditPrintoutMeta), ref RowFrame, 3);
                                        }
                                        // A new row starts only when some column still has a line
                                        // after this one. With line counts 3, 1 and 2, passes 0
                                        // and 1 break the row and pass 2 does not; the 14-unit
                                        // NewRow below ends the last line instead.
                                        if (((LoopCounter < (RiskDescriptionLines.Count - 1)) 
                                                    || ((LoopCounter < (PostLines.Count - 1)) 
                                                    || (LoopCounter < (AccountLines.Count - 1))))) {
                                            Report.NewRow(ReportTypesUnit.TRowSpacing.rsNormal, RowFrame);
                                        }
                                    }
                                    // The last risk in a group gets a closing frame. The
                                    // no-top-line variant is used when that risk spanned more than
                                    // one line; otherwise the plain last-row frame is used.
                                    if ((PostCounter == (RiskList[RiskCounter].RiskCount - 1))) {
                                        if (((RiskDescriptionLines.Count > 1) 
                                                    || ((PostLines.Count > 1) 
                                                    || (AccountLines.Count > 1)))) {
                                            TAuditPrintout.LastRowNoTopLineRowFrame(Self, ref RowFrame, 3);
                                        }
                                        else {
                                            TAuditPrintout.LastRowRowFrame(Self, ref RowFrame, 3);
                                        }
                                    }
                                    // This ends the risk's final line with the current frame. The
                                    // frame is then reset so the next risk starts from a fresh
                                    // three-column layout.
                                    Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 14, RowFrame);
                                    TAuditPrintout.InitRowFrame(Self, ref RowFrame, 3);
                                    // The guard closes after the first risk, so only the headings
                                    // and that first row are kept together on one page.
                                    if (NoPgBreakSet) {
                                        Report.NoPgBreakEnd();
                                        NoPgBreakSet = false;
                                    }
                                }
                                finally {
                                    // FreeAndNil takes an object by ref, so each list goes through
                                    // an object temporary. The as cast then copies the null back.
                                    // This clears each variable so the outer finally does not free
                                    // the same list again.
                                    object RiskDescriptionObject = RiskDescriptionLines;
                                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref RiskDescriptionObject);
                                    RiskDescriptionLines = RiskDescriptionObject as TMemoLines;
                                    object PostObject = PostLines;
                                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref PostObject);
                                    PostLines = PostObject as TMemoLines;
                                    object AccountObject = AccountLines;
                                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref AccountObject);
                                    AccountLines = AccountObject as TMemoLines;
                                }
                            }
                        }
                        // With no risks, the header is closed with a last-row frame and the
                        // still-open page-break guard is ended here.
                        if ((PrintedRiskCount == 0)) {
                            TAuditPrintout.LastRowRowFrame(Self, ref RowFrame, 3);
                            Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 14, RowFrame);
                            Report.NoPgBreakEnd();
                        }
                        // A 14-unit gap without a frame separates the table from the conclusion
                        // memo.
                        Report.NewRow(ReportTypesUnit.TRowSpacing.rsCustom, 14, null);
                    }
                    finally {
                        // The outer finally frees the frame, plus any line lists still held if the
                        // inner block was left before its own cleanup ran.
                        RowFrame.Free();
                        object RiskDescriptionObject = RiskDescriptionLines;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref RiskDescriptionObject);
                        RiskDescriptionLines = RiskDescriptionObject as TMemoLines;
                        object PostObject = PostLines;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref PostObject);
                        PostLines = PostObject as TMemoLines;
                        object AccountObject = AccountLines;
                        Borland.Vcl.Units.SysUtils.FreeAndNil(ref AccountObject);
                        AccountLines = AccountObject as TMemoLines;
                    }
                }
            }
            finally {
                // The label list is freed whether or not the file loaded.
                DataList.Free();
            }
        }
        
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        
        static TPrintInregularityAndErrorsCompanyDescription() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PrintCompanyDescriptionUnit.Units.PrintCompanyDescriptionUnit).TypeHandle);
        }
        
        public TPrintInregularityAndErrorsCompanyDescription(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : 
                base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
}
