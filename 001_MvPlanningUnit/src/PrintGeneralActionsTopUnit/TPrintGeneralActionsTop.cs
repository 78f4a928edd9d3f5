/*
 * Writes a form section's body into an audit printout. It prints a checklist headed by text from
 * GeneralActionsTop.txt, a conclusion memo when one is filled in, and then the attachments. The
 * static routine receives the report explicitly, and the instance override only delegates to it.
 */
using AuditPrint;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace PrintGeneralActionsTopUnit
{
    [TUnitName("PrintGeneralActionsTopUnit")]
    public class TPrintGeneralActionsTop : TAuditMvPrintout
    {
        internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList lines = new TStringList();
            try
            {
                if (AuditPrint.Units.AuditPrint.FillStringListFromFile(lines, "GeneralActionsTop.txt") && lines.Count >= 3)
                {
                    if (lines.Count > 0)
                        Report.PrintCheckList(lines.get_Strings(0), MvFormItemMd);
                    // Reads the string model at BasicAddress + "/conclusion-memo"; an empty value
                    // prints no memo.
                    string memo = ((TStrMd)(Report.MM.GetModelWithAddress(BasicAddress + '/' + "conclusion-memo"))).Value;
                    if (lines.Count >= 2)
                        if (memo != string.Empty)
                            Report.PrintMemo(lines.get_Strings(2), memo);
                }
            }
            finally
            {
                // Frees the list whether or not printing throws.
                lines.Free();
            }

            // Always printed, even when the heading file gave nothing.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
        }

        public TPrintGeneralActionsTop(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }

        static TPrintGeneralActionsTop()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintGeneralActionsTopUnit.Units.PrintGeneralActionsTopUnit).TypeHandle);
        }
    }
}
