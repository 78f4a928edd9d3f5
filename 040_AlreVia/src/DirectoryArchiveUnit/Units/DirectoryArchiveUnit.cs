/*
 * Static class whose type initializer calls init_info, an empty method, so first use of the class
 * changes no state.
 */
namespace DirectoryArchiveUnit.Units
{
    using ReportGeneratorManagerUnit.Units;
    using ReportGeneratorStrings.Units;
    using ReportCommonUnit.Units;

    public sealed class DirectoryArchiveUnit
    {
        static DirectoryArchiveUnit()
        {
            init_info();
        }
        public static void init_info()
        {
        }
    }
}
