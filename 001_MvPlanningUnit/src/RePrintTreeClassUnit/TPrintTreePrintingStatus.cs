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
        // the account-reference node's names: every form printed as a report of its own, or all bound into one book
        , ptsAll = ptsNormal, ptsBookOnly = ptsNoPagebreak
    }
}
