/*
 * Prints the "consider" section of a routine description audit report. Section labels come from a
 * text file, and the conclusion memos from the routine description model are printed as
 * heading-plus-body pairs. Then comes an optional conclusion memo read from the form's model
 * address, and finally the form's attachment list. The instance override only forwards to the
 * static routine with the metaclass instance, so all printing goes through the passed Report.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using PostConnectionUnit;

namespace PrintRoutineDescriptionUnit
{
    [TUnitName("PrintRoutineDescriptionUnit")]
    public partial class TPrintRoutineDescriptionConsider : AuditPrint.TAuditMvPrintout
    {
        [TMethod(4u)]
        internal static void PrintBodyContentToReport(TPrintRoutineDescriptionConsider.MetaClass Self,  string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
            {
                int StopIdx;
                TStringList S = new TStringList();
                try
                {
                    // When the file cannot be loaded, only the attachment list is printed.
                    if (AuditPrint.Units.AuditPrint.FillStringListFromFile(S, "RoutineDescriptionConsider.txt"))
                    {
                        IFormMemoList MemoList = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionConclusionOfTestsAndObservations(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, Report.AppStorageUnit, "");
                        string Heading = "";
                        // The section header is printed whenever the list exists, even if it holds
                        // no forms.
                        if (MemoList != null)
                        {
                            Report.TextPrint(S.get_Strings(0), 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.SubHeader1FontAlias), ReportTypesUnit.TTabAlignment.taLeftAlignment);
                            Report.NewRow(ReportTypesUnit.TRowSpacing.tsDefaultSpacing);
                        }
                        int StartIdx = 0;
                        // A null list gives -1, so the loop below is skipped.
                        int LastIdx = MemoList != null ? MemoList.FormCount - 1 : -1;
                        int FirstIdx = StartIdx;
                        StopIdx = LastIdx;
                        if (StopIdx >= FirstIdx)
                        {
                            int StringIdx = FirstIdx;
                            // Makes the bound exclusive for the do-while: with FormCount 3,
                            // LastIdx is 2, StopIdx becomes 3, and indices 0, 1 and 2 are printed.
                            StopIdx++;
                            do
                            {
                                Heading = MemoList[StringIdx];
                                // Extra spacing only separates entries, so the first heading
                                // follows the section header directly.
                                if (StringIdx != 0)
                                    Report.NewRow(ReportTypesUnit.TRowSpacing.tsExtraWhitespace, 6, null);
                                Report.TextPrint(Heading, 0.0, AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.SubHeader1FontAlias), ReportTypesUnit.TTabAlignment.taLeftAlignment);
                                Report.NewRow(ReportTypesUnit.TRowSpacing.tsDefaultSpacing);
                                Report.LongTextPrint(MemoList.get_Memos(StringIdx), 0.0, Report.GlueToRightMargin(), AuditPrint.Units.AuditPrint.CnvFontAlias(AuditPrint.TAuditFontAlias.DefaultFontAlias), ReportTypesUnit.TRowSpacing.tsDefaultSpacing, 0);
                                StringIdx++;
                            }
                            while (StringIdx != StopIdx);
                        }
                        Report.NewRow(ReportTypesUnit.TRowSpacing.tsExtraWhitespace, 14, null);
                        // Reads the model at "<BasicAddress>/conclusion-memo", and the cast
                        // expects that model to be a TStrMd.
                        Heading = ((TStrMd)Report.MM.GetModelWithAddress(((BasicAddress + "/") + "conclusion-memo"))).Value;
                        // Prints the memo only when the file has a fourth label line and the memo
                        // text is non-empty.
                        if ((S.Count > 3) && Borland.Delphi.Units.System.StringCompare(Heading, "") != 0)
                            Report.PrintMemo(S.get_Strings(3),  Heading);
                    }
                }
                finally
                {
                    S.Free();
                }
            }
            // Runs outside the file check, so attachments are printed even when the labels failed
            // to load.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
            TPrintRoutineDescriptionConsider.PrintBodyContentToReport(TPrintRoutineDescriptionConsider.MetaClass.Instance, BasicAddress, MvFormItemMd, Report);
        }
        public TPrintRoutineDescriptionConsider(String ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, String FormAddress): base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress) {
        }
        static TPrintRoutineDescriptionConsider() {
            // Forces the unit class's static constructor to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintRoutineDescriptionUnit.Units.PrintRoutineDescriptionUnit).TypeHandle);
        }
    }
}
