/*
 * Byte-sized balance kind: a year balance, a period balance, or bkUnknown.
 */
namespace AMBalanceUnit
{
    [Borland.Delphi.TUnitNameAttribute("AMBalanceUnit")]
    public enum TBalanceKind : byte
    {
        bkYear = 0,
        bkPeriod = 1,
        bkUnknown = 2,
    }
}
