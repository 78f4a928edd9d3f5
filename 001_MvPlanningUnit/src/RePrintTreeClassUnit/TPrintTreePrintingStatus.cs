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
        , htpsNormal = ptsNormal, htpsNoPageBreak = ptsNoPagebreak, htpsDialog = 3, // the shell's (073) names; htpsDialog, printouts that open a dialog, is a status no printer here sets
    }
}
