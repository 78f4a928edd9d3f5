/*
 * Print-tree node that outputs the SIE import control report for one navigation command item. The
 * reprint framework calls HasPrintoutsInStatus to learn which passes this node takes part in, then
 * calls Print during each pass. The global PrintTreeStatus decides whether a standalone report is
 * previewed or printed, or whether this node's part is written into the shared no-page-break
 * report.
 */
using System;

namespace WeltaTix.Modules.Imports.Sie
{
    public class SieImportControlPrintNode : RePrintTreeClassUnit.TRePrintNode
    {
        /// <summary>
        /// Kept from the constructor; Print casts it to TAuditStorageUnit to reach the data
        /// provider.
        /// </summary>
        private BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit;
        /// <summary>
        /// Passed on to the report in the no-page-break pass.
        /// </summary>
        private MvNavigationTreeUnit.TCommandItemMd ItemMd;

        /// <summary>
        /// The node caption comes from the command item's caption.
        /// </summary>
        public SieImportControlPrintNode(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit,
            MvNavigationTreeUnit.TCommandItemMd ItemMd) : base(ItemMd.Caption, false)
        {
            this.AppStorageUnit = AppStorageUnit;
            this.ItemMd = ItemMd;
        }

        /* Restricts the reprint to only normal or no page break parts of the report and only print for Preview or Print */
        public override void Print(bool IsPreview)
        {
            // The storage unit must be a TAuditStorageUnit; the as-cast gives null for any other
            // type, and the report construction below needs a real instance.
            AuditStorageUnit.TAuditStorageUnit AuditStorageUnit = AppStorageUnit as
              AuditStorageUnit.TAuditStorageUnit;

            // With zero printouts requested, no pass produces anything.
            if (NumberOfPrintOuts > 0)
            {
                switch (RePrintTreeClassUnit.Units.RePrintTreeClassUnit.PrintTreeStatus)
                {
                    case RePrintTreeClassUnit.TPrintTreePrintingStatus.htpsNormal:
                        {
                            int I;

                            SieImportControlReport report = null;
                            CyveviaSystemTypes.TReportBehaviour ReportMode;
                            if (IsPreview)
                                ReportMode = CyveviaSystemTypes.TReportBehaviour.rbPreview;
                            else
                                ReportMode = CyveviaSystemTypes.TReportBehaviour.rbPrint;
                            report = new SieImportControlReport(AuditStorageUnit.GetDataProvider(), AuditStorageUnit);
                            // A preview shows the report once whatever the count; printing sends
                            // the same report instance NumberOfPrintOuts times, for example three
                            // Print calls for a count of 3.
                            if (ReportMode == CyveviaSystemTypes.TReportBehaviour.rbPreview)
                                ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Preview(report);
                            else
                            {
                                for (I = 0; I < NumberOfPrintOuts; I++)
                                    ReportGeneratorManagerUnit.TReportGeneratorManager.GetInstance().Print(report);
                            }
                        }
                        break;

                    case RePrintTreeClassUnit.TPrintTreePrintingStatus.htpsNoPageBreak:
                        // In this pass output goes into the single NoPageBreakReport shared
                        // through PrintDlgUnit instead of a report of its own; a null there raises
                        // an exception.
                        if (PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport != null)
                        {
                            SieImportControlReport report = new SieImportControlReport(AuditStorageUnit.GetDataProvider(), AuditStorageUnit);
                            report.PrintNoPageBreakReportPart(ItemMd, PrintDlgUnit.Units.PrintDlgUnit.NoPageBreakReport);
                        }
                        else
                            throw new Exception("TNoPageBreakReport of wrong type");
                        break;

                    // Nothing is produced here, which matches HasPrintoutsInStatus returning false
                    // for this status.
                    case RePrintTreeClassUnit.TPrintTreePrintingStatus.htpsDialog:
                        // No Dialogs in this test
                        break;
                }
            }
        }

        // indicates to RePrint that there are printouts in the supplied status connected to this node
        public override bool HasPrintoutsInStatus(RePrintTreeClassUnit.TPrintTreePrintingStatus Status)
        {
            // True only for htpsNormal and htpsNoPageBreak, the two statuses in which Print writes
            // output.
            return Status == RePrintTreeClassUnit.TPrintTreePrintingStatus.htpsNormal |
                Status == RePrintTreeClassUnit.TPrintTreePrintingStatus.htpsNoPageBreak;
        }
    }
}
