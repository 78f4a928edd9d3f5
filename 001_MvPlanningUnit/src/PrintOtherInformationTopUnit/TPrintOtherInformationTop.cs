/*
 * Fills the body of a form section in an audit printout, with OtherInformationTop.txt supplying
 * the headings. A checklist comes first, then the conclusion memo if it is non-empty, and then the
 * attachment list. The instance override hands its arguments to the static routine, which prints
 * into whatever report it is given.
 */
using AuditPrint;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvModelUnit;
using MvNavigationTreeUnit;

namespace PrintOtherInformationTopUnit
{
    [TUnitName("PrintOtherInformationTopUnit")]
    public class TPrintOtherInformationTop : TAuditMvPrintout
    {
        internal static void PrintBodyContentToReport(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            TStringList lines = new TStringList();
            try
            {
                if (AuditPrint.Units.AuditPrint.FillStringListFromFile(lines, "OtherInformationTop.txt") && lines.Count >= 3)
                {
                    if (lines.Count > 0)
                        Report.PrintCheckList(lines.get_Strings(0), MvFormItemMd);
                    // With BasicAddress "a/b" the lookup is "a/b/conclusion-memo". The cast throws
                    // if that model is not a TStrMd.
                    string memo = ((TStrMd)(Report.MM.GetModelWithAddress(BasicAddress + '/' + "conclusion-memo"))).Value;
                    if (lines.Count >= 2)
                        if (memo != string.Empty)
                            Report.PrintMemo(lines.get_Strings(2), memo);
                }
            }
            finally
            {
                // Releases the list even if a print call fails.
                lines.Free();
            }

            // Sits after the try block, so attachments print regardless of the heading file.
            Report.PrintAttachmentList(MvFormItemMd);
        }
        
        public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report)
        {
            PrintBodyContentToReport(BasicAddress, MvFormItemMd, Report);
        }

        public TPrintOtherInformationTop(string ReportName, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMvFormItemMd MvFormItemMd, string FormAddress) : base(ReportName, AppStorageUnit, MvFormItemMd, FormAddress)
        {
        }

        static TPrintOtherInformationTop()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PrintOtherInformationTopUnit.Units.PrintOtherInformationTopUnit).TypeHandle);
        }
    }
}
