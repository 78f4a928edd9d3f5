/*
 * Prints the engagement-letter section of a planning report: a caption read from the first line of
 * a text file heads the observations text taken from the model tree, followed by the form item's
 * attachment list. The static method does the work against the report passed in, and the override
 * forwards its arguments unchanged.
 */
namespace PrintPlanningUnit;

using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

[TUnitName("PrintPlanningUnit")]
public class TPrintEngagementLetter : AuditPrint.TAuditMvPrintout
{
    internal static void PrintBodyContentToReport(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
    {
        TStringList StringList;
        string Value;

        StringList = new TStringList();
        try
        {
            if (AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "EngagementLetter.txt"))
            {
                // The node under the form's base address is cast to TStrMd; for base "x" this
                // reads "x/observations-previous-audits-text".
                Value = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "observations-previous-audits-text")).Value;
                // The memo is skipped when the file yielded no lines or the text is empty.
                if ((StringList.Count > 0) && !string.IsNullOrEmpty(Value))
                    Report.PrintMemo(StringList.get_Strings(0), Value);
            };
        }
        finally
        {
            StringList.Free();
        };
        // Printed after the list is freed, whether or not the caption file loaded.
        Report.PrintAttachmentList(MvFormItemMd);
    }

    public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) => PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);

    public TPrintEngagementLetter(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
}
