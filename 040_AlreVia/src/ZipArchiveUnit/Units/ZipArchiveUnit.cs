/*
 * Its only member is a static constructor that calls the empty init_info. Loading the class
 * therefore has no observable effect.
 */
namespace ZipArchiveUnit.Units
{
    using CYVEVIAZipFileUnit.Units;
    using ReportGeneratorManagerUnit.Units;
    using ReportGeneratorStrings.Units;
    using ReportCommonUnit.Units;

    public sealed class ZipArchiveUnit
    {
        static ZipArchiveUnit()
        {
            init_info();
        }
        public static void init_info()
        {
        }
    }
}
