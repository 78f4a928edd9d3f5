/*
 * Declares three delegate types: TInitCnv takes a file version string and returns a bool, while
 * the other two take no arguments and return nothing.
 */
using Borland.Delphi;

/// <summary>
/// Unit ReadPartialDelfDataUnit
/// </summary>

namespace ReadPartialDelfDataUnit
{
    [TUnitName("ReadPartialDelfDataUnit")]
    public delegate bool TInitCnv(string FileVersion);

    [TUnitName("ReadPartialDelfDataUnit")]
    public delegate void TExecuteCnv();

    [TUnitName("ReadPartialDelfDataUnit")]
    public delegate void TDoneCnv();
}
