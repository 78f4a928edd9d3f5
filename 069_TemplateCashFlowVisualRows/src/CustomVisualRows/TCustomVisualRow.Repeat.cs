/*
 * Declares an abstract visual row class that derives from TRow and has no members.
 */
using Borland.Delphi;
using RowUnit;

namespace CustomVisualRows
{
    [TUnitName("CustomVisualRows")]
	public abstract class TCustomVisualRow : TRow
    {
    }
}
