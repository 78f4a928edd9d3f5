/*
 * Overrides the group hooks so printing is bracketed by a report-generator print job, and reports
 * that the old printer is not used. PDF and preview groups start without a job; any other action
 * starts a job for TPrintoutGenerator through the TReportGeneratorManager instance, and the group
 * fails if that start fails. DoneGroup ends the job only for pgmaPrint.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Sets;
using Borland.Delphi.System;
using Borland.Vcl;
using ReportGeneratorManagerUnit;
using PrintoutGeneratorUnit;


namespace PrintTreeUnit
{
    [TUnitName("PrintTreeUnit")]
    public partial class TReportGeneratorPrintTreeGroupManager : TPrintTreeGroupManager
    {
        public override bool UsesOldCyveviaPrinter()
        {
            return false;
        }


        public override bool InitGroup([In]TPrintGroupManagerAction Action)
        {
            bool Result;
            if (Action == TPrintGroupManagerAction.pgmaPdf)
            {
                Result = true;
            }
            else
            {
                // Because of short-circuiting, StartPrintJob is never called for a preview.
                if (Action == TPrintGroupManagerAction.pgmaPreview || TReportGeneratorManager.GetInstance().StartPrintJob(typeof(TPrintoutGenerator)))
                {
                    Result = true;
                }
                else
                {
                    Result = false;
                }
            }

            return Result;
        }


        public override void DoneGroup([In]TPrintGroupManagerAction Action)
        {
            if (Action != TPrintGroupManagerAction.pgmaPdf && Action == TPrintGroupManagerAction.pgmaPrint)
            {
                TReportGeneratorManager.GetInstance().EndPrintJob();
            }
        }
    }

}
