/*
 * Sets TExportRtf's two static members, FOnAppHasSpecialExport and FOnAppSpecialRtfExport, to null
 * when this class is first used. This means RTF export starts with neither of them assigned.
 */
namespace ExportAsRtfUnit.Units
{
    using ReportTypesUnit.Units;
    using ReportGeneratorExportUnit.Units;
    using AlreVia.Units;
    using CYVEVIAMessagesUnit.Units;
    using ReportGeneratorManagerUnit.Units;
    using ReportGeneratorStrings.Units;
    using CyveviaSystemUtils.Units;
    using RendableReportUnit.Units;
    using SortedObjectListUnit.Units;
    using SelvoLia.Units;

    public sealed class ExportAsRtfUnit
    {
        static ExportAsRtfUnit()
        {
            init_info();
        }

        public static void init_info()
        {
            // init_info is public, so a later call also clears any values stored in these two
            // fields since start-up.
            TExportRtf.FOnAppHasSpecialExport = null;
            TExportRtf.FOnAppSpecialRtfExport = null;
        }
    }
}
