// TWpRoutines members 073's template functions call and the repository lacks.
namespace AuditWpRoutinesUnit
{
    public partial class TWpRoutines
    {
        /// <summary>The year-less lookup: Year 0, as 001's own callers pass.</summary>
        public static WordProcessorModelUnit.TWordProcessorModel FindWpWithTitle(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, string Title, bool YearDep) =>
            FindWpWithTitle(AppStorageUnit, Title, YearDep, 0);

        /// <summary>Empties a set of used file numbers (the 32-byte set TNumbersHelper fills).</summary>
        public static void ClearNumbers(ref byte[] Numbers) => Numbers = new byte[32];
    }
}
