using Borland.Delphi;
namespace RePrintTreeClassUnit
{
    /// <summary>
    /// Enum
    /// </summary>
    [Borland.Delphi.TUnitName("RePrintTreeClassUnit")]
    public enum TPrintTreePrintingStatus : byte
    {
        /// <summary>
        /// ptsNormal is 0, the default; the other two values suppress page breaks.
        /// </summary>
        ptsNormal,
        ptsNoPagebreak,
        ptsNoPageBreak_ReportsThatMustBeSeparated
    }
}
