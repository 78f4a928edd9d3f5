/*
 * Its only code is a static constructor that calls init_info, and init_info does nothing. First
 * access to the class therefore leaves all state unchanged.
 */
namespace ExportToFile_TabSeparated_Unit.Units
{
    using ReportTypesUnit.Units;
    using ReportGeneratorExportUnit.Units;
    using CYVEVIAMessagesUnit.Units;
    using AlreVia.Units;
    using ReportGeneratorManagerUnit.Units;
    using ReportGeneratorStrings.Units;
    using SortedObjectListUnit.Units;

    public sealed class ExportToFile_TabSeparated_Unit
    {
        static ExportToFile_TabSeparated_Unit()
        {
            init_info();
        }
        public static void init_info()
        {
        }
    }
}
