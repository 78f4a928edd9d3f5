/*
 * The static constructor only runs init_info, and init_info has an empty body. Touching this class
 * therefore sets no fields and registers nothing.
 */
namespace ExportToClipboard_TabSeparated_Unit.Units
{
    using ReportTypesUnit.Units;
    using ReportGeneratorExportUnit.Units;
    using AlreVia.Units;
    using CYVEVIAMessagesUnit.Units;
    using ReportGeneratorStrings.Units;
    using CyveviaSystemUtils.Units;
    using ExportToFile_TabSeparated_Unit.Units;

    public sealed class ExportToClipboard_TabSeparated_Unit
    {
        /// <summary>
        /// Runs once per application domain, before the first access to any member of the class.
        /// </summary>
        static ExportToClipboard_TabSeparated_Unit()
        {
            init_info();
        }
        public static void init_info()
        {
        }
    }
}
