/*
 * Declares TAllIntervals, a TList subclass that adds no members, tagged with its unit name.
 */
using Borland.Delphi;
using Borland.Vcl;
using AccountRowManagerTypes;
using RowAttributeUnit;
using RowUnit;
using StorageXmlIndexUnit;

namespace AccountRowIntervalUnit
{
    [TUnitName("AccountRowIntervalUnit")]
    public class TAllIntervals : TList
    {
    }

}
