/*
 * Prints the planning-instructions section: the received, sent and annotations text fields from
 * the model tree are each printed as a memo under the caption on the matching line of a text file.
 * The form item's attachment list follows. The static method does the work against the report
 * passed in, and the override forwards its arguments unchanged.
 */
namespace PrintPlanningUnit;

using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;

[TUnitName("PrintPlanningUnit")]
public class TPrintInstructionsPlanning : AuditPrint.TAuditMvPrintout
{
    internal static void PrintBodyContentToReport(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report)
    {
        TStringList StringList;
        string Value;

        StringList = new TStringList();
        try
        {
            // If the caption file fails to load, nothing is read from the model or printed here.
            if (AuditPrint.Units.AuditPrint.FillStringListFromFile(StringList, "InstructionsPlanning.txt"))
            {
                Value = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "received")).Value;
                // Line n of the file captions field n. A file with two lines prints received and
                // sent but never annotations. Skipping an empty field does not shift this mapping.
                if ((StringList.Count > 0) && !string.IsNullOrEmpty(Value))
                    Report.PrintMemo(StringList.get_Strings(0), Value);
                Value = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "sent")).Value;
                if ((StringList.Count > 1) && !string.IsNullOrEmpty(Value))
                    Report.PrintMemo(StringList.get_Strings(1), Value);
                Value = ((TStrMd)Report.MM.GetModelWithAddress(BasicAddress + "/" + "annotations")).Value;
                if ((StringList.Count > 2) && !string.IsNullOrEmpty(Value))
                    Report.PrintMemo(StringList.get_Strings(2), Value);
            };
        }
        finally
        {
            StringList.Free();
        };
        // Printed after the list is freed, whether or not any memo was printed.
        Report.PrintAttachmentList(MvFormItemMd);
    }

    public override void PrintBodyContent(string BasicAddress, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) => PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);

    public TPrintInstructionsPlanning(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
    {
    }
}
