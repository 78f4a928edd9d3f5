/*
 * Prints closing-audit forms into an audit report. The captions come from lines of small text
 * files, and the values come from the report's model manager. TPrintClosingAuditHead prints a
 * checklist heading, an optional description memo and the attachments.
 * TPrintBaseClosingAuditCheckList holds the shared checklist flow, which runs in this order: it
 * checks that the form exists, prints a question, answer and note table from the form's grid, then
 * optional note and conclusion memos, then the attachments. Each concrete subclass only names its
 * caption file through GetFileName.
 */
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using AuditPrint;
using BaseAppStorageUnit;
using RePaths.Units;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace PrintClosingAuditCheckListUnit {
    [TUnitName("PrintClosingAuditCheckListUnit")]
    public partial class TPrintClosingAuditHead : TAuditMvPrintout {
        public TPrintClosingAuditHead(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
        [TMethod(4u)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TStringList StringList;
            StringList = new TStringList();
            try {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "ClosingAuditHead.txt");
                if (StringList.Count > 0)
                    Report.PrintCheckList(StringList.Strings[0], MvFormItemMd);
                string Descript;
                // The model at this address is cast to TStrMd. The memo is printed only when both
                // its caption line and a non-empty text exist. For example, a one-line file prints
                // the heading but never this memo.
                Descript = ((TStrMd)(Report.MM.GetModelWithAddress(BasicAddress + '/' + "descriptiontext-memo"))).Value;
                if (StringList.Count > 1 && !string.IsNullOrEmpty(Descript))
                    Report.PrintMemo(StringList.Strings[1], Descript);
            }
            finally {
                // The finally block frees the list even when reading the file or printing throws.
                StringList.Free();
            }

            // Attachments are printed outside the try, so they come after the list is freed and
            // only when nothing above threw.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TPrintClosingAuditHead.PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        static TPrintClosingAuditHead() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PrintClosingAuditCheckListUnit.Units.PrintClosingAuditCheckListUnit).TypeHandle);
        }
    }
    /// <summary>
    ///  PrintClosingAuditCheckListUnit contains objects used by AuditDelphi printout of ClosingAuditCheckList.
    /// </summary>
    [TUnitName("PrintClosingAuditCheckListUnit")]
    public abstract partial class TPrintBaseClosingAuditCheckList : TAuditMvPrintout {
        public abstract string GetFileName();
        public TPrintBaseClosingAuditCheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
        [TMethod(4u)]
        internal static void PrintBodyContentToReport(MetaClass Self, string FileName, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            // When the form's address has no model, nothing is printed, not even the headline.
            // PrintBody repeats this check on the same address.
            if (Report.MM.GetModelWithAddress(MvFormItemMd.GetMvAddress()) != null) {
                Report.PrintHeadline(MvFormItemMd.Caption, MvFormItemMd);
                if (RePaths.Units.RePaths.GetIfHelptext())
                    Report.PrintHelpAtTop(MvFormItemMd.GetMvAddress());
                TPrintBaseClosingAuditCheckList.PrintBody(TPrintBaseClosingAuditCheckList.MetaClass.Instance, MvFormItemMd.GetMvAddress(), FileName, MvFormItemMd, Report);
            }
        }

        /// <summary>
        /// Standalone route. It prints the headline with the report name before PrintBody checks
        /// that the form exists, then passes the runtime class and the FormAddress field on.
        /// </summary>
        public override void Body() {
            PrintHeadline(ReportName, MvFormItemMd);
            TPrintBaseClosingAuditCheckList.PrintBody(TObjectHelper.ClassType(this) as TPrintBaseClosingAuditCheckList.MetaClass, FormAddress, GetFileName(), MvFormItemMd, this);
        }
        /// <summary>
        /// The address comes from MvFormItemMd, and the BasicAddress parameter is not read. This
        /// route adds the existence check, the headline and the help text before PrintBody.
        /// </summary>
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TPrintBaseClosingAuditCheckList.PrintBodyContentToReport(TPrintBaseClosingAuditCheckList.MetaClass.Instance, GetFileName(), MvFormItemMd, Report);
        }
        /// <summary>
        /// Takes the same route as PrintBodyContent, so both produce the same output.
        /// </summary>
        public override void PrintNoPageBreakReportPart(TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TPrintBaseClosingAuditCheckList.PrintBodyContentToReport(TPrintBaseClosingAuditCheckList.MetaClass.Instance, GetFileName(), MvFormItemMd, Report);
        }
        [TMethod(4u)]
        public static void PrintBody(MetaClass Self, string FormAddress, string FileName, TMvFormItemMd MvFormItemMd, TAuditPrintout Report) {
            // Stops before any output when the form is missing, so the help text, table, memos and
            // attachments all depend on this check.
            if (Report.MM.GetModelWithAddress(FormAddress) != null) {
                if (RePaths.Units.RePaths.GetIfHelptext())
                    Report.PrintHelpAtTop(FormAddress + '/');
                TStringList StringList;
                StringList = new TStringList();
                try {
                    AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, FileName);
                    TGridMd ChecklistGrid;
                    // The checklist grid lives under the form at "checklist". Its caption, answer
                    // and col-note columns feed the table's question, answer and comment cells.
                    ChecklistGrid = ((TGridMd)(Report.MM.GetModelWithAddress(FormAddress + '/' + "checklist")));
                    TColMd Col1;
                    TColMd Col2;
                    TColMd Col3;
                    Col1 = ((TColMd)(ChecklistGrid.GetModelWithAddress("caption")));
                    Col2 = ((TColMd)(ChecklistGrid.GetModelWithAddress("answer")));
                    Col3 = ((TColMd)(ChecklistGrid.GetModelWithAddress("col-note")));
                    // The grid's row count is passed so the table covers every row of the
                    // checklist.
                    Report.PrintQuestionYesNoCommentTable(Col1, Col2, Col3, ChecklistGrid.RowCount());
                    string Descript;
                    Descript = ((TStrMd)(Report.MM.GetModelWithAddress(FormAddress + '/' + "note"))).Value;
                    // Each memo needs both its caption line and a non-empty text. For example,
                    // with a one-line file and both texts filled, only the note is printed.
                    if (StringList.Count > 0 && !string.IsNullOrEmpty(Descript))
                        Report.PrintMemo(StringList.Strings[0], Descript);
                    Descript = ((TStrMd)(Report.MM.GetModelWithAddress(FormAddress + '/' + "conclusion"))).Value;
                    if (StringList.Count > 1 && !string.IsNullOrEmpty(Descript))
                        Report.PrintMemo(StringList.Strings[1], Descript);
                }
                finally {
                    StringList.Free();
                }

                // Attachments are printed after the list is freed, but still inside the existence
                // check.
                Report.PrintAttachmentList(MvFormItemMd);
            }
        }
        static TPrintBaseClosingAuditCheckList() {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PrintClosingAuditCheckListUnit.Units.PrintClosingAuditCheckListUnit).TypeHandle);
        }
    }


    /// <summary>
    /// The subclasses below differ only in the caption file they return, and all printing is
    /// inherited.
    /// </summary>
    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintAdministrationCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditAdministrationCACheckList.txt";
        }
        public TPrintAdministrationCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintBookkeepingCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditBookkeepingCACheckList.txt";
        }
        public TPrintBookkeepingCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintMoneyCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditMoneyLaunderingCheckList.txt";
        }
        public TPrintMoneyCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintUsingCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditUsingOthersWorkCheckList.txt";
        }
        public TPrintUsingCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintEventCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditEventAfterBalanceSheetDayCheckList.txt";
        }
        public TPrintEventCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintStatementCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditStatementFromBoardCheckList.txt";
        }
        public TPrintStatementCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintEvaluationCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditEvalutaionOfIrregularityCheckList.txt";
        }
        public TPrintEvaluationCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintCommunicationCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditCommunicationCheckList.txt";
        }
        public TPrintCommunicationCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintRelatedCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditRelatedPartyCheckList.txt";
        }
        public TPrintRelatedCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintServiceCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditServiceOrganisationCheckList.txt";
        }
        public TPrintServiceCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintClosingAuditCheckListUnit")]
    public class TPrintGoingCACheckList : TPrintBaseClosingAuditCheckList {
        public override string GetFileName() {
            return "ClosingAuditGoingOnConcernCheckList.txt";
        }
        public TPrintGoingCACheckList(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
}
