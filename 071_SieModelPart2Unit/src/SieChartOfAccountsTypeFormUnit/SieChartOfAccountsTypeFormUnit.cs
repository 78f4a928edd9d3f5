/*
 * Declares three byte-sized enums for a chart-of-accounts type: one taken from a record, one it
 * seems to be, and one chosen. Their ordinals differ (Old is 1, 2 and 0 in turn), so a cast
 * between them does not keep the meaning.
 */
using Borland.Delphi;
using Borland.Delphi.Interfaces;

using Borland.Vcl;
using Borland.Vcl.Units;

namespace SieChartOfAccountsTypeFormUnit
{
    [TUnitNameAttribute("SieChartOfAccountsTypeFormUnit")]
    public enum TChartOfAccountsTypeAccordingToChartOfAccountsTypeRecord : byte
    {
        coatatcoatrUnknown, coatatcoatrOld, coatatcoatrNew
    }

    [TUnitNameAttribute("SieChartOfAccountsTypeFormUnit")]
    public enum TChartOfAccountsTypeItSeemsToBe : byte
    {
        coatistbUnknown, coatistbBoth, coatistbOld, coatistbNew
    }

    [TUnitNameAttribute("SieChartOfAccountsTypeFormUnit")]
    public enum TChosenChartOfAccountsType : byte
    {
        ccoatOld, ccoatNew
    }
}
