using Borland.Vcl;
using Borland.Delphi;
using AuditPrint;
using BaseAppStorageUnit;
using RePaths.Units;
using MvModelUnit;
using MvUtilsUnit;
using ReportTypesUnit;
using SelvoLia;
using MvNavigationTreeUnit;
using AuditStorageUnit;
using Borland.Delphi.Units;

namespace PrintDescriptionListUnit {
    /// <summary>
    ///  PrintDescriptionListUnit contains objects used by AuditDelphi printout of DescriptionList.
    /// </summary>
    [TUnitName("PrintDescriptionListUnit")]
    public abstract partial class TPrintAI_Base : TAuditMvPrintout {
        [TMethod(4u)]
        protected internal static void PrintTopListEndless(MetaClass Self, string aBasicAddress, TStringList aStringList, int aStartStringIndex, TAuditMvPrintout Report) {
            TGridMd Grid;
            Grid = ((TGridMd)(((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(aBasicAddress + '/' + "toplist-endless")));
            int GridIndex;
            {
                // The loop runs GridIndex from 0 to RowCount-1. With no rows the bound is -1 and
                // nothing is printed before the closing spacing row.
                var stop__3 = Grid.RowCount() - 1;
                GridIndex = 0;
                if (stop__3 >= GridIndex) {
                    for (;;) {
                        bool AnswerYes;
                        // Grid rows are zero-based here, but the cell lookup takes a one-based
                        // row, hence the +1.
                        AnswerYes = TMvUtil.GetGridCellBoolValue(Grid, "YNchkbox", GridIndex + 1);
                        if (aStringList.Count > ((GridIndex << 1) + aStartStringIndex) + 1) {
                            if (AnswerYes)
                                Report.TextPrint(aStringList.Strings[(GridIndex << 1) + aStartStringIndex], 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.af_normal), TTabAlignment.ta_left);
                            else
                                Report.TextPrint(aStringList.Strings[((GridIndex << 1) + aStartStringIndex) + 1], 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.af_normal), TTabAlignment.ta_left);
                            Report.NewRow(TRowSpacing.rs_punktlista);
                        }

                        if (GridIndex == stop__3)
                            break;

                        GridIndex = GridIndex + 1;
                    }
                }
            }

            Report.NewRow(TRowSpacing.rs_NewPageBeforeRow, 23, null);
        }

        [TMethod(4u)]
        protected internal static void PrintBottomListEndless(MetaClass Self, string aBasicAddress, TStringList aStringList, int aStartStringIndex, TAuditMvPrintout Report) {
            // Needs three lines from aStartStringIndex on: a bold heading, the yes text and the no
            // text. For example, start 3 needs Count > 5, which means at least six lines.
            // Otherwise the whole list is skipped.
            if (aStringList.Count > aStartStringIndex + 2) {
                Report.TextPrint(aStringList.Strings[aStartStringIndex], 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.af_bold), TTabAlignment.ta_left);
                Report.NewRow(TRowSpacing.rs_punktlista);
                // Only the checkbox of the first row (index 1) is read, and it picks between the
                // two texts.
                if (((TBoolMd)(((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(aBasicAddress + '/' + "bottomlist-endless" + '/' + "YNchkbox" + '[' + 1.ToString() + ']'))).Value)
                    Report.TextPrint(aStringList.Strings[aStartStringIndex + 1], 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.af_normal), TTabAlignment.ta_left);
                else
                    Report.TextPrint(aStringList.Strings[aStartStringIndex + 2], 0, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.af_normal), TTabAlignment.ta_left);
                Report.NewRow(TRowSpacing.rs_punktlista);
                Report.NewRow(TRowSpacing.rs_NewPageBeforeRow, 23, null);
            }
        }

        public TPrintAI_Base(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }


    [TUnitName("PrintDescriptionListUnit")]
    public partial class TPrintAI_SummaryJudgement : TPrintAI_Base {
        [TMethod(4u)]
        internal static void PrintBodyContentToReport(MetaClass Self, string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TStringList StringList;
            StringList = new TStringList();
            try {
                AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "AI_SummaryJudgement.txt");
                if (StringList.Count > 0)
                    Report.PrintCheckList(StringList.Strings[0], MvFormItemMd);
                string Descript;
                Descript = ((TStrMd)(((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + '/' + "descriptiontext-memo"))).Value;
                // The memo and its spacing row are printed only when both the caption line and a
                // non-empty text exist.
                if (StringList.Count > 1 && !string.IsNullOrEmpty(Descript)) {
                    Report.PrintMemo(StringList.Strings[1], Descript);
                    Report.NewRow(TRowSpacing.rs_NewPageBeforeRow, 6, null);
                }

                Descript = ((TStrMd)(((TAuditStorageUnit)(Report.AppStorageUnit)).ModelManager.GetModelWithAddress(BasicAddress + '/' + "notetext-memo"))).Value;
                if (StringList.Count > 2 && !string.IsNullOrEmpty(Descript)) {
                    Report.PrintMemo(StringList.Strings[2], Descript);
                    Report.NewRow(TRowSpacing.rs_NewPageBeforeRow, 6, null);
                }

                TPrintAI_Base.PrintBottomListEndless(Self, BasicAddress, StringList, 3, Report);
            }
            finally {
                StringList.Free();
            }

            // Attachments come after the list is freed, outside the try, so they print only when
            // nothing above threw.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
            TPrintAI_SummaryJudgement.PrintBodyContentToReport(MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        public TPrintAI_SummaryJudgement(string ReportName, TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
    }
}
