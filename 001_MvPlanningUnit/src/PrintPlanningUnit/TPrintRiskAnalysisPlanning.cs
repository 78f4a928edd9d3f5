/*
 * Prints the risk-analysis section: the discloserisk-text and auditrisk-text nodes under
 * audit-risk become memos captioned by the first and second lines of a text file. The form item's
 * attachment list follows. The static method does the work, and the override forwards its
 * arguments unchanged.
 */
namespace PrintPlanningUnit;

using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

[TUnitName("PrintPlanningUnit")]
public class TPrintRiskAnalysisPlanning : AuditPrint.TAuditMvPrintout
{
    internal static void PrintBodyContentToReport(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
    {
        string Value;
        TStringList StringList;

        // This is read before the file is loaded, so the model lookup happens even when no caption
        // file is found.
        Value = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "audit-risk/discloserisk-text")).Value;
        StringList = new TStringList();
        try
        {
            if (AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "RiskAnalysisPlanning.txt") && !string.IsNullOrEmpty(Value))
                Report.PrintMemo(StringList.get_Strings(0), Value);
            // Unlike the first memo, this one does not depend on whether the file loaded, only on
            // the list holding at least two lines.
            Value = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "audit-risk/auditrisk-text")).Value;
            if ((StringList.Count > 1) && !string.IsNullOrEmpty(Value))
                Report.PrintMemo(StringList.get_Strings(1), Value);
        }
        finally
        {
            StringList.Free();
        };
        Report.PrintAttachmentList(MvFormItemMd);
    }

    public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) => PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);

    public TPrintRiskAnalysisPlanning(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
}
