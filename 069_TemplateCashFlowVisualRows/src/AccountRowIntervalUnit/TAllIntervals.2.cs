using Borland.Delphi;
using Borland.Vcl;
using CurrencyManagerUnit;
using AccountRowManagerTypes;
using RowAttributeUnit;
using RowUnit;
using ApplicationTypesUnit;
using StorageXmlIndexUnit;
using SpreaMyDataFileUnit;

namespace AccountRowIntervalUnit
{
    /// <summary>
    /// List of all account intervals, built on the VCL TList.
    /// </summary>
    [TUnitName("AccountRowIntervalUnit")]
    public class TAllIntervals : TList
    {
    }

}
