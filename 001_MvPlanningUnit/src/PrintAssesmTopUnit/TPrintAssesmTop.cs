/*
 * Prints a form section's body into an audit printout. Headings come from AssesmTop.txt, a
 * conclusion memo comes from the model tree, and the attachment list is printed last. The override
 * just forwards to the static routine, which takes the target report as a parameter.
 */
using AuditPrint;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace PrintAssesmTopUnit
{
    [TUnitName("PrintAssesmTopUnit")]
    public class TPrintAssesmTop : TAuditMvPrintout
    {
        internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList lines = new TStringList();
            try
            {
                if (AuditPrint.Units.AuditPrint.FillStringListFromFile(lines, "AssesmTop.txt") && lines.Count >= 3)
                {
                    if (lines.Count > 0)
                        Report.PrintCheckList(lines.get_Strings(0), MvFormItemMd);
                    // The memo address is the form address plus "/conclusion-memo", so "x/y"
                    // becomes "x/y/conclusion-memo". A model of another type makes the cast throw.
                    string memo = ((TStrMd)(Report.MM.GetModelWithAddress(BasicAddress + '/' + "conclusion-memo"))).Value;
                    if (lines.Count >= 2)
                        if (memo != string.Empty)
                            Report.PrintMemo(lines.get_Strings(2), memo);
                }
            }
            finally
            {
                lines.Free();
            }

            // This runs outside the try, so attachments print even when the text file is missing
            // or short.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
        }

        public TPrintAssesmTop(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }

        static TPrintAssesmTop()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintAssesmTopUnit.Units.PrintAssesmTopUnit).TypeHandle);
        }
    }
}
