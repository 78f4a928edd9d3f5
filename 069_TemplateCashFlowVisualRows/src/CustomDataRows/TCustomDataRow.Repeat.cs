/*
 * Declares TCustomDataRow, an empty row class that derives from TRow.
 */
using Borland.Delphi;
using RowUnit;

namespace CustomDataRows
{
    [TUnitName("CustomDataRows")]
    public class TCustomDataRow : TRow
    {
    }
}
